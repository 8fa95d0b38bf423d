/*
 * A LINQ queryable whose expression tree is executed by DataObjectServiceQueryProvider through two
 * delegates supplied by the service. One delegate returns the entities synchronously and the other
 * returns an OData result asynchronously. The non-generic base class only declares the delegate
 * types.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using GoApi.Core.OData;
using Newtonsoft.Json;

namespace GoApi.Core
{
	public abstract class DataObjectServiceQuery
	{
		public delegate IEnumerable QueryExecutorDelegate(NameValueCollection queryParameters);

		public delegate Task<IODataResult> QueryAsyncExecutorDelegate(NameValueCollection queryParameters);

		protected DataObjectServiceQuery()
		{
		}
	}
	public class DataObjectServiceQuery<T> : DataObjectServiceQuery, IOrderedQueryable<T>, IODataQueryable<T>
	{
		public DataObjectServiceQuery(QueryExecutorDelegate executorDelegate, QueryAsyncExecutorDelegate asyncExecutorDelegate)
		{
			// The root query's expression is a constant holding the query itself; the internal
			// constructor takes a provider and expression for queries built from it.
			this.Expression = Expression.Constant(this);
			this.Provider = new DataObjectServiceQueryProvider(executorDelegate, asyncExecutorDelegate);
		}

		internal DataObjectServiceQuery(IQueryProvider provider, Expression expression)
		{
			if (provider == null)
			{
				throw new ArgumentNullException(nameof(provider));
			}
			if (expression == null)
			{
				throw new ArgumentNullException(nameof(expression));
			}

			this.Provider = provider;
			this.Expression = expression;
		}

		public Expression Expression { get; protected set; }

		public Type ElementType => typeof(T);

		public IQueryProvider Provider { get; protected set; }

		public IEnumerator<T> GetEnumerator()
		{
			// Each enumeration calls the provider again, so enumerating twice runs the query
			// twice.
			return this.Provider.Execute<IEnumerable<T>>(this.Expression).GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.Provider.Execute<IEnumerable>(this.Expression).GetEnumerator();
		}

		public async Task<IODataResult<T>> ExecuteQueryAsync(ODataQueryOptions options = null)
		{
			// The cast requires a DataObjectServiceQueryProvider; a query built on another
			// provider throws InvalidCastException here.
			return await ((DataObjectServiceQueryProvider)this.Provider).ExecuteQueryAsync<T>(this.Expression, options);
		}
	}
}
