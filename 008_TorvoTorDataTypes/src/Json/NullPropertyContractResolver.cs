/*
 * A Json.NET contract resolver that makes chosen properties of chosen types always write null and
 * always be set to null when read, whatever the JSON holds. NullProperty records JSON property
 * names per type. CreateProperty runs as the base resolver builds each property and gives matching
 * ones a NullValueProvider. The base resolver caches each type's contract, so registrations should
 * be made before a type is first serialized.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace TorvoTor.DataTypes.Json {
    public class NullPropertyContractResolver : DefaultContractResolver{
        private readonly Dictionary<Type, HashSet<string>> _nullifiedForType;
        public NullPropertyContractResolver() {
            _nullifiedForType = new Dictionary<Type, HashSet<string>>();
        }
        /// <summary>
        /// Repeated names for a type are absorbed by the set; calls for the same type accumulate.
        /// </summary>
        public void NullProperty(Type type, params string[] jsonPropertyNames) {
            if (!_nullifiedForType.ContainsKey(type)) {
                _nullifiedForType[type] = new HashSet<string>();
            }
            foreach (var pName in jsonPropertyNames) {
                _nullifiedForType[type].Add(pName);
            }
        }
        protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization) {
            var prop = base.CreateProperty(member, memberSerialization);
            // Matching uses the declaring type and the JSON name produced by base naming, so an
            // inherited property must be registered under the type that declares it.
            if (PropertyShouldBeNulled(prop.DeclaringType, prop.PropertyName)) {
                // The provider takes over both reading and writing of the member, so the real
                // value is never consulted.
                prop.ValueProvider = new NullValueProvider(member as PropertyInfo);
            }
            return prop;
        }
        private bool PropertyShouldBeNulled(Type type, string propertyName) {
            if (!_nullifiedForType.ContainsKey(type)) {
                return false;
            }
            return _nullifiedForType[type].Contains(propertyName);
        }
    }
    public class NullValueProvider : IValueProvider {
        private readonly PropertyInfo _targetProperty;
        public NullValueProvider(PropertyInfo targetProperty) {
            _targetProperty = targetProperty;
        }
        public void SetValue(object target, object value) {
            // The incoming JSON value is discarded and null is stored instead.
            _targetProperty.SetValue(target, null);
        }
        public object GetValue(object target) {
            return null;
        }
    }
}
