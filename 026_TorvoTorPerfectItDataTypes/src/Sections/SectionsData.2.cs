/*
 * Stores an immutable value made of two TextPosition values and eleven keyed maps. Ten of the maps
 * map a key to a TextBounds, and one maps ParagraphKey to a bool. Instances come from the
 * constructor, New or Empty, and are changed only by copying through With or the lenses, which
 * route every change back through the constructor. Equality, ordering, hashing, text output,
 * binary serialization and the checksum each cover the same thirteen fields in declaration order.
 * Adding a field therefore means updating every one of these members, or instances that differ
 * only in the new field will compare, hash and serialize alike.
 */
using System;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using LanguageExt;
using LanguageExt.ClassInstances;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.Json;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Sections
{
    /// <summary>
    /// The class supports binary serialization and also implements ISerializable, so the formatter
    /// uses GetObjectData and the private serialization constructor instead of reading the fields
    /// by reflection. It also carries the ChecksumHash attribute next to its own static
    /// GetChecksumHash method.
    /// </summary>
    [System.SerializableAttribute()]
    [TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities.ChecksumHash]
    public sealed class SectionsData: System.IEquatable<SectionsData>, System.IComparable<SectionsData>, System.IComparable, System.Runtime.Serialization.ISerializable
    {
        public readonly TextPosition StartPoint;
        public readonly TextPosition EndPoint;
        /// <summary>
        /// Each range map has a JsonConverter typed by its own key, so Json.NET uses that converter
        /// for the field instead of its default handling. If a key type changes, the converter's
        /// type argument must change with it.
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(JsonMapTextBoundsConverter<QuoteKey>))]
        public readonly Map<QuoteKey, TextBounds> QuoteRanges;
        [Newtonsoft.Json.JsonConverter(typeof(JsonMapTextBoundsConverter<BookmarkKey>))]
        public readonly Map<BookmarkKey, TextBounds> BookmarkRanges;
        [Newtonsoft.Json.JsonConverter(typeof(JsonMapTextBoundsConverter<ParagraphKey>))]
        public readonly Map<ParagraphKey, TextBounds> ParagraphRanges;
        [Newtonsoft.Json.JsonConverter(typeof(JsonMapTextBoundsConverter<HeaderKey>))]
        public readonly Map<HeaderKey, TextBounds> HeaderRanges;
        [Newtonsoft.Json.JsonConverter(typeof(JsonMapTextBoundsConverter<AbstractKey>))]
        public readonly Map<AbstractKey, TextBounds> AbstractRanges;
        [Newtonsoft.Json.JsonConverter(typeof(JsonMapTextBoundsConverter<TableKey>))]
        public readonly Map<TableKey, TextBounds> TableRanges;
        [Newtonsoft.Json.JsonConverter(typeof(JsonMapTextBoundsConverter<FigureTitleKey>))]
        public readonly Map<FigureTitleKey, TextBounds> FigureTitleRanges;
        [Newtonsoft.Json.JsonConverter(typeof(JsonMapTextBoundsConverter<ReferenceKey>))]
        public readonly Map<ReferenceKey, TextBounds> ReferenceRanges;
        [Newtonsoft.Json.JsonConverter(typeof(JsonMapTextBoundsConverter<FieldKey>))]
        public readonly Map<FieldKey, TextBounds> FieldsNotToCheck;
        [Newtonsoft.Json.JsonConverter(typeof(JsonMapTextBoundsConverter<SectionKey>))]
        public readonly Map<SectionKey, TextBounds> SectionsNotToCheck;

        /// <summary>
        /// This is the only bool-valued map, so it uses the boolean converter variant instead of
        /// the TextBounds one, matching its value type.
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(JsonMapBooleanConverter<ParagraphKey>))]
        public readonly Map<ParagraphKey, bool> ParasToRemoveForRefs;

        /// <summary>
        /// Stores every argument as given, with no null checks and no check that StartPoint comes
        /// before EndPoint. New, Empty, With and the lenses all end up here, while deserialization
        /// uses the private constructor instead.
        /// </summary>
        public SectionsData(TextPosition StartPoint,
                            TextPosition EndPoint,
                            Map<QuoteKey, TextBounds> QuoteRanges,
                            Map<BookmarkKey, TextBounds> BookmarkRanges,
                            Map<ParagraphKey, TextBounds> ParagraphRanges,
                            Map<HeaderKey, TextBounds> HeaderRanges,
                            Map<AbstractKey, TextBounds> AbstractRanges,
                            Map<TableKey, TextBounds> TableRanges,
                            Map<FigureTitleKey, TextBounds> FigureTitleRanges,
                            Map<ReferenceKey, TextBounds> ReferenceRanges,
                            Map<FieldKey, TextBounds> FieldsNotToCheck,
                            Map<SectionKey, TextBounds> SectionsNotToCheck,
                            Map<ParagraphKey, bool> ParasToRemoveForRefs)
        {
            // Readonly fields can only be assigned in a constructor, so this constructor and the
            // serialization constructor are the only places that set them.
            this.StartPoint = StartPoint;
            this.EndPoint = EndPoint;
            this.QuoteRanges = QuoteRanges;
            this.BookmarkRanges = BookmarkRanges;
            this.ParagraphRanges = ParagraphRanges;
            this.HeaderRanges = HeaderRanges;
            this.AbstractRanges = AbstractRanges;
            this.TableRanges = TableRanges;
            this.FigureTitleRanges = FigureTitleRanges;
            this.ReferenceRanges = ReferenceRanges;
            this.FieldsNotToCheck = FieldsNotToCheck;
            this.SectionsNotToCheck = SectionsNotToCheck;
            this.ParasToRemoveForRefs = ParasToRemoveForRefs;
        }

        /// <summary>
        /// This single shared instance has both positions made by TextPosition.New(0) and every map
        /// empty. It can be shared because the fields are readonly and every change produces a new
        /// instance through With.
        /// </summary>
        public static readonly SectionsData Empty = new SectionsData(TextPosition.New(0), TextPosition.New(0), Map<QuoteKey, TextBounds>.Empty, Map<BookmarkKey, TextBounds>.Empty, Map<ParagraphKey, TextBounds>.Empty, Map<HeaderKey, TextBounds>.Empty, Map<AbstractKey, TextBounds>.Empty, Map<TableKey, TextBounds>.Empty, Map<FigureTitleKey, TextBounds>.Empty, Map<ReferenceKey, TextBounds>.Empty, Map<FieldKey, TextBounds>.Empty, Map<SectionKey, TextBounds>.Empty, Map<ParagraphKey, bool>.Empty);
        /// <summary>
        /// Forwards its arguments unchanged to the constructor, giving a method form of
        /// construction that can be used as a delegate.
        /// </summary>
        public static SectionsData New(TextPosition StartPoint,
                                       TextPosition EndPoint,
                                       Map<QuoteKey, TextBounds> QuoteRanges,
                                       Map<BookmarkKey, TextBounds> BookmarkRanges,
                                       Map<ParagraphKey, TextBounds> ParagraphRanges,
                                       Map<HeaderKey, TextBounds> HeaderRanges,
                                       Map<AbstractKey, TextBounds> AbstractRanges,
                                       Map<TableKey, TextBounds> TableRanges,
                                       Map<FigureTitleKey, TextBounds> FigureTitleRanges,
                                       Map<ReferenceKey, TextBounds> ReferenceRanges,
                                       Map<FieldKey, TextBounds> FieldsNotToCheck,
                                       Map<SectionKey, TextBounds> SectionsNotToCheck,
                                       Map<ParagraphKey, bool> ParasToRemoveForRefs) =>
            new SectionsData(StartPoint, EndPoint, QuoteRanges, BookmarkRanges, ParagraphRanges, HeaderRanges, AbstractRanges, TableRanges, FigureTitleRanges, ReferenceRanges, FieldsNotToCheck, SectionsNotToCheck, ParasToRemoveForRefs);

        /// <summary>
        /// The out parameters follow the constructor's order, so positional deconstruction such as
        /// var (start, end, quotes, ...) = data puts each field in the same slot that New takes for
        /// it.
        /// </summary>
        public void Deconstruct(out TextPosition StartPoint,
                                out TextPosition EndPoint,
                                out Map<QuoteKey, TextBounds> QuoteRanges,
                                out Map<BookmarkKey, TextBounds> BookmarkRanges,
                                out Map<ParagraphKey, TextBounds> ParagraphRanges,
                                out Map<HeaderKey, TextBounds> HeaderRanges,
                                out Map<AbstractKey, TextBounds> AbstractRanges,
                                out Map<TableKey, TextBounds> TableRanges,
                                out Map<FigureTitleKey, TextBounds> FigureTitleRanges,
                                out Map<ReferenceKey, TextBounds> ReferenceRanges,
                                out Map<FieldKey, TextBounds> FieldsNotToCheck,
                                out Map<SectionKey, TextBounds> SectionsNotToCheck,
                                out Map<ParagraphKey, bool> ParasToRemoveForRefs)
        {
            StartPoint = this.StartPoint;
            EndPoint = this.EndPoint;
            QuoteRanges = this.QuoteRanges;
            BookmarkRanges = this.BookmarkRanges;
            ParagraphRanges = this.ParagraphRanges;
            HeaderRanges = this.HeaderRanges;
            AbstractRanges = this.AbstractRanges;
            TableRanges = this.TableRanges;
            FigureTitleRanges = this.FigureTitleRanges;
            ReferenceRanges = this.ReferenceRanges;
            FieldsNotToCheck = this.FieldsNotToCheck;
            SectionsNotToCheck = this.SectionsNotToCheck;
            ParasToRemoveForRefs = this.ParasToRemoveForRefs;
        }

        #region Serialization/Deserialization
        /// <summary>
        /// The runtime formatter calls this during deserialization. Each key string must match the
        /// one GetObjectData writes, because SerializationInfo.GetValue throws when it finds no
        /// entry with the requested name.
        /// </summary>
        private SectionsData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            StartPoint = (TextPosition)info.GetValue("StartPoint", typeof(TextPosition));
            EndPoint = (TextPosition)info.GetValue("EndPoint", typeof(TextPosition));
            QuoteRanges = (Map<QuoteKey, TextBounds>)info.GetValue("QuoteRanges", typeof(Map<QuoteKey, TextBounds>));
            // The key is "BookmarksRanges", which is spelled differently from the field name
            // BookmarkRanges. It matches the key written in GetObjectData, and both places must
            // keep this exact spelling for stored data to round-trip.
            BookmarkRanges = (Map<BookmarkKey, TextBounds>)info.GetValue("BookmarksRanges", typeof(Map<BookmarkKey, TextBounds>));
            ParagraphRanges = (Map<ParagraphKey, TextBounds>)info.GetValue("ParagraphRanges", typeof(Map<ParagraphKey, TextBounds>));
            HeaderRanges = (Map<HeaderKey, TextBounds>)info.GetValue("HeaderRanges", typeof(Map<HeaderKey, TextBounds>));
            AbstractRanges = (Map<AbstractKey, TextBounds>)info.GetValue("AbstractRanges", typeof(Map<AbstractKey, TextBounds>));
            TableRanges = (Map<TableKey, TextBounds>)info.GetValue("TableRanges", typeof(Map<TableKey, TextBounds>));
            FigureTitleRanges = (Map<FigureTitleKey, TextBounds>)info.GetValue("FigureTitleRanges", typeof(Map<FigureTitleKey, TextBounds>));
            ReferenceRanges = (Map<ReferenceKey, TextBounds>)info.GetValue("ReferenceRanges", typeof(Map<ReferenceKey, TextBounds>));
            FieldsNotToCheck = (Map<FieldKey, TextBounds>)info.GetValue("FieldsNotToCheck", typeof(Map<FieldKey, TextBounds>));
            SectionsNotToCheck = (Map<SectionKey, TextBounds>)info.GetValue("SectionsNotToCheck", typeof(Map<SectionKey, TextBounds>));
            ParasToRemoveForRefs = (Map<ParagraphKey, bool>) info.GetValue("ParasToRemoveForRefs", typeof(Map<ParagraphKey, bool>));
        }

        /// <summary>
        /// Writes all thirteen fields under fixed string keys. The serialization constructor reads
        /// them back by key name, not by position, so the order of these calls does not matter but
        /// the names do.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue("StartPoint", StartPoint);
            info.AddValue("EndPoint", EndPoint);
            info.AddValue("QuoteRanges", QuoteRanges);
            // Written under "BookmarksRanges" to match the key the serialization constructor
            // reads.
            info.AddValue("BookmarksRanges", BookmarkRanges);
            info.AddValue("ParagraphRanges", ParagraphRanges);
            info.AddValue("HeaderRanges", HeaderRanges);
            info.AddValue("AbstractRanges", AbstractRanges);
            info.AddValue("TableRanges", TableRanges);
            info.AddValue("FigureTitleRanges", FigureTitleRanges);
            info.AddValue("ReferenceRanges", ReferenceRanges);
            info.AddValue("FieldsNotToCheck", FieldsNotToCheck);
            info.AddValue("SectionsNotToCheck", SectionsNotToCheck);
            info.AddValue("ParasToRemoveForRefs", ParasToRemoveForRefs);
        }
        #endregion

        // Operators
        #region Operators
        public static bool operator ==(SectionsData x, SectionsData y) =>
            Equals(x, y);

        /// <summary>
        /// == goes through the static object.Equals. That returns true for two nulls or the same
        /// reference, false when only one side is null, and otherwise calls the Equals override
        /// below. != simply negates that result.
        /// </summary>
        public static bool operator !=(SectionsData x, SectionsData y) =>
            !(x == y);

        /// <summary>
        /// The ordering operators treat null as smaller than any instance. Here a null x gives
        /// false. For a non-null x with a null y, CompareTo returns 1, so x &gt; null is true. The
        /// ReferenceEquals test makes x &gt; x false without comparing any fields.
        /// </summary>
        public static bool operator >(SectionsData x, SectionsData y) =>
            !ReferenceEquals(x, y) && x is object && x.CompareTo(y) > 0;

        /// <summary>
        /// A null x with a non-null y is true. x.CompareTo is reached only when x is non-null: two
        /// nulls are caught by ReferenceEquals, and a null x with a non-null y has already returned
        /// true.
        /// </summary>
        public static bool operator <(SectionsData x, SectionsData y) =>
            !ReferenceEquals(x, y) && (x is null && y is object || x.CompareTo(y) < 0);

        /// <summary>
        /// True for the same reference or for two nulls. A null x with a non-null y gives false. A
        /// non-null x with a null y gives true, because CompareTo returns 1 for null.
        /// </summary>
        public static bool operator >=(SectionsData x, SectionsData y) =>
            ReferenceEquals(x, y) || x is object && x.CompareTo(y) >= 0;

        /// <summary>
        /// Mirrors &gt;=: a null x is true against anything, since two nulls match ReferenceEquals
        /// and a non-null y passes the second test. So x.CompareTo is called only when x is
        /// non-null.
        /// </summary>
        public static bool operator <=(SectionsData x, SectionsData y) =>
            ReferenceEquals(x, y) || x is null && y is object || x.CompareTo(y) <= 0;

        #endregion

        // Equals
        #region Equality
        public bool Equals(SectionsData other)
        {
            // Null is never equal to an instance. After that, fields are compared in declaration
            // order with each type's default equality, returning false at the first mismatch. This
            // means the two positions are checked before any map.
            if (isnull(other)) return false;
            if (!default(EqDefault<TextPosition>).Equals(StartPoint, other.StartPoint)) return false;
            if (!default(EqDefault<TextPosition>).Equals(EndPoint, other.EndPoint)) return false;
            if (!default(EqDefault<Map<QuoteKey, TextBounds>>).Equals(QuoteRanges, other.QuoteRanges)) return false;
            if (!default(EqDefault<Map<BookmarkKey, TextBounds>>).Equals(BookmarkRanges, other.BookmarkRanges)) return false;
            if (!default(EqDefault<Map<ParagraphKey, TextBounds>>).Equals(ParagraphRanges, other.ParagraphRanges)) return false;
            if (!default(EqDefault<Map<HeaderKey, TextBounds>>).Equals(HeaderRanges, other.HeaderRanges)) return false;
            if (!default(EqDefault<Map<AbstractKey, TextBounds>>).Equals(AbstractRanges, other.AbstractRanges)) return false;
            if (!default(EqDefault<Map<TableKey, TextBounds>>).Equals(TableRanges, other.TableRanges)) return false;
            if (!default(EqDefault<Map<FigureTitleKey, TextBounds>>).Equals(FigureTitleRanges, other.FigureTitleRanges)) return false;
            if (!default(EqDefault<Map<ReferenceKey, TextBounds>>).Equals(ReferenceRanges, other.ReferenceRanges)) return false;
            if (!default(EqDefault<Map<FieldKey, TextBounds>>).Equals(FieldsNotToCheck, other.FieldsNotToCheck)) return false;
            if (!default(EqDefault<Map<SectionKey, TextBounds>>).Equals(SectionsNotToCheck, other.SectionsNotToCheck)) return false;
            if (!default(EqDefault<Map<ParagraphKey, bool>>).Equals(ParasToRemoveForRefs, other.ParasToRemoveForRefs)) return false;
            return true;
        }

        /// <summary>
        /// Any object that is not a SectionsData, including null, is unequal. Otherwise the call is
        /// handed to the typed Equals above.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is SectionsData value && Equals(value);
        #endregion

        // CompareTo
        #region Comparison

        public int CompareTo(object obj) =>
            obj is null
            ? 1
            : obj is SectionsData value
            ? CompareTo(value)
            : 1;

        /// <summary>
        /// CompareTo(object) above returns 1 for null and for any non-SectionsData object, so an
        /// instance sorts after both. This typed overload is lexicographic: the first field that
        /// differs, in declaration order, decides the result. StartPoint dominates, then EndPoint,
        /// then each map in turn. For example, if StartPoint compares equal and EndPoint compares
        /// lower, that negative value is returned and no map is examined.
        /// </summary>
        public int CompareTo(SectionsData other)
        {
            // A null other returns 1, which matches the operators' rule that null sorts first.
            if (isnull(other)) return 1;
            var x = 0;
            x = default(OrdDefault<TextPosition>).Compare(StartPoint, other.StartPoint);
            if (x != 0) return x;
            x = default(OrdDefault<TextPosition>).Compare(EndPoint, other.EndPoint);
            if (x != 0) return x;
            x = default(OrdDefault<Map<QuoteKey, TextBounds>>).Compare(QuoteRanges, other.QuoteRanges);
            if (x != 0) return x;
            x = default(OrdDefault<Map<BookmarkKey, TextBounds>>).Compare(BookmarkRanges, other.BookmarkRanges);
            if (x != 0) return x;
            x = default(OrdDefault<Map<ParagraphKey, TextBounds>>).Compare(ParagraphRanges, other.ParagraphRanges);
            if (x != 0) return x;
            x = default(OrdDefault<Map<HeaderKey, TextBounds>>).Compare(HeaderRanges, other.HeaderRanges);
            if (x != 0) return x;
            x = default(OrdDefault<Map<AbstractKey, TextBounds>>).Compare(AbstractRanges, other.AbstractRanges);
            if (x != 0) return x;
            x = default(OrdDefault<Map<TableKey, TextBounds>>).Compare(TableRanges, other.TableRanges);
            if (x != 0) return x;
            x = default(OrdDefault<Map<FigureTitleKey, TextBounds>>).Compare(FigureTitleRanges, other.FigureTitleRanges);
            if (x != 0) return x;
            x = default(OrdDefault<Map<ReferenceKey, TextBounds>>).Compare(ReferenceRanges, other.ReferenceRanges);
            if (x != 0) return x;
            x = default(OrdDefault<Map<FieldKey, TextBounds>>).Compare(FieldsNotToCheck, other.FieldsNotToCheck);
            if (x != 0) return x;
            x = default(OrdDefault<Map<SectionKey, TextBounds>>).Compare(SectionsNotToCheck, other.SectionsNotToCheck);
            if (x != 0) return x;
            x = default(OrdDefault<Map<ParagraphKey, bool>>).Compare(ParasToRemoveForRefs, other.ParasToRemoveForRefs);
            if (x != 0) return x;

            // Zero is reached only when all thirteen fields compare equal under their default
            // orderings.
            return 0;
        }
        #endregion

        // Hash
        #region Hashing
        public override int GetHashCode()
        {
            // The accumulator starts at this fixed value. Each field's hash is then XORed in and
            // the result multiplied by 16777619, in declaration order, so reordering the fields
            // changes the hash of every instance.
            int hash = -2128831035;
            // unchecked lets the multiplication wrap on overflow instead of throwing, even when
            // the project is built with overflow checking turned on.
            unchecked
            {
                hash = (hash ^ default(HashableDefault<TextPosition>).GetHashCode(StartPoint)) * 16777619;
                hash = (hash ^ default(HashableDefault<TextPosition>).GetHashCode(EndPoint)) * 16777619;
                hash = (hash ^ default(HashableDefault<Map<QuoteKey, TextBounds>>).GetHashCode(QuoteRanges)) * 16777619;
                hash = (hash ^ default(HashableDefault<Map<BookmarkKey, TextBounds>>).GetHashCode(BookmarkRanges)) * 16777619;
                hash = (hash ^ default(HashableDefault<Map<ParagraphKey, TextBounds>>).GetHashCode(ParagraphRanges)) * 16777619;
                hash = (hash ^ default(HashableDefault<Map<HeaderKey, TextBounds>>).GetHashCode(HeaderRanges)) * 16777619;
                hash = (hash ^ default(HashableDefault<Map<AbstractKey, TextBounds>>).GetHashCode(AbstractRanges)) * 16777619;
                hash = (hash ^ default(HashableDefault<Map<TableKey, TextBounds>>).GetHashCode(TableRanges)) * 16777619;
                hash = (hash ^ default(HashableDefault<Map<FigureTitleKey, TextBounds>>).GetHashCode(FigureTitleRanges)) * 16777619;
                hash = (hash ^ default(HashableDefault<Map<ReferenceKey, TextBounds>>).GetHashCode(ReferenceRanges)) * 16777619;
                hash = (hash ^ default(HashableDefault<Map<FieldKey, TextBounds>>).GetHashCode(FieldsNotToCheck)) * 16777619;
                hash = (hash ^ default(HashableDefault<Map<SectionKey, TextBounds>>).GetHashCode(SectionsNotToCheck)) * 16777619;
                hash = (hash ^ default(HashableDefault<Map<ParagraphKey, bool>>).GetHashCode(ParasToRemoveForRefs)) * 16777619;
                // Because of the wrap-around, the returned value can be negative.
                return hash;
            }
        }
        #endregion

        // ToString
        #region ToString
        public override string ToString()
        {
            // Produces "SectionsData(", then the text of all thirteen fields joined by commas,
            // then ")". Any field that isnull reports is shown as "<null>". The output has no
            // field names, so each value can only be identified by its position in declaration
            // order.
            var sb = new System.Text.StringBuilder("SectionsData(");
            sb.Append(isnull(StartPoint) ? "<null>" : $"{StartPoint}");
            sb.Append(",");
            sb.Append(isnull(EndPoint) ? "<null>" : $"{EndPoint}");
            sb.Append(",");
            sb.Append(isnull(QuoteRanges) ? "<null>" : $"{QuoteRanges}");
            sb.Append(",");
            sb.Append(isnull(BookmarkRanges) ? "<null>" : $"{BookmarkRanges}");
            sb.Append(",");
            sb.Append(isnull(ParagraphRanges) ? "<null>" : $"{ParagraphRanges}");
            sb.Append(",");
            sb.Append(isnull(HeaderRanges) ? "<null>" : $"{HeaderRanges}");
            sb.Append(",");
            sb.Append(isnull(AbstractRanges) ? "<null>" : $"{AbstractRanges}");
            sb.Append(",");
            sb.Append(isnull(TableRanges) ? "<null>" : $"{TableRanges}");
            sb.Append(",");
            sb.Append(isnull(FigureTitleRanges) ? "<null>" : $"{FigureTitleRanges}");
            sb.Append(",");
            sb.Append(isnull(ReferenceRanges) ? "<null>" : $"{ReferenceRanges}");
            sb.Append(",");
            sb.Append(isnull(FieldsNotToCheck) ? "<null>" : $"{FieldsNotToCheck}");
            sb.Append(",");
            sb.Append(isnull(SectionsNotToCheck) ? "<null>" : $"{SectionsNotToCheck}");
            sb.Append(",");
            sb.Append(isnull(ParasToRemoveForRefs) ? "<null>" : $"{ParasToRemoveForRefs}");
            sb.Append(")");
            return sb.ToString();
        }
        #endregion

        // With
        #region With manipulation
        public SectionsData With(TextPosition StartPoint = null,
                                 TextPosition EndPoint = null,
                                 Map<QuoteKey, TextBounds>? QuoteRanges = null,
                                 Map<BookmarkKey, TextBounds>? BookmarkRanges = null,
                                 Map<ParagraphKey, TextBounds>? ParagraphRanges = null,
                                 Map<HeaderKey, TextBounds>? HeaderRanges = null,
                                 Map<AbstractKey, TextBounds>? AbstractRanges = null,
                                 Map<TableKey, TextBounds>? TableRanges = null,
                                 Map<FigureTitleKey, TextBounds>? FigureTitleRanges = null,
                                 Map<ReferenceKey, TextBounds>? ReferenceRanges = null,
                                 Map<FieldKey, TextBounds>? FieldsNotToCheck = null,
                                 Map<SectionKey, TextBounds>? SectionsNotToCheck = null,
                                 Map<ParagraphKey, bool>? ParasToRemoveForRefs = null) =>
            new SectionsData(StartPoint ?? this.StartPoint,
                             EndPoint ?? this.EndPoint,
                             QuoteRanges ?? this.QuoteRanges,
                             BookmarkRanges ?? this.BookmarkRanges,
                             ParagraphRanges ?? this.ParagraphRanges,
                             HeaderRanges ?? this.HeaderRanges,
                             AbstractRanges ?? this.AbstractRanges,
                             TableRanges ?? this.TableRanges,
                             FigureTitleRanges ?? this.FigureTitleRanges,
                             ReferenceRanges ?? this.ReferenceRanges,
                             FieldsNotToCheck ?? this.FieldsNotToCheck,
                             SectionsNotToCheck ?? this.SectionsNotToCheck,
                             ParasToRemoveForRefs ?? this.ParasToRemoveForRefs);
        #endregion

        #region Lenses
        /// <summary>
        /// Each lens reads one field directly and sets it by calling With with only that argument.
        /// With rebuilds the instance through the constructor and keeps the current value for every
        /// argument left null. So setting StartPoint or EndPoint to null through a lens returns an
        /// unchanged copy, while setting a map to an empty map does replace it. These static
        /// readonly lenses are created once, when this nested class is first used.
        /// </summary>
        static class lenses
        {
            /// <summary>
            /// The setter is curried: given a new value a, it returns a function that takes an
            /// instance b and returns a copy of b with this field replaced. b itself is left as it
            /// was.
            /// </summary>
            public static readonly Lens<SectionsData, TextPosition> StartPoint = Lens<SectionsData, TextPosition>.New(a => a.StartPoint, a => b => b.With(StartPoint: a));
            public static readonly Lens<SectionsData, TextPosition> EndPoint = Lens<SectionsData, TextPosition>.New(a => a.EndPoint, a => b => b.With(EndPoint: a));
            public static readonly Lens<SectionsData, Map<QuoteKey, TextBounds>> QuoteRanges = Lens<SectionsData, Map<QuoteKey, TextBounds>>.New(a => a.QuoteRanges, a => b => b.With(QuoteRanges: a));
            public static readonly Lens<SectionsData, Map<BookmarkKey, TextBounds>> BookmarkRanges = Lens<SectionsData, Map<BookmarkKey, TextBounds>>.New(a => a.BookmarkRanges, a => b => b.With(BookmarkRanges: a));
            public static readonly Lens<SectionsData, Map<ParagraphKey, TextBounds>> ParagraphRanges = Lens<SectionsData, Map<ParagraphKey, TextBounds>>.New(a => a.ParagraphRanges, a => b => b.With(ParagraphRanges: a));
            public static readonly Lens<SectionsData, Map<HeaderKey, TextBounds>> HeaderRanges = Lens<SectionsData, Map<HeaderKey, TextBounds>>.New(a => a.HeaderRanges, a => b => b.With(HeaderRanges: a));
            public static readonly Lens<SectionsData, Map<AbstractKey, TextBounds>> AbstractRanges = Lens<SectionsData, Map<AbstractKey, TextBounds>>.New(a => a.AbstractRanges, a => b => b.With(AbstractRanges: a));
            public static readonly Lens<SectionsData, Map<TableKey, TextBounds>> TableRanges = Lens<SectionsData, Map<TableKey, TextBounds>>.New(a => a.TableRanges, a => b => b.With(TableRanges: a));
            public static readonly Lens<SectionsData, Map<FigureTitleKey, TextBounds>> FigureTitleRanges = Lens<SectionsData, Map<FigureTitleKey, TextBounds>>.New(a => a.FigureTitleRanges, a => b => b.With(FigureTitleRanges: a));
            public static readonly Lens<SectionsData, Map<ReferenceKey, TextBounds>> ReferenceRanges = Lens<SectionsData, Map<ReferenceKey, TextBounds>>.New(a => a.ReferenceRanges, a => b => b.With(ReferenceRanges: a));
            public static readonly Lens<SectionsData, Map<FieldKey, TextBounds>> FieldsNotToCheck = Lens<SectionsData, Map<FieldKey, TextBounds>>.New(a => a.FieldsNotToCheck, a => b => b.With(FieldsNotToCheck: a));
            public static readonly Lens<SectionsData, Map<SectionKey, TextBounds>> SectionsNotToCheck = Lens<SectionsData, Map<SectionKey, TextBounds>>.New(a => a.SectionsNotToCheck, a => b => b.With(SectionsNotToCheck: a));
            public static readonly Lens<SectionsData, Map<ParagraphKey, bool>> ParasToRemoveForRefs = Lens<SectionsData, Map<ParagraphKey, bool>>.New(a => a.ParasToRemoveForRefs, a => b => b.With(ParasToRemoveForRefs: a));
        }

        /// <summary>
        /// StartPoint lens
        /// </summary>
        public static Lens<SectionsData, TextPosition> startPoint => lenses.StartPoint;
        /// <summary>
        /// EndPoint lens
        /// </summary>
        public static Lens<SectionsData, TextPosition> endPoint => lenses.EndPoint;
        /// <summary>
        /// QuoteRanges lens
        /// </summary>
        public static Lens<SectionsData, Map<QuoteKey, TextBounds>> quoteRanges => lenses.QuoteRanges;
        /// <summary>
        /// BookmarkRanges lens
        /// </summary>
        public static Lens<SectionsData, Map<BookmarkKey, TextBounds>> bookmarkRanges => lenses.BookmarkRanges;
        /// <summary>
        /// ParagraphRanges lens
        /// </summary>
        public static Lens<SectionsData, Map<ParagraphKey, TextBounds>> paragraphRanges => lenses.ParagraphRanges;
        /// <summary>
        /// HeaderRanges lens
        /// </summary>
        public static Lens<SectionsData, Map<HeaderKey, TextBounds>> headerRanges => lenses.HeaderRanges;
        /// <summary>
        /// AbstractRanges lens
        /// </summary>
        public static Lens<SectionsData, Map<AbstractKey, TextBounds>> abstractRanges => lenses.AbstractRanges;
        /// <summary>
        /// TableRanges lens
        /// </summary>
        public static Lens<SectionsData, Map<TableKey, TextBounds>> tableRanges => lenses.TableRanges;
        /// <summary>
        /// FigureTitleRanges lens
        /// </summary>
        public static Lens<SectionsData, Map<FigureTitleKey, TextBounds>> figureTitleRanges => lenses.FigureTitleRanges;
        /// <summary>
        /// ReferenceRanges lens
        /// </summary>
        public static Lens<SectionsData, Map<ReferenceKey, TextBounds>> referenceRanges => lenses.ReferenceRanges;
        /// <summary>
        /// FieldsNotToCheck lens
        /// </summary>
        public static Lens<SectionsData, Map<FieldKey, TextBounds>> fieldsNotToCheck => lenses.FieldsNotToCheck;
        /// <summary>
        /// SectionsNotToCheck lens
        /// </summary>
        public static Lens<SectionsData, Map<SectionKey, TextBounds>> sectionsNotToCheck => lenses.SectionsNotToCheck;
        /// <summary>
        /// ParasToRemoveForRefs lens
        /// </summary>
        public static Lens<SectionsData, Map<ParagraphKey, bool>> parasToRemoveForRefs => lenses.ParasToRemoveForRefs;

        #endregion

        #region Checksum methods
        /// <summary>
        /// Passes one pair per field, in declaration order, to ChecksumHashHelper.Calculate. Each
        /// pair holds the hash function from HashCalculator for that field's type together with the
        /// field's value. This method is separate from GetHashCode. The fields of value are read
        /// directly, so a null value throws NullReferenceException before Calculate is called.
        /// </summary>
        public static int GetChecksumHash(SectionsData value)
        {
            // A field added to the class does not feed into this checksum until a matching pair is
            // added to this list.
            return ChecksumHashHelper.Calculate(
                (ChecksumHashHelper.HashCalculator<TextPosition>.Hash, value.StartPoint),
                (ChecksumHashHelper.HashCalculator<TextPosition>.Hash, value.EndPoint),
                (ChecksumHashHelper.HashCalculator<Map<QuoteKey, TextBounds>>.Hash, value.QuoteRanges),
                (ChecksumHashHelper.HashCalculator<Map<BookmarkKey, TextBounds>>.Hash, value.BookmarkRanges),
                (ChecksumHashHelper.HashCalculator<Map<ParagraphKey, TextBounds>>.Hash, value.ParagraphRanges),
                (ChecksumHashHelper.HashCalculator<Map<HeaderKey, TextBounds>>.Hash, value.HeaderRanges),
                (ChecksumHashHelper.HashCalculator<Map<AbstractKey, TextBounds>>.Hash, value.AbstractRanges),
                (ChecksumHashHelper.HashCalculator<Map<TableKey, TextBounds>>.Hash, value.TableRanges),
                (ChecksumHashHelper.HashCalculator<Map<FigureTitleKey, TextBounds>>.Hash, value.FigureTitleRanges),
                (ChecksumHashHelper.HashCalculator<Map<ReferenceKey, TextBounds>>.Hash, value.ReferenceRanges),
                (ChecksumHashHelper.HashCalculator<Map<FieldKey, TextBounds>>.Hash, value.FieldsNotToCheck),
                (ChecksumHashHelper.HashCalculator<Map<SectionKey, TextBounds>>.Hash, value.SectionsNotToCheck),
                (ChecksumHashHelper.HashCalculator<Map<ParagraphKey, bool>>.Hash, value.ParasToRemoveForRefs));
        }
        #endregion
    }
}
