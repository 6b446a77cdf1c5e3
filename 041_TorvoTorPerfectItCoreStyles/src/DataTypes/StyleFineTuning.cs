/*
 * Stores one fine-tuning entry as immutable string data: key, value, comment, notes, a hidden flag
 * and a unique id. Equality comes from the LanguageExt Record base. Null and empty comments or
 * notes are both stored as an empty string, so entries differing only in that way compare equal.
 * An integer id is converted to its string form.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes
{
    public class StyleFineTuning : LanguageExt.Record<StyleFineTuning>
    {
        public readonly string UniqueId;
        public readonly string Key;
        public readonly string Value;
        public readonly string Comment;
        public readonly string Notes;
        public readonly bool Hidden;

        [JsonConstructor]
        public StyleFineTuning(string key, string value, string comment, string notes, bool hidden, string uniqueId)
        {
            UniqueId = uniqueId;
            Key = key;
            Value = value;
            // Example: a null comment and "" both end up as string.Empty.
            Comment = string.IsNullOrEmpty(comment) ? string.Empty : comment;
            Notes = string.IsNullOrEmpty(notes) ? string.Empty : notes;
            Hidden = hidden;
        }

        /// <summary>
        /// Example: passing 7 stores UniqueId as "7" through the string constructor.
        /// </summary>
        public StyleFineTuning(string key, string value, string comment, string notes, bool hidden, int uniqueId) : this(key, value, comment, notes, hidden, uniqueId.ToString())
        {
        }

        StyleFineTuning(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
