using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using GoApi.Core;
using GoApi.Core.Global;
using Settings = GoApi.Core.Global.Settings;

namespace GoApi.DebtCollection
{
    public class DebtCollectionService : DataObjectBasicService<DebtCollectionCase>
    {
        /// <summary>
        /// Falls back to the global Settings.Mode to pick the endpoint host.
        /// </summary>
        [Obsolete("Please use a constructor specifying the endpoint mode")]
        public DebtCollectionService(IAuthorization authorization) : this(authorization, Settings.Mode)
        { }
        public DebtCollectionService(IAuthorization authorization, Settings.Host host) : base(authorization, host.GetEndPoint(Settings.EndPoints.DebtCollectionApi))
        { }

        /// <summary>
        /// Gets all debt collection cases, with matched debt collection items.
        /// </summary>
        /// <param name="fromDateTime">Gets debt collection data after a certain date</param>
        /// <returns></returns>
        public IEnumerable<DebtCollectionCaseWithMatches> GetAllMatchedItems(DateTimeOffset fromDateTime)
        {
            // The "o" format keeps the UTC offset and seven fractional-second digits, so the
            // server gets the exact instant rather than a local time.
            return Get<IEnumerable<DebtCollectionCaseWithMatches>>("getAllMatchedItems", new NameValueCollection { { "fromDateTime", fromDateTime.ToString("o") } });
        }

        public virtual IQueryable<DebtCollectionCase> Get()
        {
            return base.Get();
        }

        public DebtCollectionCase Get(Guid id)
        {
            // Takes the first case with this id from the base queryable, or null when none
            // matches.
            return base.Get().FirstOrDefault(d => d.Id == id);
        }

        public IEnumerable<DebtCollectionInvoice> GetAvailableInvoices()
        {
            return Get<IEnumerable<DebtCollectionInvoice>>("invoices/availableInvoices");
        }

        public Stream GetPdf(Guid id)
        {
            // The id goes in the URL path, not the query string.
            return CallApiMethodAsStream(System.Net.Http.HttpMethod.Get, $"getInvoicePdf/{id}", null);
        }

        /// <summary>
        /// Returns a boolean indicating whether the client is an active debt collection client
        /// </summary>
        /// <returns></returns>
        public bool IsActiveDebtCollection()
        {
            return Get<bool>("isActiveDebtCollection");
        }
        
        public async Task<bool> IsActiveDebtCollectionAsync()
        {
            // Same endpoint as IsActiveDebtCollection, without blocking the caller.
            return await GetAsync<bool>("isActiveDebtCollection");
        }

        /// <summary>
        /// Creates a new debt collection case
        /// </summary>
        /// <param name="entity"></param>
        /// <returns>The created debt collection case, if the creation was successful</returns>
        public DebtCollectionCase CreateCase(DebtCollectionCase entity)
        {
            // No method name is passed, so the case goes to the service's base endpoint.
            return Post<DebtCollectionCase>(null, entity);
        }

        /// <summary>
        /// Adds invoices to an existing case
        /// </summary>
        /// <param name="request"></param>
        /// <returns>The modified debt collection case, if the modification was successful</returns>
        public DebtCollectionCase AddInvoicesToCase(DebtCollectionAddInvoicesToCaseRequest request)
        {
            return Post<DebtCollectionCase>("addInvoicesToCase", request);
        }

        /// <summary>
        /// Merges debt collection cases into a single debt collection case
        /// </summary>
        /// <param name="request">Debt collection merge cases request</param>
        /// <returns>The merged debt collection case, if the merge was successful</returns>
        public DebtCollectionCase MergeCases(DebtCollectionMergeCasesRequest request)
        {
            return Post<DebtCollectionCase>("mergeCases", request);
        }

        /// <summary>
        /// Gets matched items connected with a debt collection invoice
        /// </summary>
        /// <param name="debtCollectionInvoiceId"></param>
        /// <returns></returns>
        public IEnumerable<DebtCollectionInvoiceMatch> GetMatchedItems(Guid debtCollectionInvoiceId)
        {
            return Get<IEnumerable<DebtCollectionInvoiceMatch>>($"matchedItems/{debtCollectionInvoiceId}");
        }

        public DebtCollectionCase UpdateStatus(DebtCollectionStatusUpdateRequest request)
        {
            return Post<DebtCollectionCase>("updateStatus", request);
        }

        public virtual bool Delete(Guid entityId)
        {
            // Running the async delete on a thread-pool thread keeps its continuations off the
            // caller's synchronization context, so blocking below cannot deadlock on that context.
            var task = Task.Run(() => DeleteAsync(entityId));
            // A failed delete surfaces here as an AggregateException.
            Task.WaitAll(task);
            return task.Result;
        }

        public virtual async Task<bool> DeleteAsync(Guid entityId)
        {
            var result = await DeleteAsync<ApiResult>(entityId.ToString());
            // Only the Success flag reaches the caller; any other detail in the ApiResult is
            // dropped.
            return result.Success;
        }
    }
}
