/*
 * Exposes the Disziplina table to Entity Framework Core, with options supplied by dependency
 * injection.
 */
using Microsoft.EntityFrameworkCore;

namespace Kafedra02.Data
{
    public class Kafedra02Context : DbContext
    {
        public Kafedra02Context(DbContextOptions<Kafedra02Context> options)
            : base(options)
        {
        }

        public DbSet<Disziplina> Disziplina { get; set; }
    }
}
