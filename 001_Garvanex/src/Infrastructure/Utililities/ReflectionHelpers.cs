using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;

namespace Garvanex.Infrastructure.Utililities
{
    /// <summary>
    /// Reads the members that property selectors such as <c>x => x.A.B</c> name.
    /// </summary>
    public static class ReflectionHelpers
    {
        /// <summary>
        /// The property of the last member of the selector (B in x => x.A.B).
        /// </summary>
        public static PropertyInfo GetPropertyInfo(LambdaExpression selector)
        {
            var members = GetMembers(selector);
            var property = members[members.Count - 1] as PropertyInfo;
            if (property == null)
            {
                throw new ArgumentException("The selector must end with a property", nameof(selector));
            }
            return property;
        }

        /// <summary>
        /// The name of the last member of the selector (B in () => A.B).
        /// </summary>
        public static string GetPropertyName(LambdaExpression selector)
        {
            var members = GetMembers(selector);
            return members[members.Count - 1].Name;
        }

        /// <summary>
        /// The dotted path of the selector's members ("A.B" for x => x.A.B).
        /// </summary>
        public static string GetPropertyPath(LambdaExpression selector)
        {
            return string.Join(".", GetMembers(selector).ConvertAll(m => m.Name));
        }

        private static List<MemberInfo> GetMembers(LambdaExpression selector)
        {
            var members = new List<MemberInfo>();
            var expression = selector.Body;
            while (expression is UnaryExpression unary && expression.NodeType == ExpressionType.Convert)
            {
                expression = unary.Operand;
            }
            while (expression is MemberExpression member)
            {
                members.Insert(0, member.Member);
                expression = member.Expression;
            }
            if (members.Count == 0)
            {
                throw new ArgumentException("The selector must name a member", nameof(selector));
            }
            return members;
        }
    }
}
