/*
 * Reads subledger number series through DataObjectBasicService, either as a queryable of all
 * series or as one series found by its Guid.
 */
using GoApi.Core;
using GoApi.Core.Global;
using Settings = GoApi.Core.Global.Settings;

namespace GoApi.AccountingSettings
{
    public class SubledgerNumberSeriesService : DataObjectBasicService<SubledgerNumberSeries>
    {
        [System.Obsolete("Please use a constructor specifying the endpoint mode")]
        public SubledgerNumberSeriesService(IAuthorization authorization) : this(authorization, Settings.Mode)
        { }
        public SubledgerNumberSeriesService(IAuthorization authorization, Settings.Host host) : base(authorization, host.GetEndPoint(Settings.EndPoints.SubledgerNumberSeriesApi))
        {	}
        public virtual System.Linq.IQueryable<SubledgerNumberSeries> Get()
        {
            return base.Get();
        }
        public virtual SubledgerNumberSeries Get(System.Guid id)
        {
            // The base Get takes a string key, so the Guid is passed in its default string form.
            return Get<SubledgerNumberSeries>(id.ToString());
        }
    }
}
