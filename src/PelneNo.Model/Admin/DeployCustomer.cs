/*
 * Gives deployment settings for one customer id: the names of its main, data and storage
 * connection strings, plus language, currency and a list of modules.
 */
using System.Collections.Generic;

namespace PelneNo.Model.Admin
{
    public class DeployCustomer
    {
        public int Id { get; set; }

        public string ConnectionStringName { get; set; }

        public string DataConnectionStringName { get; set; }

        public string StorageConnectionStringName { get; set; }

        public string Language { get; set; }

        public string Currency { get; set; }

        public List<Module> Modules { get; set; }
    }
}
