/*
 * Serializes chosen properties as null and discards their incoming values on deserialization,
 * leaving every other member to the default Json.NET contract. Callers register property names per
 * type through NullProperty, and CreateProperty then checks that table for each member and swaps
 * in a NullValueProvider when it matches. Register names before the resolver first builds a
 * contract for that type, because contracts it has already built are reused.
 */
namespace TorvoTor.DataTypes.Json
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Serialization;

    public class NullPropertyContractResolver : DefaultContractResolver
    {
        /// <summary>
        /// Lookup is by JSON name, not by member name.
        /// </summary>
        private readonly Dictionary<Type, HashSet<string>> _ignoreList;

        public NullPropertyContractResolver()
        {
            this._ignoreList = new Dictionary<Type, HashSet<string>>();
        }

        public void NullProperty(Type type, params string[] jsonPropertyNames)
        {
            if (!_ignoreList.ContainsKey(type))
            {
                _ignoreList[type] = new HashSet<string>();
            }

            foreach (var propertyName in jsonPropertyNames)
            {
                _ignoreList[type].Add(propertyName);
            }
        }

        protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
        {
            JsonProperty property = base.CreateProperty(member, memberSerialization);

            // Matches on the declaring type, so registering a derived type does not affect the
            // properties it inherits.
            if (ShouldNull(property.DeclaringType, property.PropertyName))
            {
                property.ValueProvider = new NullValueProvider(member as PropertyInfo);
            }

            return property;
        }

        private bool ShouldNull(Type type, string propertyName)
        {
            if (!_ignoreList.ContainsKey(type))
            {
                return false;
            }

            return _ignoreList[type].Contains(propertyName);
        }
    }
}
