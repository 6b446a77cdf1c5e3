/*
 * Extends Json.NET's camel-case resolver so that chosen JSON properties of chosen types are never
 * written. Callers register names per type with IgnoreProperty; as each property contract is
 * created, CreateProperty looks it up in that map and, on a hit, makes ShouldSerialize return
 * false.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace TorvoTor.PerfectIt.Core.Helpers
{
    public class CamelCasePropertyNamesAndCustomIgnoreContractResolver : CamelCasePropertyNamesContractResolver
    {
        private readonly Dictionary<Type, HashSet<string>> _ignores;

        public CamelCasePropertyNamesAndCustomIgnoreContractResolver()
        {
            _ignores = new Dictionary<Type, HashSet<string>>();
        }

        /// <summary>
        /// Pass the camel-cased JSON names, since matching is against PropertyName after renaming;
        /// repeated names collapse in the set.
        /// </summary>
        public void IgnoreProperty(Type type, params string[] jsonPropertyNames)
        {
            if (!_ignores.ContainsKey(type))
                _ignores[type] = new HashSet<string>();

            foreach (var prop in jsonPropertyNames)
                _ignores[type].Add(prop);
        }

        protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
        {
            var property = base.CreateProperty(member, memberSerialization);
            // Keyed by DeclaringType, so a base-class property matches only when registered under
            // the base type.
            if (IsIgnored(property.DeclaringType, property.PropertyName))
                property.ShouldSerialize = obj => false;

            return property;
        }

        private bool IsIgnored(Type type, string jsonPropertyName)
        {
            if (!_ignores.ContainsKey(type))
                return false;

            return _ignores[type].Contains(jsonPropertyName);
        }
    }
}
