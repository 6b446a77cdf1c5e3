using System;
using System.Runtime.Serialization;
using LanguageExt;
using TorvoTor.PerfectIt.DataTypes.Checks;

namespace TorvoTor.PerfectIt.Core.DataTypes.Checks
{
    /// <summary>
    ///     Defines a type of option which affects a <see cref="CheckType" />'s behavior.
    /// </summary>
    [Serializable]
    public class CheckOptionType : Record<CheckOptionType>
    {
        /// <summary>
        /// Creates a new <see cref="CheckOptionType" />.
        /// </summary>
        /// <param name="key">The option's key.</param>
        /// <param name="value">The option's value.</param>
        /// <param name="preferences">A <see cref="Lst{CheckPreferenceType}">list</see> of <see cref="CheckPreferenceType">preferences</see>.</param>
        [Newtonsoft.Json.JsonConstructor]
        public CheckOptionType(CheckOptionTypeKey key, string value, Lst<CheckPreferenceType> preferences)
        {
            // Json.NET uses this constructor, matching JSON properties to key, value and
            // preferences by parameter name.
            Key = key;
            // Equality and hash code from Record ignore Value and Preferences (NonStructural), so
            // options with the same Key are equal whatever their defaults. ToString omits Key and
            // Preferences (NonShow).
            Value = value;
            Preferences = preferences;
        }

        /// <summary>
        /// This is the binary deserialization path for [Serializable]; the Record base constructor
        /// fills the readonly fields.
        /// </summary>
        private CheckOptionType(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        ///     The option's key.
        /// </summary>
        [NonShow]
        public readonly CheckOptionTypeKey Key;

        /// <summary>
        ///     The option's default value.
        /// </summary>
        [NonStructural]
        public readonly string Value;

        /// <summary>
        ///     A <see cref="Lst{CheckPreferenceType}">list</see> of <see cref="CheckPreferenceType">preferences</see> that can be
        ///     controlled by the option.
        /// </summary>
        [NonShow]
        [NonStructural]
        public readonly Lst<CheckPreferenceType> Preferences;
    }
}
