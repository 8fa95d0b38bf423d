/*
 * Handles the activities of projects through the project endpoint: GetUrlFor builds each path from
 * the parent project's Id, and the base service resolves it against that endpoint. Calls that take
 * no parent, Get() and Get(long), go instead to a DirectProjectActivityService. That service is
 * built lazily from the same authorization and host on first use. T only requires the parent to be
 * a Project or a subclass.
 */
using System;
using System.Linq;
using GoApi.Core.Global;
using GoApi.Core;

namespace GoApi.Projects
{
    public class ProjectActivityService<T> : Core.DataObjectBasicService<ProjectActivity> where T : Project
    {
        private readonly Lazy<DirectProjectActivityService> directProjectActivityService;

        /// <summary>
        /// Builds the relative path. A parent with Id 42 and itemId 7 gives "42/Activity/7", and
        /// with no itemId "42/Activity". A null parent gives "ProjectActivity", or
        /// "ProjectActivity/7" with an item.
        /// </summary>
        private static string GetUrlFor(T parent, long? itemId = null)
        {
            var result = parent == null ? "ProjectActivity" : $"{parent.Id}/Activity";
            if (itemId.HasValue)
                result = $"{result}/{itemId}";

            return result;
        }

        [Obsolete("Please use a constructor specifying the endpoint mode")]
        public ProjectActivityService(IAuthorization authorization, Uri baseUri) : base(authorization,
            baseUri)
        {
            // Lazy defers creating the direct service until a parentless call first needs it.
            directProjectActivityService = new Lazy<DirectProjectActivityService>(() =>
            {
                return new DirectProjectActivityService(authorization);
            });
        }

        public ProjectActivityService(IAuthorization authorization, Settings.Host host) : base(authorization,
            host.GetEndPoint(Settings.EndPoints.ProjectApi))
        {
            directProjectActivityService = new Lazy<DirectProjectActivityService>(() =>
            {
                return new DirectProjectActivityService(authorization, host);
            });
        }


        private DirectProjectActivityService DirectService => directProjectActivityService.Value;

        public virtual ProjectActivity Post(T parent, ProjectActivity entity)
        {
            return Post<ProjectActivity>(GetUrlFor(parent), entity);
        }

        public virtual IQueryable<ProjectActivity> Get(T parent)
        {
            return Get(GetUrlFor(parent));
        }

        
            /// <summary>
        /// Gets all project activities for all projects, will return a lot of objects  
        /// </summary>
        /// <returns></returns>
        public virtual IQueryable<ProjectActivity> Get()
        {
            // Uses the direct service's own endpoint, not the project endpoint this service was
            // built for.
            return DirectService.Get();
        }

        public virtual ProjectActivity Get(T parent, long id)
        {
            return Get<ProjectActivity>(GetUrlFor(parent, id));
        }

        
            /// <summary>
        /// Gets specified project activity for the specified projects, the 'parent' parameter is not required 
        /// </summary>
        /// <returns></returns>
        public virtual ProjectActivity Get(long id)
        {
            return DirectService.Get(id);
        }

        public virtual bool Delete(T parent, ProjectActivity entity)
        {
            if (entity == null)
                throw new Exception("Entity must be of type DataObject");

            var keyProperty = entity.GetKeyProperty();
            if (keyProperty == null)
                throw new Exception("Entity must have a property with Key attribute");

            // The as long? cast turns a key of any other type into null, so a non-long key and a
            // missing value both reach the exception below.
            var id = keyProperty.GetValue(entity) as long?;
            if (!id.HasValue)
                throw new Exception("Key property of entity has illegal type or no value");

            // Sends a delete to the parent-relative path, for example "42/Activity/7", and returns
            // only the ApiResult's Success flag.
            return Delete<ApiResult>(GetUrlFor(parent, id)).Success;
        }
    }
}
