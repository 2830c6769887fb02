/*
 * Exposes the five EF Core tables that the repository reads and writes. Options, including the
 * database provider, arrive through the constructor.
 */
using Microsoft.EntityFrameworkCore;

namespace AM.Reporting.AppUsage.Server.Types
{
    public class AppUsageDbContext(DbContextOptions<AppUsageDbContext> options) : DbContext(options)
    {
        public DbSet<DtapDbModel> Dtaps { get; set; }

        public DbSet<EnvironmentDbModel> Environments { get; set; }

        public DbSet<UserDbModel> Users { get; set; }

        public DbSet<ProcessDbModel> Processes { get; set; }

        public DbSet<ApplicationDbModel> Applications { get; set; }
    }
}
