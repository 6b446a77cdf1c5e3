/*
 * Defines the report vocabulary: a non-negative integer report id, a name limited to 0–100
 * characters, and an immutable report record that combines id, order, name, display name and
 * description. Equality for ReportType rests only on Id, because every other field is marked
 * NonStructural. GetChecksumHash likewise hashes only the id, so two reports with the same id but
 * different names compare equal and hash alike. Instances change only by copying through With,
 * which the static lenses use as their setters.
 */
using TorvoTor.DataTypes.Json;
using TorvoTor.DataTypes.Optics.Interfaces;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities;
using LanguageExt;
using LanguageExt.ClassInstances;
using LanguageExt.ClassInstances.Pred;
using LanguageExt.TypeClasses;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using Const = LanguageExt.ClassInstances.Const;

namespace TorvoTor.PerfectIt.DataTypes.Reports
{
    /// <summary>
    /// The GreaterOrEq predicate on zero makes construction reject negative ids, so 0 is the
    /// smallest valid id and is the value used for Empty.
    /// </summary>
    [JsonConverter(typeof(JsonIntConverter<ReportId>))]
    public class ReportId : NumType<ReportId, TInt, int, GreaterOrEq<TInt, int, Const.I0>>
    {
        [JsonConstructor]
        public ReportId(int value) : base(value) { }
        public static readonly ReportId Empty = New(0);
        public static int GetChecksumHash(ReportId value)
        {
            return ChecksumHashHelper.Calculate((ChecksumHashHelper.HashCalculator<int>.Hash, value.Value));
        }
    }

    [JsonConverter(typeof(JsonStringConverter<ReportName>))]
    public class ReportName : NewType<ReportName, string, StrLen<Const.I0, Const.I100>>
    {
        /// <summary>
        /// A null string is turned into the empty string before the 0–100 length check runs, so
        /// passing null yields a name holding the same string as Empty instead of reaching the base
        /// with null.
        /// </summary>
        public ReportName(string value) : base(value ?? string.Empty) { }
        public static readonly ReportName Empty = New(string.Empty);
        public static int GetChecksumHash(ReportName value)
        {
            return ChecksumHashHelper.Calculate((ChecksumHashHelper.HashCalculator<string>.Hash, (string)value));
        }
    }

    [ChecksumHash]
    public class ReportType : Record<ReportType>
    {
        [NonShow]
        public readonly ReportId Id;
        [NonStructural, NonShow]
        public readonly int Order;
        [NonStructural]
        public readonly ReportName Name;
        [NonStructural, NonShow]
        public readonly ReportDisplayName DisplayName;
        [NonStructural, NonShow]
        public readonly ReportDescription Description;
        public ReportType(ReportId id, int order, ReportName name, ReportDisplayName displayName, ReportDescription description)
        {
            Id = id;
            Order = order;
            Name = name;
            DisplayName = displayName;
            Description = description;
        }
        /// <summary>
        /// Deserialization constructor: the Record base fills the fields from the
        /// SerializationInfo, so it needs no body of its own.
        /// </summary>
        private ReportType(SerializationInfo info, StreamingContext context) : base(info, context) { }
        /// <summary>
        /// Empty pairs the zero id with Order -1 and the Empty value of each other field; since
        /// equality uses only Id, it equals any report whose id is 0.
        /// </summary>
        public static readonly ReportType Empty = new ReportType(ReportId.Empty, -1, ReportName.Empty, ReportDisplayName.Empty, ReportDescription.Empty);
        /// <summary>
        /// Shows only the name's raw string, replacing the record's default text.
        /// </summary>
        public override string ToString()
        {
            return Name.Value;
        }
        public static ReportType New(ReportId id, int order, ReportName name, ReportDisplayName displayName, ReportDescription description)
        {
            return new ReportType(id, order, name, displayName, description);
        }
        /// <summary>
        /// Each argument left null keeps the current value, so a field can be replaced but never
        /// cleared to null; for example, r.With(Order: 3) copies r with only Order changed.
        /// </summary>
        public ReportType With(ReportId Id = null, int? Order = null, ReportName Name = null, ReportDisplayName DisplayName = null, ReportDescription Description = null)
        {
            return new ReportType(Id ?? this.Id, Order ?? this.Order, Name ?? this.Name, DisplayName ?? this.DisplayName, Description ?? this.Description);
        }
        /// <summary>
        /// Each lens reads its field directly and writes by taking the new value first, then the
        /// target, returning a With copy and leaving the target unchanged.
        /// </summary>
        public static Lens<ReportType, ReportId> id { get; } = Lens<ReportType, ReportId>.New(
            a => a.Id,
            a => g =>
            {
                return g.With(Id: a);
            });
        public static Lens<ReportType, int> order { get; } = Lens<ReportType, int>.New(
            a => a.Order,
            a => g =>
            {
                return g.With(Order: a);
            });
        public static Lens<ReportType, ReportName> name { get; } = Lens<ReportType, ReportName>.New(
            a => a.Name,
            a => g =>
            {
                return g.With(Name: a);
            });
        public static Lens<ReportType, ReportDisplayName> displayName { get; } = Lens<ReportType, ReportDisplayName>.New(
            a => a.DisplayName,
            a => g =>
            {
                return g.With(DisplayName: a);
            });
        public static Lens<ReportType, ReportDescription> description { get; } = Lens<ReportType, ReportDescription>.New(
            a => a.Description,
            a => g =>
            {
                return g.With(Description: a);
            });
        /// <summary>
        /// Only Id feeds the checksum, matching the structural equality on Id.
        /// </summary>
        public static int GetChecksumHash(ReportType value)
        {
            return ChecksumHashHelper.Calculate((ChecksumHashHelper.HashCalculator<ReportId>.Hash, value.Id));
        }
    }
}
