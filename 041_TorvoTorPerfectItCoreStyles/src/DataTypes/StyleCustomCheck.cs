/*
 * Describes a custom check a style defines: its Guid, name, description, the parent CheckId,
 * notes, a hidden flag and a string identifier, with field-based equality from LanguageExt's
 * Record.
 */
using System;
using System.Runtime.Serialization;
using LanguageExt;
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Checks;
using Newtonsoft.Json;
using JsonIgnoreAttribute = Newtonsoft.Json.JsonIgnoreAttribute;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes
{
    public class StyleCustomCheck : Record<StyleCustomCheck>
    {

        public readonly string UniqueId;
        public readonly Guid CheckId;

        public readonly string Name;

        public readonly string Description;

        public readonly CheckId ParentCheck;

        public readonly string Notes;

        public readonly bool Hidden;

        [JsonConstructor]
        public StyleCustomCheck(Guid checkId, string name, string description, CheckId parentCheck, string notes, bool hidden, string uniqueId)
        {
            this.UniqueId = uniqueId;
            this.CheckId = checkId;
            this.Name = name;
            this.Description = description;
            this.ParentCheck = parentCheck;
            // Only notes are normalised, with null becoming empty; name and description keep null
            // if given, so they don't match empty strings in equality.
            this.Notes = string.IsNullOrEmpty(notes) ? string.Empty : notes;
            this.Hidden = hidden;
        }

        // Convenience constructor taking the unique id as an integer
        public StyleCustomCheck(Guid checkId, string name, string description, CheckId parentCheck, string notes, bool hidden, int uniqueId)
            : this(checkId, name, description, parentCheck, notes, hidden, uniqueId.ToString())
        {
        }

        /// <summary>
        /// Rebuilds the fields through Record's serialization support.
        /// </summary>
        private StyleCustomCheck(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

    }
}
