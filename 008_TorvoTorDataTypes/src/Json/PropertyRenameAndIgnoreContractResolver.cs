/*
 * A Json.NET contract resolver that hides or renames chosen properties per type. IgnoreProperty
 * and RenameProperty fill two lookup tables keyed by type. CreateProperty consults both tables as
 * the base resolver builds each property. Both lookups use the declaring type and the JSON name
 * from base naming, and contracts are cached, so registration should precede a type's first use.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace TorvoTor.DataTypes.Json {
    public class PropertyRenameAndIgnoreContractResolver : DefaultContractResolver{
        private readonly Dictionary<Type, HashSet<string>> _ignoredForType;
        private readonly Dictionary<Type, Dictionary<string,string>> _renamedForType;
        public PropertyRenameAndIgnoreContractResolver() {
            _ignoredForType = new Dictionary<Type, HashSet<string>>();
            _renamedForType = new Dictionary<Type, Dictionary<string,string>>();
        }
        public void IgnoreProperty(Type type, params string[] jsonPropertyNames) {
            if (!_ignoredForType.ContainsKey(type)) {
                _ignoredForType[type] = new HashSet<string>();
            }
            foreach (var pName in jsonPropertyNames) {
                _ignoredForType[type].Add(pName);
            }
        }
        public void RenameProperty(Type type, string propertyName, string newJsonPropertyName) {
            if (!_renamedForType.ContainsKey(type)) {
                _renamedForType[type] = new Dictionary<string, string>();
            }
            // A second rename for the same type and name overwrites the first.
            _renamedForType[type][propertyName] = newJsonPropertyName;
        }
        protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization) {
            var prop = base.CreateProperty(member, memberSerialization);
            // Ignoring is checked against the name before any rename, so ignore keys must be the
            // original JSON names.
            if (PropertyShouldBeIgnored(prop.DeclaringType, prop.PropertyName)) {
                prop.ShouldSerialize = _ => false;
                prop.Ignored = true;
            }
            // A property that is both ignored and renamed stays ignored but carries the new name.
            if (PropertyShouldBeRenamed(prop.DeclaringType, prop.PropertyName, out var name)) {
                prop.PropertyName = name;
            }
            return prop;
        }
        private bool PropertyShouldBeIgnored(Type type, string propertyName) {
            if (!_ignoredForType.ContainsKey(type)) {
                return false;
            }
            return _ignoredForType[type].Contains(propertyName);
        }
  
        private bool PropertyShouldBeRenamed(Type type, string propertyName, out string newJsonPropertyName) {
            // A miss in either table sets the out name to null and reports no rename.
            if (!_renamedForType.TryGetValue(type, out var renamed) || !renamed.TryGetValue(propertyName, out newJsonPropertyName)) {
                newJsonPropertyName = null;
                return false;
            }
            return true;
        }
    }
}
