using PelneNo.Connector.Common.JobConfig;
using System.Linq;

namespace PelneNo.Jobs.SqlDataImporter
{
    public class SqlConnectionStringResolver
    {
        //if list and a connectionString name is chosen, use the connection with given name.
        //otherwise use the first in the list

        public static string Resolve(SqlConfig config, string connectionStringName)
        {
            //The the job config has a connection string list. Use that for connection
            if (config.ConnectionStrings != null && config.ConnectionStrings.Any())
            {
                // A blank name skips the lookup and takes the first entry.
                if (!string.IsNullOrWhiteSpace(connectionStringName))
                {
                    // Names match regardless of case. A name that is not found also falls back to
                    // the first entry.
                    var named = config.ConnectionStrings.FirstOrDefault(c => c.Name.ToUpper() == connectionStringName.ToUpper());
                    if (named != null)
                        return named.ConnectionString;

                    return config.ConnectionStrings.First().ConnectionString;
                }
                return config.ConnectionStrings.First().ConnectionString;
            }
            // With no list configured, an empty string is returned and no exception is raised
            // here.
            return "";
        }
    }
}
