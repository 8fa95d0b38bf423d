/*
 * Handles the team members of projects through the project endpoint, using paths built from the
 * parent project's Id. Parentless Get() and Get(long) calls go instead to a
 * DirectProjectTeamMemberService, which is built lazily from the same authorization and host. T
 * only requires the parent to be a Project or a subclass.
 */
using System;
using System.Linq;
using GoApi.Core.Global;
using GoApi.Core;

namespace GoApi.Projects
{
    public class ProjectTeamMemberService<T> : Core.DataObjectBasicService<ProjectTeamMember> where T : Project
    {
        private readonly Lazy<DirectProjectTeamMemberService> directProjectTeamMemberService;

        /// <summary>
        /// Unlike the activity service, this reads parent.Id directly, so a null parent throws
        /// NullReferenceException here. A parent with Id 42 and itemId 3 gives "42/TeamMember/3".
        /// </summary>
        private static string GetUrlFor(T parent, long? itemId = null)
        {
            var result = $"{parent.Id}/TeamMember";
            if (itemId.HasValue)
                result = $"{result}/{itemId}";

            return result;
        }

        [Obsolete("Please use a constructor specifying the endpoint mode")]
        public ProjectTeamMemberService(IAuthorization authorization, Uri baseUri) : base(authorization,
            baseUri)
        {
            directProjectTeamMemberService = new Lazy<DirectProjectTeamMemberService>(() =>
            {
                return new DirectProjectTeamMemberService(authorization);
            });
        }

        public ProjectTeamMemberService(IAuthorization authorization, Settings.Host host) : base(authorization,
            host.GetEndPoint(Settings.EndPoints.ProjectApi))
        {
            // Lazy defers creating the direct service until Get() or Get(long) first needs it.
            directProjectTeamMemberService = new Lazy<DirectProjectTeamMemberService>(() =>
            {
                return new DirectProjectTeamMemberService(authorization, host);
            });
        }

        private DirectProjectTeamMemberService DirectService => directProjectTeamMemberService.Value;

        public virtual ProjectTeamMember Post(T parent, ProjectTeamMember entity)
        {
            return Post<ProjectTeamMember>(GetUrlFor(parent), entity);
        }

        public virtual IQueryable<ProjectTeamMember> Get(T parent)
        {
            return Get(GetUrlFor(parent));
        }
        
        /// <summary>
        /// Gets all project team members for all projects, will return a lot of objects  
        /// </summary>
        /// <returns></returns>
        public virtual IQueryable<ProjectTeamMember> Get()
        {
            // Goes to the direct team member endpoint rather than to a project-relative path.
            return DirectService.Get();
        }

        public virtual ProjectTeamMember Get(T parent, long id)
        {
            return Get<ProjectTeamMember>(GetUrlFor(parent, id));
        }

        /// <summary>
        /// Gets specified project team member for the specified projects, the 'parent' parameter is not required 
        /// </summary>
        /// <returns></returns>
        public virtual ProjectTeamMember Get(long id)
        {
            return DirectService.Get(id);
        }

        public virtual bool Delete(T parent, ProjectTeamMember entity)
        {
            if (entity == null)
                throw new Exception("Entity must be of type DataObject");

            var keyProperty = entity.GetKeyProperty();
            if (keyProperty == null)
                throw new Exception("Entity must have a property with Key attribute");

            // A key that is not a long becomes null through the cast, so it is rejected just like
            // a missing Id.
            var id = keyProperty.GetValue(entity) as long?;
            if (!id.HasValue)
                throw new Exception("Key property of entity has illegal type or no value");

            // Deletes at the parent-relative path, for example "42/TeamMember/3", and returns only
            // the ApiResult's Success flag.
            return Delete<ApiResult>(GetUrlFor(parent, id)).Success;
        }
    }
}
