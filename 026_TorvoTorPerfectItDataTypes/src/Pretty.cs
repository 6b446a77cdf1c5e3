using System;
using System.Linq.Expressions;

namespace TorvoTor.PerfectIt.DataTypes
{
    public static class Pretty
    {
        /// <summary>
        /// The name of the property or field the expression reads: (T a) => a.StyleId gives
        /// "StyleId".
        /// </summary>
        public static string Property<T, TValue>(Expression<Func<T, TValue>> property) =>
            ((MemberExpression)property.Body).Member.Name;
    }
}
