/*
 * Describes a report type as an immutable LanguageExt record. Only Id lacks NonStructural, so
 * equality, ordering and hashing compare Id alone: two instances with the same Id but different
 * names are equal. The private constructor lets binary serialization rebuild the record through
 * the base class.
 */
using System;
using System.Runtime.Serialization;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.DataTypes.Reports
{
    [Serializable]
    public sealed class ReportType : LanguageExt.Record<ReportType>
    {
        [NonShow]
        public readonly int Id;

        [NonStructural]
        [NonShow]
        public readonly int Order;

        [NonStructural]
        public readonly string Name;

        [NonStructural]
        [NonShow]
        public readonly string DisplayName;

        [NonShow]
        [NonStructural]
        public readonly string Description;

        public ReportType(int id, int order, string name, string displayName, string description)
        {
            Id = id;
            Order = order;
            Name = name;
            DisplayName = displayName;
            Description = description;
        }

        // Serialisation constructor
        private ReportType(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Replaces the record's generated text with just Name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
