/*
 * Turns LINQ expression trees into OData query options and runs them through the executor
 * delegates given at construction. CreateQuery wraps each expression in a DataObjectServiceQuery
 * bound to this provider, so chained operators only build up an expression. Execute, or
 * ExecuteQueryAsync for the async path, translates it with LinqToOData, flattens the options into
 * a name/value collection and passes that to the matching delegate.
 */
using GoApi.Core.OData;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace GoApi.Core
{
    /// <summary>
    /// Provider for DataObjectServiceQuery class.
    /// </summary>
    internal class DataObjectServiceQueryProvider : IQueryProvider
    {
        private DataObjectServiceQuery.QueryExecutorDelegate executorDelegate;
        private readonly DataObjectServiceQuery.QueryAsyncExecutorDelegate asyncExecutorDelegate;

        /// <summary>
        /// True when the type is IEnumerable&lt;T&gt; itself or implements it, so a string counts
        /// too, through IEnumerable&lt;char&gt;.
        /// </summary>
        private static bool IsIEnumerable(Type type)
        {
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IEnumerable<>)) { return true; }

            foreach (var interfaceType in type.GetInterfaces())
            {
                if (interfaceType.IsGenericType && interfaceType.GetGenericTypeDefinition() == typeof(IEnumerable<>)) { return true; }
            }

            return false;
        }

        public DataObjectServiceQueryProvider(DataObjectServiceQuery.QueryExecutorDelegate executorDelegate, DataObjectServiceQuery.QueryAsyncExecutorDelegate asyncExecutorDelegate)
        {
            this.executorDelegate = executorDelegate;
            this.asyncExecutorDelegate = asyncExecutorDelegate;
        }

        public object Execute(Expression expression)
        {
            // Null options means the query carries only what the expression tree holds.
            var options = LinqToOData.Translate(expression, null);
            var urlEncodedFilter = options.ToNameValueCollection();

            return executorDelegate(urlEncodedFilter);
        }

        public TResult Execute<TResult>(Expression expression)
        {
            var item = Execute(expression);

            var typeParameter = typeof(TResult);

            // An enumerable TResult, such as List<Customer>, gets the executor's result as is; a
            // scalar TResult, as for First(), takes the first element of the returned sequence, or
            // default when it is empty.
            return IsIEnumerable(typeParameter) ? (TResult)item : ((IEnumerable<TResult>)item).FirstOrDefault();
        }

        public IQueryable<TElement> CreateQuery<TElement>(Expression expression)
        {
            return new DataObjectServiceQuery<TElement>(this, expression);
        }

        public IQueryable CreateQuery(Expression expression)
        {
            // The element type comes from expression.Type when it is IEnumerable<T>, otherwise
            // from its first IEnumerable<> interface; First throws when neither exists.
            var elementType = expression.Type.GetInterfaces().Prepend(expression.Type).First(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>)).GetGenericArguments()[0];
            try
            {
                return (IQueryable)Activator.CreateInstance(typeof(DataObjectServiceQuery<>).MakeGenericType(elementType), this, expression);
            }
            catch (System.Reflection.TargetInvocationException tie)
            {
                // Unwraps the reflection wrapper so callers see the constructor's own exception.
                throw tie.InnerException;
            }
        }

        public virtual async Task<IODataResult<T>> ExecuteQueryAsync<T>(Expression expression, ODataQueryOptions options)
        {
            // Unlike Execute, the caller's options go to the translator with the expression, and
            // the delegate's result must be an IODataResult<T>.
            var queryOptions = LinqToOData.Translate(expression, options);
            var urlEncodedFilter = queryOptions.ToNameValueCollection();
            return (IODataResult<T>)(await asyncExecutorDelegate(urlEncodedFilter));
        }
    }
}
