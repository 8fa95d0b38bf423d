/*
 * Quality document client on the quality documentation endpoint. Uploads post a
 * QualityDocumentUpload to "uploadDocument", while listing and deleting send an id as a query
 * value.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using GoApi.Core.Global;
using GoApi.Core;

namespace GoApi.Quality
{
    public class QualityDocumentationService : DataObjectBasicService<QualityDocumentUpload>
    {
        

        public QualityDocumentationService(IAuthorization authorization, Settings.Host host) : base(authorization, host.GetEndPoint(Settings.EndPoints.QualityDocumentation))
        {
        }

        public virtual bool UploadDocument(QualityDocumentUpload entity)
        {
            // Returns only the ApiResult's Success flag, not the stored document.
            return Post<ApiResult>("uploadDocument", entity).Success;
        }
        public virtual IEnumerable<QualityDocumentMetaData> GetDocumentList(long entityId)
        {
            // Reads QualityDocumentMetaData rather than the service's own upload type, with the id
            // sent as a query value such as entityId=15.
            return Get<IEnumerable<QualityDocumentMetaData>>("getDocumentList", new NameValueCollection() { { "entityId", $"{entityId}" } });
        }

        public virtual bool DeleteDocument(long id)
        {
            return Delete<ApiResult>("deleteDocument", null,
                new NameValueCollection() { { "id", id.ToString() } }).Success;
        }
    }
}
