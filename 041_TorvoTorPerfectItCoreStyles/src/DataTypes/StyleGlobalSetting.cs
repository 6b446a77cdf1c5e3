/*
 * Stores one global setting for a style: a CheckOptionTypeKey key, a string value, comment, notes,
 * a hidden flag and a unique id. Equality comes from the LanguageExt Record base. The constructors
 * replace a null or empty comment or notes with string.Empty, so the two cases compare equal. The
 * integer-id overload converts the id to a string and forwards to the main constructor, which
 * Newtonsoft also uses when deserializing.
 */
using System.Runtime.Serialization;
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Checks;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes
{
    public class StyleGlobalSetting : LanguageExt.Record<StyleGlobalSetting>
    {
        public readonly string UniqueId;
        public readonly CheckOptionTypeKey Key;
        public readonly string Value;
        public readonly string Comment;
        public readonly string Notes;
        public readonly bool Hidden;

        [JsonConstructor]
        public StyleGlobalSetting(CheckOptionTypeKey key, string value, string comment, string notes, bool hidden, string uniqueId)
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
        /// Example: uniqueId 12 becomes "12" before the main constructor runs.
        /// </summary>
        public StyleGlobalSetting(CheckOptionTypeKey key, string value, string comment, string notes, bool hidden, int uniqueId) : this(key, value, comment, notes, hidden, uniqueId.ToString())
        {
        }

        StyleGlobalSetting(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
