/*
 * Gives read-only access to branding themes at the branding theme endpoint, built on
 * DataObjectBasicService; it adds a parameterless query and a lookup by numeric id.
 */
using GoApi.Core;
using GoApi.Core.Global;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace GoApi.Invoices
{ 
    public class BrandingThemeService : DataObjectBasicService<BrandingTheme>
    {      
        /// <summary>
        /// Kept for callers without a host; forwards to the host-taking constructor with
        /// Settings.Mode as the host.
        /// </summary>
        [System.Obsolete("Please use a constructor specifying the endpoint mode")]
        public BrandingThemeService(IAuthorization authorization) : this(authorization, Settings.Mode)        
        {
        }

        public BrandingThemeService(IAuthorization authorization, Settings.Host host) : base(authorization, host.GetEndPoint(Settings.EndPoints.BrandingThemeApi))
        {
        }

        public virtual IQueryable<BrandingTheme> Get()
        {
            return Get(null, null);
        }

        /// <summary>
        /// Turns the numeric id into its decimal string, e.g. 42 becomes "42", and passes that to
        /// the base Get as the target.
        /// </summary>
        public virtual BrandingTheme Get(long id)
        {
            return Get<BrandingTheme>(id.ToString());
        }
    }
}
