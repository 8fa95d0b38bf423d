/*
 * Shared operations for every voucher type: list, fetch by id, save and reverse. Each is handed to
 * DataObjectBasicService with a sub path relative to the service's base URI. Ids go out as
 * Guid.ToString() text. Saves and reversals are POSTs, and a reversal sends a null body to
 * reverse/{id}.
 */
using GoApi.Core;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace GoApi.Voucher
{
    public abstract class BaseVoucherService<T>(IAuthorization authorization, Uri baseUri) : DataObjectBasicService<T>(authorization, baseUri) where T : Voucher
    {
        public virtual IQueryable<T> Get() => base.Get(null);

        public virtual T Get(Guid id) => Get<T>(id.ToString());

        public virtual async Task<T> GetAsync(Guid id) => await GetAsync<T>(id.ToString());

        public virtual T Save(T entity) => Post<T>(null, entity);

        public virtual async Task<T> SaveAsync(T entity) => await PostAsync<T>(null, entity);

        public virtual ApiResult Reverse(Guid id) => Post<ApiResult>($"reverse/{id}", null);
        
        public virtual async Task<ApiResult> ReverseAsync(Guid id) => await PostAsync<ApiResult>($"reverse/{id}", null);
    }
}
