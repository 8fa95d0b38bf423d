/*
 * Works out which source projects are missing from the target by comparing each source Code with
 * each target ProjectNumber, and builds a ProjectCreate for each missing one. Existing projects
 * are neither updated nor removed. The owner email comes from the user whose email equals the
 * project manager's. Failing that, it comes from a user with one fixed id; otherwise it stays
 * unset. Source status text is mapped to target status codes.
 */
using PelneNo.Api.Model.V1.Projects;
using PelneNo.Api.Model.V1.Users;
using GoApi.Party;
using GoApi.Projects;
using Project = GoApi.Projects.Project;

namespace PelneNo.Jobs.Lanverex.NormeTix.Handlers
{
    public class ProjectHandler
    {
        private readonly List<Project> normeTixProjects;
        private readonly List<Api.Model.V1.Projects.Project> pelneNoProjects;
        private readonly List<Employee> employees;
        private readonly List<User> users;
        public ProjectHandler(List<Project> NormeTixProjects, List<Api.Model.V1.Projects.Project> PelneNoProjects, List<Employee> employees, List<User> users)
        {
            this.normeTixProjects = NormeTixProjects;
            this.pelneNoProjects = PelneNoProjects;
            this.employees = employees;
            this.users = users;
        }


        /// <summary>
        /// Matching uses exact string equality. Two source projects that share an unmatched Code
        /// each produce a create entry.
        /// </summary>
        public ProjectsSyncList GetSyncList()
        {
            var syncList = new ProjectsSyncList();

            foreach (Project project in normeTixProjects)
            {
                Api.Model.V1.Projects.Project matchingProject = pelneNoProjects
                  .Where(p => p.ProjectNumber == project.Code)
                  .FirstOrDefault();

                if (matchingProject == null)
                {
                    ProjectCreate projectToAdd = CreatePelneNoProject(project);
                    syncList.ProjectsToAdd.Add(projectToAdd);
                }
            }

            return syncList;
        }

        /// <summary>
        /// Status is mapped through its ToString text, so GetStatus depends on those names. The
        /// source Id is stored as ExternalId so the project can be traced back.
        /// </summary>
        private ProjectCreate CreatePelneNoProject(Project NormeTixProject)
        {
            var projectToAdd = new ProjectCreate()
            {
                Status = GetStatus(NormeTixProject.Status.ToString()),
                ExternalId = NormeTixProject.Id.ToString(),
                ProjectNumber = NormeTixProject.Code,
                Name = NormeTixProject.Name,
                StartDate = NormeTixProject.StartDate,
                EndDate = NormeTixProject.EndDate,
                Description = "Importert fra NormeTix"
            };

            SetOwner(projectToAdd, NormeTixProject.ProjectManagerCode);
            return projectToAdd;

        }

        /// <summary>
        /// Unlike HourHandler.GetUserId, there is no name fallback here. A missing employee or an
        /// unmatched email goes straight to the fixed-id user, and if that user is absent too,
        /// OwnerEmail is not set.
        /// </summary>
        private void SetOwner(ProjectCreate project, long? employeeCode)
        {
            var employee = employees.FirstOrDefault(e => e.Code == employeeCode);
            if (employee != null)
            {
                var matchingUserByEmail = users.FirstOrDefault(u => u.Email == employee.EmailAddress);
                if (matchingUserByEmail != null)
                {
                    project.OwnerEmail = matchingUserByEmail.Email;
                    return;
                }
            }
            var matchingUser = users.FirstOrDefault(u => u.Id == "a502a542-a4d5-4e43-abd0-a3d6cc3421d0");
            if (matchingUser != null)
            {
                project.OwnerEmail = matchingUser.Email;
            }
        }

        /// <summary>
        /// Any text other than the three listed, for example "Cancelled", returns "New".
        /// </summary>
        private string GetStatus(string status)
        {
            switch (status)
            {
                case "Complete":
                    return "CLOSED";
                case "Active":
                    return "INPROGRESS";
                case "NotStarted":
                    return "NOTSTARTED";
                default:
                    return "New";
            }
        }
    }
}
