/*
 * Assignment agreement client on the quality endpoint. Save posts to the endpoint root, and Delete
 * calls "delete" with the agreement's Id as the id query value.
 */
using System.Linq;
using GoApi.Core.Global;
using GoApi.Core;

namespace GoApi.Quality
{
    public class QualityAssignmentService : Core.DataObjectBasicService<AssignmentAgreement>
    {
        public QualityAssignmentService(Core.IAuthorization authorization, Settings.Host host) : base(authorization, host.GetEndPoint(Settings.EndPoints.Quality))
        {
        }

        public virtual AssignmentAgreement Save(AssignmentAgreement entity)
        {
            return Post<AssignmentAgreement>(null, entity);
        }

        public virtual AssignmentAgreement Get(long id)
        {
            // Takes the first agreement with a matching Id from the full query, or returns null
            // when none matches.
            return Get().FirstOrDefault(a => a.Id == id);
        }

        public virtual IQueryable<AssignmentAgreement> Get()
        {
            return Get(null);
        }

        public virtual bool Delete(AssignmentAgreement entity)
        {
            // A null entity throws NullReferenceException before any request is sent.
            return Delete<Core.ApiResult>("delete", null,
                new System.Collections.Specialized.NameValueCollection() {{"id", entity.Id.ToString()}}).Success;
        }
    }
}
