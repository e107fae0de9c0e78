/*
 * Creates and removes the Disziplina table in a SQL Server database through Entity Framework Core
 * migrations. Up builds the table with an identity key, text columns and a nullable foreign key
 * that points back into the same table, plus an index on that key. Down drops the table again.
 * BuildTargetModel describes the same model so EF Core can compare it with later model changes.
 */
namespace Kafedra02.Migrations
{
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Metadata;
    using Microsoft.EntityFrameworkCore.Migrations;
    using Microsoft.EntityFrameworkCore;
    using Kafedra02.Data;

    /// <summary>
    /// Binds the migration to Kafedra02Context, and its Migration identifier sets where it runs in
    /// the order of migrations.
    /// </summary>
    [DbContext(typeof(Kafedra02Context))]
    [Migration("20210405093132_InitialCreate")]
    public class InitialCreate : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The key uses identity seed 1 and step 1, so the first inserted row gets DisziplinaID
            // 1, the next 2, and so on. Every other column accepts NULL.
            migrationBuilder.CreateTable(
                name: "Disziplina",
                columns: table => new
                {
                    DisziplinaID = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    DDopPole01 = table.Column<string>(nullable: true),
                    DDopPole02 = table.Column<string>(nullable: true),
                    DDopPole03 = table.Column<string>(nullable: true),
                    DDopPole04 = table.Column<string>(nullable: true),
                    DDopPole05 = table.Column<string>(nullable: true),
                    FormaOzenki = table.Column<string>(nullable: true),
                    KontRabota = table.Column<string>(nullable: true),
                    KursRabota = table.Column<string>(nullable: true),
                    Nazvanie = table.Column<string>(nullable: true),
                    ObrzavProgramma = table.Column<string>(nullable: true),
                    ZachetEdin = table.Column<string>(nullable: true),
                    DisziplinaID1 = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Disziplina", x => x.DisziplinaID);
                    // DisziplinaID1 lets a row point at another Disziplina row. With Restrict, the
                    // database refuses to delete a row while other rows still reference it.
                    table.ForeignKey(
                        name: "FK_Disziplina_Disziplina_DisziplinaID1",
                        column: x => x.DisziplinaID1,
                        principalTable: "Disziplina",
                        principalColumn: "DisziplinaID",
                        onDelete: ReferentialAction.Restrict);
                });

            // Indexes the foreign key column so that looking up the rows that point at a given row
            // does not scan the whole table.
            migrationBuilder.CreateIndex(
                name: "IX_Disziplina_DisziplinaID1",
                table: "Disziplina",
                column: "DisziplinaID1");
        }

        /// <summary>
        /// Dropping the table also removes its key, foreign key and index, so Down needs no
        /// separate steps for them.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "Disziplina");
        }

        /// <summary>
        /// Must match the shape that Up creates. If the two disagree, later generated migrations
        /// would be computed from the wrong baseline.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            modelBuilder
                .HasAnnotation("ProductVersion", "3.1.13")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

            modelBuilder.Entity("Kafedra02.Disziplina", b =>
                {
                    b.Property<int>("DisziplinaID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("DDopPole01")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("DDopPole02")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("DDopPole03")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("DDopPole04")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("DDopPole05")
                        .HasColumnType("nvarchar(max)");

                    // A nullable int, so a row with no parent stores NULL here.
                    b.Property<int?>("DisziplinaID1")
                        .HasColumnType("int");

                    b.Property<string>("FormaOzenki")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("KontRabota")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("KursRabota")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Nazvanie")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("ObrzavProgramma")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("ZachetEdin")
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("DisziplinaID");

                    b.HasIndex("DisziplinaID1");

                    b.ToTable("Disziplina");
                });

            // Declared apart from the property block, once both key columns exist in the model.
            modelBuilder.Entity("Kafedra02.Disziplina", b =>
                {
                    // The null means the dependent row has no navigation to its parent. The
                    // principal side gets a Disziplinas collection of the rows whose DisziplinaID1
                    // equals its key.
                    b.HasOne("Kafedra02.Disziplina", null)
                        .WithMany("Disziplinas")
                        .HasForeignKey("DisziplinaID1");
                });
        }
    }
}
