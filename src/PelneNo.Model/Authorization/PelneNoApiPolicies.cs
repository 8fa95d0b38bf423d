/*
 * Defines named authorization policies, each pairing a policy name with a scope list, for seven
 * areas: data, projects, user management, improvements, incidents, tasks and boards. Every area
 * has a MinimumRead list holding its Read scope, its ReadWrite scope and public.api.read, and a
 * MinimumWrite list holding its ReadWrite scope and public.api.write. Each ReadWrite scope
 * therefore appears in both lists of its area, the Read scope only in the read list, and the two
 * public-API scopes in every read or every write list respectively. Scope strings come from
 * PelneNoScopes.
 */
namespace PelneNo.Model.Authorization
{
    public static class PelneNoApiPolicies
    {
        /// <summary>
        /// Each area is a static class with two nested static classes, so a policy is reached as
        /// PelneNoApiPolicies.Data.MinimumRead.Name with its scope list at
        /// PelneNoApiPolicies.Data.MinimumRead.Scopes.
        /// </summary>
        public static class Data
        {
            public static class MinimumRead
            {
                /// <summary>
                /// Names follow Area_Minimum_Level, e.g. Data_Minimum_Read, and must match the
                /// names under which the policies are registered and applied.
                /// </summary>
                public const string Name = "Data_Minimum_Read";
                public static readonly string[] Scopes = {PelneNoScopes.DataRead, PelneNoScopes.DataReadWrite, PelneNoScopes.PublicApiReadAll };
            }
            public static class MinimumWrite
            {
                public const string Name = "Data_Minimum_Write";
                /// <summary>
                /// The write list omits Data.Read, so that scope is listed only for reading.
                /// </summary>
                public static readonly string[] Scopes = {PelneNoScopes.DataReadWrite, PelneNoScopes.PublicApiWriteAll };
            }
        }

        public static class Projects
        {
            public static class MinimumRead
            {
                public const string Name = "Projects_Minimum_Read";
                public static readonly string[] Scopes = {PelneNoScopes.ProjectsRead, PelneNoScopes.ProjectsReadWrite, PelneNoScopes.PublicApiReadAll };
            }
            public static class MinimumWrite
            {
                public const string Name = "Projects_Minimum_Write";
                public static readonly string[] Scopes = {PelneNoScopes.ProjectsReadWrite , PelneNoScopes.PublicApiWriteAll};
            }
        }

        public static class UserManagement
        {
            public static class MinimumRead
            {
                public const string Name = "UserManagement_Minimum_Read";
                public static readonly string[] Scopes = { PelneNoScopes.UserManagementRead, PelneNoScopes.UserManagementReadWrite, PelneNoScopes.PublicApiReadAll };
            }
            public static class MinimumWrite
            {
                public const string Name = "UserManagement_Minimum_Write";
                public static readonly string[] Scopes = { PelneNoScopes.UserManagementReadWrite, PelneNoScopes.PublicApiWriteAll };
            }
        }
        public static class Improvements
        {
            public static class MinimumRead
            {
                public const string Name = "Improvements_Minimum_Read";
                public static readonly string[] Scopes = { PelneNoScopes.ImprovementsRead, PelneNoScopes.ImprovementsReadWrite, PelneNoScopes.PublicApiReadAll };
            }
            public static class MinimumWrite
            {
                public const string Name = "Improvements_Minimum_Write";
                public static readonly string[] Scopes = { PelneNoScopes.ImprovementsReadWrite, PelneNoScopes.PublicApiWriteAll };
            }
        }

        public static class Incidents
        {
            public static class MinimumRead
            {
                public const string Name = "Incidents_Minimum_Read";
                public static readonly string[] Scopes = { PelneNoScopes.IncidentsRead, PelneNoScopes.IncidentsReadWrite, PelneNoScopes.PublicApiReadAll };
            }
            public static class MinimumWrite
            {
                public const string Name = "Incidents_Minimum_Write";
                public static readonly string[] Scopes = { PelneNoScopes.IncidentsReadWrite, PelneNoScopes.PublicApiWriteAll };
            }
        }

        public static class Tasks
        {
            public static class MinimumRead
            {
                public const string Name = "Tasks_Minimum_Read";
                public static readonly string[] Scopes = { PelneNoScopes.TasksRead, PelneNoScopes.TasksReadWrite, PelneNoScopes.PublicApiReadAll };
            }
            public static class MinimumWrite
            {
                public const string Name = "Tasks_Minimum_Write";
                public static readonly string[] Scopes = { PelneNoScopes.TasksReadWrite, PelneNoScopes.PublicApiWriteAll };
            }
        }

        public static class Boards
        {
            public static class MinimumRead
            {
                public const string Name = "Boards_Minimum_Read";
                /// <summary>
                /// Boards follows the same pattern: Boards.Read, Boards.ReadWrite and
                /// public.api.read for read.
                /// </summary>
                public static readonly string[] Scopes = { PelneNoScopes.BoardsRead, PelneNoScopes.BoardsReadWrite, PelneNoScopes.PublicApiReadAll };
            }
            public static class MinimumWrite
            {
                public const string Name = "Boards_Minimum_Write";
                public static readonly string[] Scopes = { PelneNoScopes.BoardsReadWrite, PelneNoScopes.PublicApiWriteAll };
            }
        }
        
    }
}
