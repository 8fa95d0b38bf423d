/*
 * Gives a service a LINQ entry point for its entities: Get returns a lazy query whose synchronous
 * and asynchronous executors merge any fixed method parameters into the query parameters built
 * from the expression, then call the DataService GET methods with the method name.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using GoApi.Core.OData;

namespace GoApi.Core
{
	public abstract class DataObjectBasicService<T> : DataService
	{
		protected DataObjectBasicService(IAuthorizedHttpClientFactory authorization, Uri baseUri)
			: base(authorization, baseUri)
		{
		}

		protected virtual IQueryable<T> Get(string methodName = null, NameValueCollection parameters = null)
		{
			return new DataObjectServiceQuery<T>(
				queryParameters =>
				{
					if (parameters != null)
					{
						queryParameters.Add(parameters); // add method parameters for url
					}
					return Get<IEnumerable<T>>(methodName, queryParameters);
				},
				async queryParameters =>
				{
					if (parameters != null)
					{
						queryParameters.Add(parameters); // add method parameters for url
					}
					return await GetODataResultAsync<T>(methodName, queryParameters);
				});
		}
	}

}
