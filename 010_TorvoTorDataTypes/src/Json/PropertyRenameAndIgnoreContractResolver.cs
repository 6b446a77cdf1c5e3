/*
 * Lets callers hide or rename JSON properties per type without attributes on the types themselves.
 * IgnoreProperty and RenameProperty fill two lookup tables keyed by declaring type, and
 * CreateProperty checks both for each member the default resolver builds. Both lookups use the
 * name the default resolver produced, so an ignored property is matched before any rename applies.
 */
namespace TorvoTor.DataTypes.Json
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Serialization;

    public class PropertyRenameAndIgnoreContractResolver : DefaultContractResolver
    {
        private readonly Dictionary<Type, HashSet<string>> _ignoreList;

        private readonly Dictionary<Type, Dictionary<string, string>> _renameList;

        public PropertyRenameAndIgnoreContractResolver()
        {
            this._ignoreList = new Dictionary<Type, HashSet<string>>();
            this._renameList = new Dictionary<Type, Dictionary<string, string>>();
        }

        /// <summary>
        /// Duplicate names collapse into one entry in the set.
        /// </summary>
        public void IgnoreProperty(Type type, params string[] jsonPropertyNames)
        {
            if (!this._ignoreList.ContainsKey(type))
            {
                this._ignoreList[type] = new HashSet<string>();
            }

            foreach (var prop in jsonPropertyNames)
            {
                this._ignoreList[type].Add(prop);
            }
        }

        public void RenameProperty(Type type, string propertyName, string newJsonPropertyName)
        {
            if (!this._renameList.ContainsKey(type))
            {
                this._renameList[type] = new Dictionary<string, string>();
            }

            // A repeated call for the same property replaces the earlier new name instead of
            // adding another.
            this._renameList[type][propertyName] = newJsonPropertyName;
        }

        protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
        {
            var property = base.CreateProperty(member, memberSerialization);

            if (this.ShouldIgnore(property.DeclaringType, property.PropertyName))
            {
                // ShouldSerialize returning false and Ignored are both set, so the member is
                // neither written nor read.
                property.ShouldSerialize = instance =>
                    {
                        return false;
                    };
                property.Ignored = true;
            }

            string newJsonPropertyName;
            // Keys use the original name: with RenameProperty(T, "a", "b"), the output key becomes
            // b, yet IgnoreProperty(T, "a") still targets it.
            if (this.ShouldRename(property.DeclaringType, property.PropertyName, out newJsonPropertyName))
            {
                property.PropertyName = newJsonPropertyName;
            }

            return property;
        }

        private bool ShouldIgnore(Type type, string propertyName)
        {
            if (!this._ignoreList.ContainsKey(type))
            {
                return false;
            }

            return this._ignoreList[type].Contains(propertyName);
        }

        private bool ShouldRename(Type type, string propertyName, out string newJsonPropertyName)
        {
            Dictionary<string, string> renames;
            // A missing entry in either table yields false with a null out value.
            if (!this._renameList.TryGetValue(type, out renames) || !renames.TryGetValue(propertyName, out newJsonPropertyName))
            {
                newJsonPropertyName = null;
                return false;
            }
            return true;
        }
    }
}
