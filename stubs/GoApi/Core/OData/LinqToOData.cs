// Stand-in for the GoApi SDK's LINQ-to-OData translation (not in this repository), for the operators this project's queries use:
// Where/First/FirstOrDefault with a predicate of ==, !=, <, <=, >, >=, &&, ||, ! on properties of the element -> $filter
// (FirstOrDefault and First also -> $top=1), OrderBy/ThenBy[Descending] -> $orderby, Skip -> $skip, Take -> $top.
// Properties are named as declared (Id, Code; nested with /); values: 'text' (quotes doubled), numbers, true/false, null,
// Guids bare, DateTime as yyyy-MM-ddTHH:mm:ss.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;

namespace GoApi.Core.OData
{
    public static class LinqToOData
    {
        private static readonly Dictionary<ExpressionType, string> Operators = new Dictionary<ExpressionType, string>
        {
            { ExpressionType.Equal, "eq" }, { ExpressionType.NotEqual, "ne" },
            { ExpressionType.LessThan, "lt" }, { ExpressionType.LessThanOrEqual, "le" },
            { ExpressionType.GreaterThan, "gt" }, { ExpressionType.GreaterThanOrEqual, "ge" },
            { ExpressionType.AndAlso, "and" }, { ExpressionType.OrElse, "or" }
        };

        public static ODataQueryOptions Translate(Expression expression, ODataQueryOptions options)
        {
            var result = new ODataQueryOptions { Filter = options?.Filter, OrderBy = options?.OrderBy, Skip = options?.Skip, Top = options?.Top };
            Visit(expression, result);
            return result;
        }

        private static void Visit(Expression expression, ODataQueryOptions result)
        {
            if (!(expression is MethodCallExpression call))
            {
                return;
            }
            Visit(call.Arguments[0], result);

            var argument = call.Arguments.Count > 1 ? call.Arguments[1] : null;
            var lambda = (StripQuotes(argument) as LambdaExpression)?.Body;
            switch (call.Method.Name)
            {
                case "Where":
                case "First":
                case "FirstOrDefault":
                    if (lambda != null)
                    {
                        var filter = Filter(lambda);
                        result.Filter = result.Filter == null ? filter : $"({result.Filter}) and ({filter})";
                    }
                    if (call.Method.Name != "Where") result.Top = 1;
                    break;
                case "OrderBy":
                    result.OrderBy = Member(lambda);
                    break;
                case "OrderByDescending":
                    result.OrderBy = Member(lambda) + " desc";
                    break;
                case "ThenBy":
                    result.OrderBy += "," + Member(lambda);
                    break;
                case "ThenByDescending":
                    result.OrderBy += "," + Member(lambda) + " desc";
                    break;
                case "Skip":
                    result.Skip = (int)Evaluate(argument);
                    break;
                case "Take":
                    result.Top = (int)Evaluate(argument);
                    break;
                default:
                    throw new NotSupportedException($"The query operator {call.Method.Name} is not supported");
            }
        }

        private static Expression StripQuotes(Expression expression)
        {
            while (expression is UnaryExpression unary && (unary.NodeType == ExpressionType.Quote || unary.NodeType == ExpressionType.Convert))
            {
                expression = unary.Operand;
            }
            return expression;
        }

        private static string Filter(Expression expression)
        {
            if (expression is BinaryExpression binary && Operators.TryGetValue(binary.NodeType, out var op))
            {
                return binary.NodeType == ExpressionType.AndAlso || binary.NodeType == ExpressionType.OrElse
                    ? $"({Filter(binary.Left)}) {op} ({Filter(binary.Right)})"
                    : $"{Operand(binary.Left)} {op} {Operand(binary.Right)}";
            }
            if (expression.NodeType == ExpressionType.Not)
            {
                return $"not ({Filter(((UnaryExpression)expression).Operand)})";
            }
            return Operand(expression);
        }

        private static string Operand(Expression expression)
        {
            return IsElementMember(expression) ? Member(expression) : Literal(Evaluate(expression));
        }

        private static bool IsElementMember(Expression expression)
        {
            expression = StripQuotes(expression);
            while (expression is MemberExpression member)
            {
                expression = member.Expression;
            }
            return expression is ParameterExpression;
        }

        private static string Member(Expression expression)
        {
            expression = StripQuotes(expression);
            if (!(expression is MemberExpression member) || !IsElementMember(expression))
            {
                throw new NotSupportedException($"The expression {expression} is not a property of the queried element");
            }
            return member.Expression is MemberExpression ? Member(member.Expression) + "/" + member.Member.Name : member.Member.Name;
        }

        private static object Evaluate(Expression expression)
        {
            return Expression.Lambda(expression).Compile().DynamicInvoke();
        }

        private static string Literal(object value)
        {
            switch (value)
            {
                case null: return "null";
                case string text: return "'" + text.Replace("'", "''") + "'";
                case bool flag: return flag ? "true" : "false";
                case DateTime dateTime: return JsonHelper.DateTimeToIso(dateTime);
                case DateTimeOffset dateTimeOffset: return dateTimeOffset.ToString("o", CultureInfo.InvariantCulture);
                case IFormattable formattable: return formattable.ToString(null, CultureInfo.InvariantCulture);
                default: return value.ToString();
            }
        }
    }
}
