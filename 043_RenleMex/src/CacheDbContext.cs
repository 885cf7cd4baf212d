/*
 * Builds the Entity Framework Core context that keeps cached-file records in SQLite. The nested
 * factory serves design-time tooling and can be pointed at another connection string or a database
 * file before CreateDbContext is called. The context applies the CachedFile mapping when its model
 * is built.
 */
namespace RenleMex
{
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Design;


    internal sealed class CacheDbContext:
        DbContext
    {
        public sealed class Factory:
            IDesignTimeDbContextFactory<CacheDbContext>
        {
            /// <summary>
            /// By default this is a named, shared-cache in-memory SQLite database, so its data
            /// lasts only while a connection to it stays open.
            /// </summary>
            public string ConnectionString { get; private set; } = "Data Source=Temp; Mode=Memory; Cache=Shared";


            public CacheDbContext CreateDbContext(
                string[] args)
            {
                var builder =
                    new DbContextOptionsBuilder<CacheDbContext>();

                builder.UseSqlite(
                    ConnectionString,
                    builder => builder.MigrationsAssembly(GetType().Assembly.FullName));

                var options = builder.Options;

                var context = new CacheDbContext(options);

                return context;
            }


            /// <summary>
            /// Returns the same factory so calls can be chained. A null or empty string is rejected
            /// and leaves the previous value in place.
            /// </summary>
            public Factory WithConnectionString(string connectionString)
            {
                if (string.IsNullOrEmpty(connectionString))
                {
                    throw new System.ArgumentException("connectionString");
                }

                ConnectionString = connectionString;

                return this;
            }


            /// <summary>
            /// For example, "cache.db" becomes "Data Source=cache.db"; the path is inserted
            /// unchanged.
            /// </summary>
            public Factory ForFile(string dbFilePath) =>
                WithConnectionString($"Data Source={dbFilePath}");
        }


        public CacheDbContext(
            DbContextOptions<CacheDbContext> options)
            :
            base(options)
        {
        }


        public DbSet<CachedFile> Files { get; set; }


        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.ApplyConfiguration(new CachedFileConfiguration());

            base.OnModelCreating(modelBuilder);
        }
    }
}
