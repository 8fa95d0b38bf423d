/*
 * Looks up the production-day row for a date through an Entity Framework context for SQL Server,
 * built once in the constructor and only when the connection string has text.
 */
using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Quavibex.PDS.Data.Services;
using Quavibex.PDS.Domain;

namespace PelneNo.Jobs.Quavibex.AnalysisReport.Data
{
    public class StatusService
    {
        private readonly PdsContext pdsContext;

        public StatusService(string connectionString)
        {
            if (string.IsNullOrWhiteSpace(connectionString) == false)
            {
                var optionsBuilder = new DbContextOptionsBuilder<PdsContext>();
                optionsBuilder.UseSqlServer(connectionString);
                this.pdsContext = new PdsContext(optionsBuilder.Options);
            }
        }
        public Driftsdgn GetStatusForDate(DateTime date)
        {
            // Year, month and day are compared separately, so the time part is ignored, and with
            // several matches the first returned wins.
            return this.pdsContext.Driftsdgn.FirstOrDefault(d =>
                d.Dato.Year == date.Year && d.Dato.Month == date.Month && d.Dato.Day == date.Day);
        }
    }
}
