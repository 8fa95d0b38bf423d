/*
 * Groups the version 1 endpoint classes under one object. The constructor builds each of them over
 * the same HttpClient and logger, so they share its base address, token handler and headers.
 */
using Microsoft.Extensions.Logging;

namespace PelneNo.Api.Client
{
    public class PublicApiVersion1
    {
        public DataValuesApi DataValues { get; }
        public DatasourcesApi Datasources { get; }
        public DatalistsApi Datalists { get; }
        public ProjectsApi Projects { get; }
        public UsersApi Users { get; }
        public TasksApi Tasks { get; }

        public PublicApiVersion1(HttpClient client, ILogger logger)
        {
            DataValues = new DataValuesApi(client, logger);
            Datasources = new DatasourcesApi(client, logger);
            Datalists = new DatalistsApi(client, logger);
            Projects = new ProjectsApi(client, logger);
            Users = new UsersApi(client, logger);
            Tasks = new TasksApi(client, logger);
        }
    }
}
