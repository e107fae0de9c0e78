// Stand-in: part of SQLite standing in for SQL Server in Development, not the product's own code.
// The InitialCreate migration's target model gives SQL Server column types (nvarchar(max), int);
// this generator takes each column's SQLite type from its CLR type instead.
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;

namespace Kafedra02.Stubs
{
    public class SqliteClrTypeMigrationsSqlGenerator : SqliteMigrationsSqlGenerator
    {
        public SqliteClrTypeMigrationsSqlGenerator(
            MigrationsSqlGeneratorDependencies dependencies, IRelationalAnnotationProvider migrationsAnnotations)
            : base(dependencies, migrationsAnnotations)
        {
        }

        protected override string GetColumnType(
            string schema, string tableName, string name, ColumnOperation operation, IModel model)
            => Dependencies.TypeMappingSource.FindMapping(operation.ClrType).StoreType;
    }
}
