/*
 * Replaces a member's value with null in both directions: serialization reads null, and
 * deserialization stores null whatever value the JSON carried.
 */
namespace TorvoTor.DataTypes.Json
{
    using System.Reflection;

    using Newtonsoft.Json.Serialization;

    public class NullValueProvider : IValueProvider
    {
        private readonly PropertyInfo _targetProperty;

        public NullValueProvider(PropertyInfo targetProperty)
        {
            this._targetProperty = targetProperty;
        }

        public void SetValue(object target, object value)
        {
            this._targetProperty.SetValue(target, null);
        }

        public object GetValue(object target)
        {
            // The target instance is never read.
            return null;
        }
    }
}
