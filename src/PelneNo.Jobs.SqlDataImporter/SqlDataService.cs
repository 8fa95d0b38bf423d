/*
 * Runs a single query on SQL Server and returns all rows as a DataTable, opening a fresh
 * connection for each call.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Data;

namespace PelneNo.Jobs.SqlDataImporter
{


    public class SqlDataService
    {



        public SqlDataService(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; }

        public DataTable GetData(string query)
        {
            // Opening the connection is retried with exponential backoff: up to 5 tries, starting
            // from a 1 second delta, with at most 100 seconds between tries.
            var provider = SqlConfigurableRetryFactory.CreateExponentialRetryProvider(new Microsoft.Data.SqlClient.SqlRetryLogicOption()
            {
                NumberOfTries = 5,
                DeltaTime = TimeSpan.FromSeconds(1),
                MaxTimeInterval = TimeSpan.FromSeconds(100)
            });
            var dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.RetryLogicProvider = provider;
                conn.Open();
                var adapter = new SqlDataAdapter(query, conn);
                // The query may run for up to 120 seconds before the command times out.
                adapter.SelectCommand.CommandTimeout = 120;
                adapter.Fill(dt);
                conn.Close();
            }
            return dt;
        }
    }
}
