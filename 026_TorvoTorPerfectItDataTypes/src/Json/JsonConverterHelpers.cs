/*
 * Reflection helpers that build union cases from JSON and shorten their type names.
 * InvokeUnionConstructor fills a static factory method's arguments from the JSON object through
 * GetMethodParameters.
 */
using System;
using System.Linq;
using System.Reflection;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using Newtonsoft.Json.Linq;

namespace TorvoTor.PerfectIt.DataTypes.Json
{
    public static class JsonConverterHelpers
    {
        public static object InvokeUnionConstructor(this JObject obj, Type unionConType, string unionTypeName)
        {
            // Among overloads with this name, the one with the most parameters is chosen; First
            // throws if the type has no public method of that name.
            var methodInfo = unionConType.GetMethods().Where(a => a.Name == unionTypeName)
                .OrderByDescending(a => a.GetParameters()?.Length ?? 0)
                .First();
            var methodParams = obj.GetMethodParameters(methodInfo);
            return methodInfo.Invoke(null, methodParams.ToArray());
        }

        /// <summary>
        /// Each parameter is matched to the JSON property named after it with FirstCharToUpper
        /// applied, and a missing property becomes a null argument.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<object> GetMethodParameters(this JObject obj, MethodInfo methodInfo) =>
            methodInfo
                .GetParameters()
                .Select(a => (a, a.Name.FirstCharToUpper()))
                .Select(a => (a, obj?[a.Item2]))
                .Select(a => a.Item2?.ToObject(a.Item1.Item1.ParameterType));

        /// <summary>
        /// The case's type name without the last word of its union's name, so DeleteStyleCommand
        /// of the union StyleCommand is written as DeleteStyle.
        /// </summary>
        public static string GetUnionTypeDescription(Type unionType)
        {
            var root = unionType;
            while (root.BaseType != null && root.BaseType != typeof(object))
                root = root.BaseType;
            // The last word begins at the root name's final capital letter; if there is no
            // capital, the index -1 is clamped to 0 and the whole name is used.
            var lastWord = root.Name.Substring(Math.Max(0, Array.FindLastIndex(root.Name.ToCharArray(), char.IsUpper)));
            return unionType.Name.EndsWith(lastWord) && unionType.Name != lastWord
                ? unionType.Name.Substring(0, unionType.Name.Length - lastWord.Length)
                : unionType.Name;
        }
    }
}
