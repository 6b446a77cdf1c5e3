/*
 * Stores one style option as an immutable record: a CheckOptionTypeKey key paired with a
 * CheckPreferenceTypeKey value, plus comment, notes, a hidden flag and a unique id. Equality comes
 * from the LanguageExt Record base. The constructors replace a null or empty comment or notes with
 * string.Empty, so the two cases compare equal. The integer-id overload converts the id to a
 * string and forwards to the main constructor, which Newtonsoft uses when deserializing.
 */
using System.Runtime.Serialization;
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Checks;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes
{
    public class StyleOption : LanguageExt.Record<StyleOption>
    {
        public readonly string UniqueId;
        public readonly CheckOptionTypeKey Key;
        public readonly CheckPreferenceTypeKey Value;
        public readonly string Comment;
        public readonly string Notes;
        public readonly bool Hidden;

        [JsonConstructor]
        public StyleOption(CheckOptionTypeKey key, CheckPreferenceTypeKey value, string comment, string notes, bool hidden, string uniqueId)

        {
            UniqueId = uniqueId;
            Key = key;
            Value = value;
            // Normalizing here keeps Comment and Notes non-null for callers and for record
            // equality.
            Comment = string.IsNullOrEmpty(comment) ? string.Empty : comment;
            Notes = string.IsNullOrEmpty(notes) ? string.Empty : notes;
            Hidden = hidden;
        }

        /// <summary>
        /// Example: uniqueId 3 is stored as "3".
        /// </summary>
        public StyleOption(CheckOptionTypeKey key, CheckPreferenceTypeKey value, string comment, string notes, bool hidden, int uniqueId) : this(key, value, comment, notes, hidden, uniqueId.ToString())
        {
        }

        StyleOption(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
