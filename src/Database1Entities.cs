/*
 * Entity Framework Core context for users, shows and tickets on PostgreSQL. Callers open a
 * short-lived instance per operation and dispose it.
 */
using System;
using Microsoft.EntityFrameworkCore;

namespace eadfinal.Models
{
    public class Database1Entities : DbContext
    {
        public DbSet<user> users { get; set; }
        public DbSet<movy> movies { get; set; }
        public DbSet<ticket> tickets { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // The Database1Entities environment variable overrides the local default connection,
            // and the tests use it to select a separate database.
            optionsBuilder.UseNpgsql(Environment.GetEnvironmentVariable("Database1Entities")
                ?? "Host=localhost;Database=Database1;Username=postgres;Password=postgres");
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Links each ticket to its show through sheduleId, the key used by booking and
            // history.
            modelBuilder.Entity<ticket>().HasOne(x => x.movy).WithMany(x => x.tickets).HasForeignKey(x => x.sheduleId);
        }
    }
}
