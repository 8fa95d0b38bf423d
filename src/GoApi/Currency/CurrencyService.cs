/*
 * Lists currencies as a queryable from the host's Currency endpoint. GetCurrencies only forwards
 * to the base Get.
 */
using System.Linq;
using GoApi.Core;
using GoApi.Core.Global;

namespace GoApi.Currency
{
    public class CurrencyService : DataObjectBasicService<Currency>
    {
        public CurrencyService(IAuthorization authorization, Settings.Host host) : base(authorization, host.GetEndPoint(Settings.EndPoints.Currency))
        { }

        public virtual IQueryable<Currency> GetCurrencies()
        {
            return base.Get();
        }
    }
}
