/*
 * Builds the hour sync for one data source. Every existing value that has an external id is marked
 * for deletion, and every time transaction becomes a new data value, so the caller replaces hours
 * rather than merging them. Each new value is linked to a project by matching the transaction's
 * project code against a project number. It is linked to a user through the employee code, matched
 * first by email and then by full name. The injected lists are only read, so the result depends
 * entirely on what the caller loaded beforehand.
 */
using PelneNo.Connector.Common.Extensions;
using PelneNo.Api.Model.V1;
using PelneNo.Api.Model.V1.Projects;
using PelneNo.Api.Model.V1.Users;
using GoApi.Party;
using GoApi.Reporting.TimeTransactions;
using Project = PelneNo.Api.Model.V1.Projects.Project;

namespace PelneNo.Jobs.Lanverex.NormeTix.Handlers
{
    public class HourHandler
    {
        private readonly int dataSourceId;
        private readonly List<DataValue> pelneNoHours;
        private readonly List<TimeTransaction> timeTransactions;
        private readonly List<Project> pelneNoProjects;
        private readonly List<Employee> employees;
        private readonly List<User> users;

        public HourHandler(
            int dataSourceId,
            List<DataValue> pelneNoHours,
            List<TimeTransaction> timeTransactions,
             List<Project> PelneNoProjects,
             List<Employee> employees,
            List<User> users
            )
        {
            this.dataSourceId = dataSourceId;
            this.pelneNoHours = pelneNoHours;
            this.timeTransactions = timeTransactions;
            this.pelneNoProjects = PelneNoProjects;
            this.employees = employees;
            this.users = users;
        }


        /// <summary>
        /// Deletions come only from pelneNoHours and additions from every transaction, with no
        /// comparison between the two. An existing value with an external id is therefore dropped
        /// even when no transaction matches it, and an empty transaction list yields only
        /// deletions.
        /// </summary>
        public HoursSyncList GetSyncList()
        {
            var syncList = new HoursSyncList();
            syncList.ValuesToDelete = GetValuesToDelete(pelneNoHours);

            foreach (TimeTransaction timeTransaction in timeTransactions)
            {
                syncList.ValuesToAdd.Add(CreateHourValue(timeTransaction));
            }

            return syncList;
        }

        /// <summary>
        /// Returns null when no employee has the code or no user matches. The name fallback
        /// compares FullName with first and last name joined by one space: "Ann" and "Lee" match
        /// "Ann Lee" but not "Ann  Lee".
        /// </summary>
        private string GetUserId(long? employeeCode)
        {
            var employee = employees.FirstOrDefault(e => e.Code == employeeCode);
            if (employee != null)
            {
                var matchingUserByEmail = users.FirstOrDefault(u => u.Email == employee.EmailAddress);
                if (matchingUserByEmail != null)
                {
                    return matchingUserByEmail.Id;
                }

                var matchingUserByName = users.FirstOrDefault(u => u.FullName == employee.FirstName + " " + employee.LastName);
                return matchingUserByName?.Id;
            }

            return null;
        }
        /// <summary>
        /// Values whose ExternalId is null, empty or whitespace are kept, so entries without an
        /// external id survive the sync.
        /// </summary>
        private static List<DataValue> GetValuesToDelete(List<DataValue> pelneNoHours)
        {
            return pelneNoHours.Where(v => !string.IsNullOrWhiteSpace(v.ExternalId)).ToList();
        }

        /// <summary>
        /// Missing hours become 0, a missing date becomes the current local time, and a project
        /// code with no matching project number leaves ProjectId null.
        /// </summary>
        private DataValue CreateHourValue(TimeTransaction transaction)
        {
            string projectNumber = transaction.ProjectCode;
            Project project = pelneNoProjects.FirstOrDefault(p => p.ProjectNumber == projectNumber);

            var dataValue = new DataValue()
            {
                Value = (double)transaction.Hours.GetValueOrDefault(),
                DataSourceId = dataSourceId
            };

            dataValue.ProjectId = project?.Id;
            dataValue.ExternalId = transaction.Id.ToString();
            dataValue.ValueDate = transaction.Date ?? DateTime.Now;
            dataValue.Dimension = GetUserId(transaction.EmployeeCode);
            dataValue.Dimension2 = transaction.ActivityName;
            dataValue.Dimension3 = transaction.CustomerName;
            // Null texts become empty strings, and non-null ones pass through Left with limits of
            // 100 and 255.
            dataValue.Dimension4 = transaction.InternalComment != null ? transaction.InternalComment.Left(100) : "";
            dataValue.Description = transaction.Comment != null ? transaction.Comment.Left(255) : "";

            return dataValue;
        }
    }
}
