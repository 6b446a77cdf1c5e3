/*
 * Describes a style's custom option: a key paired with a CheckPreferenceTypeKey value, plus
 * comment, notes, a hidden flag and a string identifier, compared field by field through
 * LanguageExt's Record.
 */
using System.Runtime.Serialization;
using LanguageExt;
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Checks;
using Newtonsoft.Json;
using TorvoTor.PerfectIt.Core.Helpers.Json;
using JsonIgnoreAttribute = Newtonsoft.Json.JsonIgnoreAttribute;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes
{
    public class StyleCustomOption : Record<StyleCustomOption>
    {
        public readonly string UniqueId;

        public readonly string Key;

        public readonly CheckPreferenceTypeKey Value;

        public readonly string Comment;

        public readonly string Notes;

        public readonly bool Hidden;


        [JsonConstructor]
        public StyleCustomOption(string key, CheckPreferenceTypeKey value, string comment, string notes, bool hidden, string uniqueId)
        {
            this.UniqueId = uniqueId;
            this.Key = key;
            this.Value = value;
            // Comment and notes turn null or empty into string.Empty, so JSON lacking them yields
            // the same record as one with empty text; key and value are kept as given.
            this.Comment = string.IsNullOrEmpty(comment) ? string.Empty : comment;
            this.Notes = string.IsNullOrEmpty(notes) ? string.Empty : notes;
            this.Hidden = hidden;
        }

        // Convenience constructor taking the unique id as an integer
        public StyleCustomOption(string key, CheckPreferenceTypeKey value, string comment, string notes, bool hidden, int uniqueId)
            : this(key, value, comment, notes, hidden, uniqueId.ToString()) { }

        /// <summary>
        /// Lets Record restore the fields during deserialization.
        /// </summary>
        private StyleCustomOption(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
