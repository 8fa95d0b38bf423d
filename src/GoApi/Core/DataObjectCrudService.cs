/*
 * Adds save, get-by-id and delete on top of the queryable Get, mapping each to a DataService call
 * with the id, or null for saves, as the method path.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

namespace GoApi.Core
{
	public abstract class DataObjectCrudService<T> : DataObjectBasicService<T> 
	{
		protected DataObjectCrudService(IAuthorization authorization, Uri baseUri)
			: base(authorization, baseUri)
		{
		}

		public virtual T Save(T entity)
		{
			return this.Post<T>(null, entity);
		}

		public virtual async Task<T> SaveAsync(T entity)
		{
			return await this.PostAsync<T>(null, entity);
		}

		public virtual T Get(Guid id)
		{
			return this.Get<T>(id.ToString());
		}

		public virtual async Task<T> GetAsync(Guid id)
		{
			return await this.GetAsync<T>(id.ToString());
		}

		public virtual T Get(long id)
		{
			return this.Get<T>(id.ToString());
		}

		public virtual async Task<T> GetAsync(long id)
		{
			return await this.GetAsync<T>(id.ToString());
		}

		public virtual bool Delete(T entity)
		{
			// Runs the async delete on the thread pool and blocks; failures arrive wrapped in an
			// AggregateException.
			Task<bool> res = Task.Run(() => DeleteAsync(entity));
			Task.WaitAll(res);
			return res.Result;
		}

		public virtual async Task<bool> DeleteAsync(T entity)
		{
			var dataObj = entity as DataObject;
			if (dataObj == null)
				throw new Exception("Entity must be of type DataObject");

			var key = dataObj.GetKeyProperty();
			if (key == null)
				throw new Exception("Entity must have a property with Key attribute");

			var keyValue = key.GetValue(entity);

			// Only Guid? and long? keys produce an id, for example a long? key of 42 gives "42"; a
			// plain Guid or long key, or a null value, throws below.
			string id = null;
			if (key.PropertyType == typeof(Guid?))
			{
				id = ((Guid?)keyValue)?.ToString();
			}
			else if (key.PropertyType == typeof(long?))
			{
				id = ((long?) keyValue)?.ToString();
			}

			if (string.IsNullOrWhiteSpace(id))
				throw new Exception("Key property of entity has illegal type or no value");

			var res = await DeleteAsync<ApiResult>(id);
			return res.Success;
		}

		public virtual IQueryable<T> Get()
		{
			return base.Get(null);
		}
	}
}
