/*
 * An Entity Framework Core context exposing Driftsdgn, Avdeling and PiAttributeEksport sets. The
 * database provider and connection come from the options passed to the constructor, and the model
 * hook maps some Driftsdgn properties to differently named columns.
 */
using Microsoft.EntityFrameworkCore;
using Quavibex.PDS.Domain;

namespace Quavibex.PDS.Data.Services
{
    public class PdsContext : DbContext
    {
        public PdsContext(DbContextOptions<PdsContext> options) : base(options) { }

        public DbSet<Driftsdgn> Driftsdgn { get; set; }
        public DbSet<Avdeling> Avdelinger { get; set; }
        
        public DbSet<PiAttributeEksport> PiAttributer { get; set; }

        /// <summary>
        /// for adding config patterns, such as mapping weird columns and stuff
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // By convention EF Core would use columns named after the properties. These mappings
            // bind each of the five properties to the named column instead, so GodkjenningTonn,
            // for example, is read from and written to GkTonn.
            modelBuilder.Entity<Driftsdgn>().Property(m => m.GodkjenningLabTall).HasColumnName("GkLabTall");
            modelBuilder.Entity<Driftsdgn>().Property(m => m.GodkjenningGruve).HasColumnName("GkGruve");
            modelBuilder.Entity<Driftsdgn>().Property(m => m.GodkjenningTonn).HasColumnName("GkTonn");
            modelBuilder.Entity<Driftsdgn>().Property(m => m.GodkjenningFinknuser).HasColumnName("GkSalvebl");
            modelBuilder.Entity<Driftsdgn>().Property(m => m.VektmaterialeTimer).HasColumnName("vmtimer");
        }

    }
}
