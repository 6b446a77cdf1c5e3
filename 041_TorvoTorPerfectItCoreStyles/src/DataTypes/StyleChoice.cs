/*
 * Describes one find-and-replace choice in a style: search and replace term lists,
 * case-sensitivity flags, an ignore flag, comment, notes, a hidden flag and a string identifier.
 * As a LanguageExt Record it gets equality and hashing from its fields, and its readonly fields
 * fix it once built.
 */
using System.Runtime.Serialization;
using LanguageExt;
using Newtonsoft.Json;
using TorvoTor.PerfectIt.Core.Helpers.Json;
using JsonIgnoreAttribute = Newtonsoft.Json.JsonIgnoreAttribute;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes
{
    public class StyleChoice : Record<StyleChoice>
    {

        public readonly string UniqueId;

        public readonly Lst<string> SearchTerms;

        public readonly Lst<string> ReplaceTerms;

        public readonly bool CaseSensitiveFind;

        public readonly bool CaseSensitiveReplace;

        public readonly bool Ignore;

        public readonly string Comment;

        public readonly string Notes;

        public readonly bool Hidden;

        [JsonConstructor]
        public StyleChoice(Lst<string> searchTerms, Lst<string> replaceTerms, string comment,
            bool caseSensitiveFind, bool caseSensitiveReplace, bool ignore, string notes, bool hidden, string uniqueId)
        {
            this.UniqueId = uniqueId;
            this.SearchTerms = searchTerms;
            this.ReplaceTerms = replaceTerms;
            this.CaseSensitiveFind = caseSensitiveFind;
            this.CaseSensitiveReplace = caseSensitiveReplace;
            this.Ignore = ignore;
            // Null and empty comments and notes both become empty strings, so records differing
            // only in that way compare equal; UniqueId and the term lists are stored as given.
            this.Comment = string.IsNullOrEmpty(comment) ? string.Empty : comment;
            this.Notes = string.IsNullOrEmpty(notes) ? string.Empty : notes;
            this.Hidden = hidden;
        }

        // Convenience constructor taking the unique id as an integer
        public StyleChoice(Lst<string> searchTerms, Lst<string> replaceTerms, string comment,
            bool caseSensitiveFind, bool caseSensitiveReplace, bool ignore, string notes, bool hidden, int uniqueId)
            : this(searchTerms, replaceTerms, comment, caseSensitiveFind, caseSensitiveReplace, ignore, notes, hidden, uniqueId.ToString()) { }

        /// <summary>
        /// Used by Record's serialization support to rebuild the fields.
        /// </summary>
        private StyleChoice(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
