using System;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using System.Collections.Generic;
using TorvoTor.PerfectIt.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities;
using LanguageExt.ClassInstances; // HashableDefault, EqDefault, OrdDefault
using Newtonsoft.Json;
using static LanguageExt.Prelude; // isnull
using StringGeneration = System.Text.StringBuilder;

namespace TorvoTor.PerfectIt.DataTypes.Sections
{
    /// <summary>
    /// Helper class containing the ranges for different sections of a document.
    /// </summary>
    [ChecksumHash]
	[Serializable]
	public sealed partial class SectionsData : IEquatable<SectionsData>, IComparable<SectionsData>, IComparable
	{
		/// <summary>
		/// Starting point for checking.
		/// </summary>
		public readonly TextPosition StartPoint;

		/// <summary>
		/// Ending point for checking
		/// </summary>
		public readonly TextPosition EndPoint;

		/// <summary>
		/// Maps between the quote keys and the ranges they cover in the document.
		/// </summary>
		[JsonConverter(typeof(JsonMapTextBoundsConverter<QuoteKey>))]
		public readonly LanguageExt.Map<QuoteKey, TextBounds> QuoteRanges;

		/// <summary>
		/// Maps between the bookmark keys and the ranges they cover in the document.
		/// </summary>
		[JsonConverter(typeof(JsonMapTextBoundsConverter<BookmarkKey>))]
		public readonly LanguageExt.Map<BookmarkKey, TextBounds> BookmarkRanges;

		/// <summary>
		/// Maps between the paragraph keys and the ranges they cover in the document.
		/// </summary>
		[JsonConverter(typeof(JsonMapTextBoundsConverter<ParagraphKey>))]
		public readonly LanguageExt.Map<ParagraphKey, TextBounds> ParagraphRanges;

		/// <summary>
		/// Maps between the header keys and the ranges they cover in the document.
		/// </summary>
		[JsonConverter(typeof(JsonMapTextBoundsConverter<HeaderKey>))]
		public readonly LanguageExt.Map<HeaderKey, TextBounds> HeaderRanges;

		/// <summary>
		/// Maps between the abstracts keys and the ranges they cover in the document.
		/// </summary>
		[JsonConverter(typeof(JsonMapTextBoundsConverter<AbstractKey>))]
		public readonly LanguageExt.Map<AbstractKey, TextBounds> AbstractRanges;

		/// <summary>
		/// Maps between the table titles and the ranges they cover in the document.
		/// </summary>
		[JsonConverter(typeof(JsonMapTextBoundsConverter<TableKey>))]
		public readonly LanguageExt.Map<TableKey, TextBounds> TableRanges;

		/// <summary>
		/// Maps between the table titles and the ranges they cover in the document.
		/// </summary>
		[JsonConverter(typeof(JsonMapTextBoundsConverter<FigureTitleKey>))]
		public readonly LanguageExt.Map<FigureTitleKey, TextBounds> FigureTitleRanges;

		/// <summary>
		/// Maps between the reference keys and the ranges they cover in the document.
		/// </summary>
		[JsonConverter(typeof(JsonMapTextBoundsConverter<ReferenceKey>))]
		public readonly LanguageExt.Map<ReferenceKey, TextBounds> ReferenceRanges;

		/// <summary>
		/// Maps between the fields keys and the ranges they cover in the document.
		/// </summary>
		[JsonConverter(typeof(JsonMapTextBoundsConverter<FieldKey>))]
		public readonly LanguageExt.Map<FieldKey, TextBounds> FieldsNotToCheck;

		/// <summary>
		/// Maps between the sections keys and the ranges they cover in the document.
		/// </summary>
		[JsonConverter(typeof(JsonMapTextBoundsConverter<SectionKey>))]
		public readonly LanguageExt.Map<SectionKey, TextBounds> SectionsNotToCheck;

		/// <summary>
		/// Maps between the List Key and the element range where users have bookmarked the lists with check option turned on
		/// </summary>
		[JsonConverter(typeof(JsonMapBooleanConverter<ParagraphKey>))]
		public readonly LanguageExt.Map<ParagraphKey,bool> ParasToRemoveForRefs;

		/// <summary>
		/// Initializes a new instance of the <see cref="SectionsData"/> class.
		/// </summary>
		/// <param name="StartPoint">Starting point for checking.</param>
		/// <param name="EndPoint">Ending point for checking.</param>
		/// <param name="QuoteRanges">Maps between the quote keys and the ranges they cover in the document.</param>
		/// <param name="BookmarkRanges">Maps between the bookmark keys and the ranges they cover in the document.</param>
		/// <param name="ParagraphRanges">Maps between the paragraph keys and the ranges they cover in the document.</param>
		/// <param name="HeaderRanges">Maps between the heasder keys and the ranges they cover in the document.</param>
		/// <param name="AbstractRanges">Maps between the abstracts keys and the ranges they cover in the document.</param>
		/// <param name="TableRanges">Maps between the table titles and the ranges they cover in the document.</param>
		/// <param name="ReferenceRanges">Maps between the reference keys and the ranges they cover in the document.</param>
		/// <param name="FieldsNotToCheck">Maps between the fields keys and the ranges they cover in the document.</param>
		/// <param name="SectionsNotToCheck">Maps between the sections keys and the ranges they cover in the document.</param>
		/// <param name="ParasToRemoveForRefs">Maps between the List Key and the element range where users have bookmarked the lists with check option turned on</param>
		/// <param name="FigureTitleRanges">Maps between the table titles and the ranges they cover in the document.</param>
		public SectionsData(
			TextPosition StartPoint,
			TextPosition EndPoint,
			LanguageExt.Map<QuoteKey, TextBounds> QuoteRanges,
			LanguageExt.Map<BookmarkKey, TextBounds> BookmarkRanges,
			LanguageExt.Map<ParagraphKey, TextBounds> ParagraphRanges,
			LanguageExt.Map<HeaderKey, TextBounds> HeaderRanges,
			LanguageExt.Map<AbstractKey, TextBounds> AbstractRanges,
			LanguageExt.Map<TableKey, TextBounds> TableRanges,
			LanguageExt.Map<FigureTitleKey, TextBounds> FigureTitleRanges,
			LanguageExt.Map<ReferenceKey, TextBounds> ReferenceRanges,
			LanguageExt.Map<FieldKey, TextBounds> FieldsNotToCheck,
			LanguageExt.Map<SectionKey, TextBounds> SectionsNotToCheck,
			LanguageExt.Map<ParagraphKey, bool> ParasToRemoveForRefs)
		{
			// Arguments are stored as given, with no checks. Nothing requires StartPoint to lie
			// before EndPoint, and a null TextPosition is accepted. An instance is never changed
			// after construction: With and the lenses build new instances. With treats a null
			// argument as "keep the current value", so it cannot set a TextPosition back to null,
			// and neither can a lens setter, because it goes through With.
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
		#region Fluent API

		/// <summary>
		/// An empty copy of <see cref="SectionsData"/>.
		/// </summary>
		public static readonly SectionsData Empty = new SectionsData(TextPosition.New(0), TextPosition.New(0), LanguageExt.Map<QuoteKey, TextBounds>.Empty, LanguageExt.Map<BookmarkKey, TextBounds>.Empty, LanguageExt.Map<ParagraphKey, TextBounds>.Empty, LanguageExt.Map<HeaderKey, TextBounds>.Empty, LanguageExt.Map<AbstractKey, TextBounds>.Empty, LanguageExt.Map<TableKey, TextBounds>.Empty, LanguageExt.Map<FigureTitleKey, TextBounds>.Empty, LanguageExt.Map<ReferenceKey, TextBounds>.Empty, LanguageExt.Map<FieldKey, TextBounds>.Empty, LanguageExt.Map<SectionKey, TextBounds>.Empty, LanguageExt.Map<ParagraphKey, bool>.Empty);

		/// <summary>
		/// Constructor function. You can use the type name instead of `New` if you prefer.
		/// </summary>
		/// <param name="StartPoint">Starting point for checking.</param>
		/// <param name="EndPoint">Ending point for checking.</param>
		/// <param name="QuoteRanges">Maps between the quote keys and the ranges they cover in the document.</param>
		/// <param name="BookmarkRanges">Maps between the bookmark keys and the ranges they cover in the document.</param>
		/// <param name="ParagraphRanges">Maps between the paragraph keys and the ranges they cover in the document.</param>
		/// <param name="HeaderRanges">Maps between the heasder keys and the ranges they cover in the document.</param>
		/// <param name="AbstractRanges">Maps between the abstracts keys and the ranges they cover in the document.</param>
		/// <param name="TableRanges">Maps between the table titles and the ranges they cover in the document.</param>
		/// <param name="ReferenceRanges">Maps between the reference keys and the ranges they cover in the document.</param>
		/// <param name="FieldsNotToCheck">Maps between the fields keys and the ranges they cover in the document.</param>
		/// <param name="SectionsNotToCheck">Maps between the sections keys and the ranges they cover in the document.</param>
		/// <param name="ParasToRemoveForRefs">Maps between the List Key and the element range where users have bookmarked the lists with check option turned on</param>
		/// <param name="FigureTitleRanges">Maps between the table titles and the ranges they cover in the document.</param>
		/// <returns>Constructed object</returns>
		public static SectionsData New(
			TextPosition StartPoint,
			TextPosition EndPoint,
			LanguageExt.Map<QuoteKey, TextBounds> QuoteRanges,
			LanguageExt.Map<BookmarkKey, TextBounds> BookmarkRanges,
			LanguageExt.Map<ParagraphKey, TextBounds> ParagraphRanges,
			LanguageExt.Map<HeaderKey, TextBounds> HeaderRanges,
			LanguageExt.Map<AbstractKey, TextBounds> AbstractRanges,
			LanguageExt.Map<TableKey, TextBounds> TableRanges,
			LanguageExt.Map<FigureTitleKey, TextBounds> FigureTitleRanges,
			LanguageExt.Map<ReferenceKey, TextBounds> ReferenceRanges,
			LanguageExt.Map<FieldKey, TextBounds> FieldsNotToCheck,
			LanguageExt.Map<SectionKey, TextBounds> SectionsNotToCheck,
			LanguageExt.Map<ParagraphKey, bool> ParasToRemoveForRefs)
			=> new SectionsData(StartPoint, EndPoint, QuoteRanges, BookmarkRanges, ParagraphRanges, HeaderRanges, AbstractRanges, TableRanges, FigureTitleRanges, ReferenceRanges, FieldsNotToCheck, SectionsNotToCheck, ParasToRemoveForRefs);

		/// <summary>
		/// Deconstruct into a tuple
		/// </summary>
		/// <param name="StartPoint">Starting point for checking.</param>
		/// <param name="EndPoint">Ending point for checking.</param>
		/// <param name="QuoteRanges">Maps between the quote keys and the ranges they cover in the document.</param>
		/// <param name="BookmarkRanges">Maps between the bookmark keys and the ranges they cover in the document.</param>
		/// <param name="ParagraphRanges">Maps between the paragraph keys and the ranges they cover in the document.</param>
		/// <param name="HeaderRanges">Maps between the heasder keys and the ranges they cover in the document.</param>
		/// <param name="AbstractRanges">Maps between the abstracts keys and the ranges they cover in the document.</param>
		/// <param name="TableRanges">Maps between the table titles and the ranges they cover in the document.</param>
		/// <param name="ReferenceRanges">Maps between the reference keys and the ranges they cover in the document.</param>
		/// <param name="FieldsNotToCheck">Maps between the fields keys and the ranges they cover in the document.</param>
		/// <param name="SectionsNotToCheck">Maps between the sections keys and the ranges they cover in the document.</param>
		/// <param name="ParasToRemoveForRefs">Maps between the List Key and the element range where users have bookmarked the lists with check option turned on</param>
		/// <param name="FigureTitleRanges">Maps between the table titles and the ranges they cover in the document.</param>
		public void Deconstruct(
			out TextPosition StartPoint,
			out TextPosition EndPoint,
			out LanguageExt.Map<QuoteKey, TextBounds> QuoteRanges,
			out LanguageExt.Map<BookmarkKey, TextBounds> BookmarkRanges,
			out LanguageExt.Map<ParagraphKey, TextBounds> ParagraphRanges,
			out LanguageExt.Map<HeaderKey, TextBounds> HeaderRanges,
			out LanguageExt.Map<AbstractKey, TextBounds> AbstractRanges,
			out LanguageExt.Map<TableKey, TextBounds> TableRanges,
			out LanguageExt.Map<FigureTitleKey, TextBounds> FigureTitleRanges,
			out LanguageExt.Map<ReferenceKey, TextBounds> ReferenceRanges,
			out LanguageExt.Map<FieldKey, TextBounds> FieldsNotToCheck,
			out LanguageExt.Map<SectionKey, TextBounds> SectionsNotToCheck,
			out LanguageExt.Map<ParagraphKey, bool> ParasToRemoveForRefs)
		{
			// The outputs are positional. FigureTitleRanges comes between TableRanges and
			// ReferenceRanges, as in the constructor, and not where the parameter docs list it, so
			// a caller deconstructing into a tuple must follow this order.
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
		#endregion
		#region Persistence

		// Serialisation constructor
		SectionsData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// Each key must match the name written by GetObjectData exactly.
			// SerializationInfo.GetValue throws when a key is absent, so renaming a key on one
			// side only makes data stored under the old name unreadable.
			StartPoint = (TextPosition)info.GetValue("StartPoint", typeof(TextPosition));
			EndPoint = (TextPosition)info.GetValue("EndPoint", typeof(TextPosition));
			QuoteRanges = (LanguageExt.Map<QuoteKey, TextBounds>)info.GetValue("QuoteRanges", typeof(LanguageExt.Map<QuoteKey, TextBounds>));
			BookmarkRanges = (LanguageExt.Map<BookmarkKey, TextBounds>)info.GetValue("BookmarkRanges", typeof(LanguageExt.Map<BookmarkKey, TextBounds>));
			ParagraphRanges = (LanguageExt.Map<ParagraphKey, TextBounds>)info.GetValue("ParagraphRanges", typeof(LanguageExt.Map<ParagraphKey, TextBounds>));
			HeaderRanges = (LanguageExt.Map<HeaderKey, TextBounds>)info.GetValue("HeaderRanges", typeof(LanguageExt.Map<HeaderKey, TextBounds>));
			AbstractRanges = (LanguageExt.Map<AbstractKey, TextBounds>)info.GetValue("AbstractRanges", typeof(LanguageExt.Map<AbstractKey, TextBounds>));
			TableRanges = (LanguageExt.Map<TableKey, TextBounds>)info.GetValue("TableRanges", typeof(LanguageExt.Map<TableKey, TextBounds>));
			FigureTitleRanges = (LanguageExt.Map<FigureTitleKey, TextBounds>)info.GetValue("FigureTitleRanges", typeof(LanguageExt.Map<FigureTitleKey, TextBounds>));
			ReferenceRanges = (LanguageExt.Map<ReferenceKey, TextBounds>)info.GetValue("ReferenceRanges", typeof(LanguageExt.Map<ReferenceKey, TextBounds>));
			FieldsNotToCheck = (LanguageExt.Map<FieldKey, TextBounds>)info.GetValue("FieldsNotToCheck", typeof(LanguageExt.Map<FieldKey, TextBounds>));
			SectionsNotToCheck = (LanguageExt.Map<SectionKey, TextBounds>)info.GetValue("SectionsNotToCheck", typeof(LanguageExt.Map<SectionKey, TextBounds>));
			ParasToRemoveForRefs = (LanguageExt.Map<ParagraphKey, bool>)info.GetValue("ParasToRemoveForRefs", typeof(LanguageExt.Map<ParagraphKey, bool>));
		}

		// Serialisation
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// These key strings form the persisted format and pair one-to-one with the reads in
			// the serialisation constructor. Adding or renaming a field means changing both places
			// together.
			info.AddValue("StartPoint", StartPoint);
			info.AddValue("EndPoint", EndPoint);
			info.AddValue("QuoteRanges", QuoteRanges);
			info.AddValue("BookmarkRanges", BookmarkRanges);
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

		// Equitable
		public static bool operator ==(SectionsData x, SectionsData y) =>
			ReferenceEquals(x, y) || x?.Equals(y) == true;

		/// <summary>
		/// This is the exact negation of ==, so two nulls count as equal and a null never equals an
		/// instance.
		/// </summary>
		public static bool operator !=(SectionsData x, SectionsData y) =>
			!(x == y);

		// Comparable
		public static bool operator >(SectionsData x, SectionsData y) =>
			!ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;

		/// <summary>
		/// A null left side sorts before any instance, which matches CompareTo returning 1 when the
		/// other side is null. Two nulls are caught by ReferenceEquals first, so x.CompareTo is
		/// reached only when x is non-null.
		/// </summary>
		public static bool operator <(SectionsData x, SectionsData y) =>
			!ReferenceEquals(x, y) && ((x is null && !(y is null)) || x.CompareTo(y) < 0);

		/// <summary>
		/// This is false when only x is null, because null ranks lowest. When both sides are null
		/// it is true, through ReferenceEquals.
		/// </summary>
		public static bool operator >=(SectionsData x, SectionsData y) =>
			ReferenceEquals(x, y) || !(x is null) && !(x.CompareTo(y) < 0);

		/// <summary>
		/// This is true whenever x is null, because null ranks at or below everything. The || chain
		/// stops before x.CompareTo when x is null, so no null dereference can happen here.
		/// </summary>
		public static bool operator <=(SectionsData x, SectionsData y) =>
			ReferenceEquals(x, y) || ((x is null && !(y is null)) || !(x.CompareTo(y) > 0));

		/// <summary>
		/// Equality test.
		/// </summary>
		/// <param name="other">Object to test for equality with this object</param>
		/// <returns>True if this object and parameter are equal</returns>
		public bool Equals(SectionsData other)
		{
			// A null argument is never equal. The == operator handles the case of two nulls itself
			// with ReferenceEquals, so reaching here with null means only the other side is null.
			if (isnull(other))
			{
				return false;
			}
			// Fields are compared in declaration order and the first mismatch returns false. The
			// order only affects how soon a difference is found, not the result.
			if (!new EqDefault<TextPosition>().Equals(StartPoint, other.StartPoint))
			{
				return false;
			}
			if (!new EqDefault<TextPosition>().Equals(EndPoint, other.EndPoint))
			{
				return false;
			}
			if (!new EqDefault<LanguageExt.Map<QuoteKey, TextBounds>>().Equals(QuoteRanges, other.QuoteRanges))
			{
				return false;
			}
			if (!new EqDefault<LanguageExt.Map<BookmarkKey, TextBounds>>().Equals(BookmarkRanges, other.BookmarkRanges))
			{
				return false;
			}
			if (!new EqDefault<LanguageExt.Map<ParagraphKey, TextBounds>>().Equals(ParagraphRanges, other.ParagraphRanges))
			{
				return false;
			}
			if (!new EqDefault<LanguageExt.Map<HeaderKey, TextBounds>>().Equals(HeaderRanges, other.HeaderRanges))
			{
				return false;
			}
			if (!new EqDefault<LanguageExt.Map<AbstractKey, TextBounds>>().Equals(AbstractRanges, other.AbstractRanges))
			{
				return false;
			}
			if (!new EqDefault<LanguageExt.Map<TableKey, TextBounds>>().Equals(TableRanges, other.TableRanges))
			{
				return false;
			}
			if (!new EqDefault<LanguageExt.Map<FigureTitleKey, TextBounds>>().Equals(FigureTitleRanges, other.FigureTitleRanges))
			{
				return false;
			}
			if (!new EqDefault<LanguageExt.Map<ReferenceKey, TextBounds>>().Equals(ReferenceRanges, other.ReferenceRanges))
			{
				return false;
			}
			if (!new EqDefault<LanguageExt.Map<FieldKey, TextBounds>>().Equals(FieldsNotToCheck, other.FieldsNotToCheck))
			{
				return false;
			}
			if (!new EqDefault<LanguageExt.Map<SectionKey, TextBounds>>().Equals(SectionsNotToCheck, other.SectionsNotToCheck))
			{
				return false;
			}
			if (!new EqDefault<LanguageExt.Map<ParagraphKey, bool>>().Equals(ParasToRemoveForRefs, other.ParasToRemoveForRefs))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Equality test.
		/// </summary>
		/// <param name="other">Object to test for equality with this object</param>
		/// <returns>True if this object and parameter are equal</returns>
		public override bool Equals(object obj) =>
			obj is SectionsData other && Equals(other);

		/// <summary>
		/// Comparison of two objects of same type.
		/// </summary>
		/// <param name="other">Object to compare against</param>
		/// <returns>
		///  0 if the objects have the same content
		/// -1 if this object is smaller than the parameter object
		/// +1 if this object is larger than the parameter object
		/// </returns>
		public int CompareTo(object obj) =>
			obj is SectionsData
				? CompareTo((SectionsData)obj)
				: 1;

		/// <summary>
		/// Comparison of two objects of same type.
		/// </summary>
		/// <param name="other">Object to compare against</param>
		/// <returns>
		///  0 if the objects have the same content
		/// -1 if this object is smaller than the parameter object
		/// +1 if this object is larger than the parameter object
		/// </returns>
		public int CompareTo(SectionsData other)
		{
			// Any instance ranks above null, and the comparison operators rely on this to place
			// null lowest. CompareTo(object) likewise returns 1 for null or for an object of
			// another type.
			if (isnull(other))
			{
				return 1;
			}

			var cmp = 0;

			// The ordering is lexicographic over the fields in declaration order. StartPoint
			// decides first, EndPoint breaks ties, then each map in turn. Reordering these steps
			// changes how sorted collections of SectionsData are arranged.
			cmp = new OrdDefault<TextPosition>().Compare(StartPoint, other.StartPoint);
			if (cmp != 0)
			{
				return cmp;
			}
			cmp = new OrdDefault<TextPosition>().Compare(EndPoint, other.EndPoint);
			if (cmp != 0)
			{
				return cmp;
			}
			cmp = new OrdDefault<LanguageExt.Map<QuoteKey, TextBounds>>().Compare(QuoteRanges, other.QuoteRanges);
			if (cmp != 0)
			{
				return cmp;
			}
			cmp = new OrdDefault<LanguageExt.Map<BookmarkKey, TextBounds>>().Compare(BookmarkRanges, other.BookmarkRanges);
			if (cmp != 0)
			{
				return cmp;
			}
			cmp = new OrdDefault<LanguageExt.Map<ParagraphKey, TextBounds>>().Compare(ParagraphRanges, other.ParagraphRanges);
			if (cmp != 0)
			{
				return cmp;
			}
			cmp = new OrdDefault<LanguageExt.Map<HeaderKey, TextBounds>>().Compare(HeaderRanges, other.HeaderRanges);
			if (cmp != 0)
			{
				return cmp;
			}
			cmp = new OrdDefault<LanguageExt.Map<AbstractKey, TextBounds>>().Compare(AbstractRanges, other.AbstractRanges);
			if (cmp != 0)
			{
				return cmp;
			}
			cmp = new OrdDefault<LanguageExt.Map<TableKey, TextBounds>>().Compare(TableRanges, other.TableRanges);
			if (cmp != 0)
			{
				return cmp;
			}
			cmp = new OrdDefault<LanguageExt.Map<FigureTitleKey, TextBounds>>().Compare(FigureTitleRanges, other.FigureTitleRanges);
			if (cmp != 0)
			{
				return cmp;
			}
			cmp = new OrdDefault<LanguageExt.Map<ReferenceKey, TextBounds>>().Compare(ReferenceRanges, other.ReferenceRanges);
			if (cmp != 0)
			{
				return cmp;
			}
			cmp = new OrdDefault<LanguageExt.Map<FieldKey, TextBounds>>().Compare(FieldsNotToCheck, other.FieldsNotToCheck);
			if (cmp != 0)
			{
				return cmp;
			}
			cmp = new OrdDefault<LanguageExt.Map<SectionKey, TextBounds>>().Compare(SectionsNotToCheck, other.SectionsNotToCheck);
			if (cmp != 0)
			{
				return cmp;
			}
			// ParasToRemoveForRefs is the last tie-breaker, so it affects the order only when
			// every other field compares equal.
			cmp = new OrdDefault<LanguageExt.Map<ParagraphKey, bool>>().Compare(ParasToRemoveForRefs, other.ParasToRemoveForRefs);
			if (cmp != 0)
			{
				return cmp;
			}

			// This is reached only when every field comparer returned 0.
			return 0;
		}

		/// <summary>
		/// Get the hash code
		/// </summary>
		/// <returns>Hash code</returns>
		public override int GetHashCode()
		{
			// The seed and multiplier are the 32-bit FNV offset basis and prime. The seed is
			// larger than int.MaxValue, so it is cast unchecked and becomes -2128831035. The
			// multiplications below wrap silently in the default unchecked context, but they would
			// throw OverflowException if the project were built with checked arithmetic.
			var hash = unchecked((int)2166136261);
			// Each step XORs one field's hash into the running value and then multiplies by the
			// prime, so the result depends on field order. This method must fold in the same
			// fields that Equals compares, so that equal instances always produce equal hashes.
			hash = (new HashableDefault<TextPosition>().GetHashCode(StartPoint) ^ hash) * 16777619;
			hash = (new HashableDefault<TextPosition>().GetHashCode(EndPoint) ^ hash) * 16777619;
			hash = (new HashableDefault<LanguageExt.Map<QuoteKey, TextBounds>>().GetHashCode(QuoteRanges) ^ hash) * 16777619;
			hash = (new HashableDefault<LanguageExt.Map<BookmarkKey, TextBounds>>().GetHashCode(BookmarkRanges) ^ hash) * 16777619;
			hash = (new HashableDefault<LanguageExt.Map<ParagraphKey, TextBounds>>().GetHashCode(ParagraphRanges) ^ hash) * 16777619;
			hash = (new HashableDefault<LanguageExt.Map<HeaderKey, TextBounds>>().GetHashCode(HeaderRanges) ^ hash) * 16777619;
			hash = (new HashableDefault<LanguageExt.Map<AbstractKey, TextBounds>>().GetHashCode(AbstractRanges) ^ hash) * 16777619;
			hash = (new HashableDefault<LanguageExt.Map<TableKey, TextBounds>>().GetHashCode(TableRanges) ^ hash) * 16777619;
			hash = (new HashableDefault<LanguageExt.Map<FigureTitleKey, TextBounds>>().GetHashCode(FigureTitleRanges) ^ hash) * 16777619;
			hash = (new HashableDefault<LanguageExt.Map<ReferenceKey, TextBounds>>().GetHashCode(ReferenceRanges) ^ hash) * 16777619;
			hash = (new HashableDefault<LanguageExt.Map<FieldKey, TextBounds>>().GetHashCode(FieldsNotToCheck) ^ hash) * 16777619;
			hash = (new HashableDefault<LanguageExt.Map<SectionKey, TextBounds>>().GetHashCode(SectionsNotToCheck) ^ hash) * 16777619;
			// When a field is added to the class, a step is needed here as well as in Equals,
			// CompareTo, ToString, the serialisation pair, Deconstruct, With and the constructor.
			hash = (new HashableDefault<LanguageExt.Map<ParagraphKey, bool>>().GetHashCode(ParasToRemoveForRefs) ^ hash) * 16777619;

			return hash;
		}


		/// <summary>
		/// Show the object as a string
		/// </summary>
		/// <returns>String version of the object</returns>
		public override string ToString()
		{
			// Fields print in constructor order, comma separated, inside parentheses.
			var s = new StringGeneration("(");
			// A null field prints as ⊥, so ToString does not throw on a partly filled instance.
			s.Append(isnull(StartPoint) ? "⊥" : $"{StartPoint}");
			s.Append(", ");
			s.Append(isnull(EndPoint) ? "⊥" : $"{EndPoint}");
			s.Append(", ");
			s.Append(isnull(QuoteRanges) ? "⊥" : $"{QuoteRanges}");
			s.Append(", ");
			s.Append(isnull(BookmarkRanges) ? "⊥" : $"{BookmarkRanges}");
			s.Append(", ");
			s.Append(isnull(ParagraphRanges) ? "⊥" : $"{ParagraphRanges}");
			s.Append(", ");
			s.Append(isnull(HeaderRanges) ? "⊥" : $"{HeaderRanges}");
			s.Append(", ");
			s.Append(isnull(AbstractRanges) ? "⊥" : $"{AbstractRanges}");
			s.Append(", ");
			s.Append(isnull(TableRanges) ? "⊥" : $"{TableRanges}");
			s.Append(", ");
			s.Append(isnull(FigureTitleRanges) ? "⊥" : $"{FigureTitleRanges}");
			s.Append(", ");
			s.Append(isnull(ReferenceRanges) ? "⊥" : $"{ReferenceRanges}");
			s.Append(", ");
			s.Append(isnull(FieldsNotToCheck) ? "⊥" : $"{FieldsNotToCheck}");
			s.Append(", ");
			s.Append(isnull(SectionsNotToCheck) ? "⊥" : $"{SectionsNotToCheck}");
			s.Append(", ");
			s.Append(isnull(ParasToRemoveForRefs) ? "⊥" : $"{ParasToRemoveForRefs}");
			s.Append(')');
			return s.ToString();
		}
		#endregion

		/// <summary>
		/// New object with the specified values
		/// </summary>
		/// <param name="StartPoint">Starting point for checking.</param>
		/// <param name="EndPoint">Ending point for checking.</param>
		/// <param name="QuoteRanges">Maps between the quote keys and the ranges they cover in the document.</param>
		/// <param name="BookmarkRanges">Maps between the bookmark keys and the ranges they cover in the document.</param>
		/// <param name="ParagraphRanges">Maps between the paragraph keys and the ranges they cover in the document.</param>
		/// <param name="HeaderRanges">Maps between the heasder keys and the ranges they cover in the document.</param>
		/// <param name="AbstractRanges">Maps between the abstracts keys and the ranges they cover in the document.</param>
		/// <param name="TableRanges">Maps between the table titles and the ranges they cover in the document.</param>
		/// <param name="ReferenceRanges">Maps between the reference keys and the ranges they cover in the document.</param>
		/// <param name="FieldsNotToCheck">Maps between the fields keys and the ranges they cover in the document.</param>
		/// <param name="SectionsNotToCheck">Maps between the sections keys and the ranges they cover in the document.</param>
		/// <param name="ParasToRemoveForRefs">Maps between the List Key and the element range where users have bookmarked the lists with check option turned on</param>
		/// <param name="FigureTitleRanges">Maps between the table titles and the ranges they cover in the document.</param>
		/// <returns>New object</returns>
		public SectionsData With(
			TextPosition StartPoint = null,
			TextPosition EndPoint = null,
			LanguageExt.Map<QuoteKey, TextBounds>? QuoteRanges = null,
			LanguageExt.Map<BookmarkKey, TextBounds>? BookmarkRanges = null,
			LanguageExt.Map<ParagraphKey, TextBounds>? ParagraphRanges = null,
			LanguageExt.Map<HeaderKey, TextBounds>? HeaderRanges = null,
			LanguageExt.Map<AbstractKey, TextBounds>? AbstractRanges = null,
			LanguageExt.Map<TableKey, TextBounds>? TableRanges = null,
			LanguageExt.Map<FigureTitleKey, TextBounds>? FigureTitleRanges = null,
			LanguageExt.Map<ReferenceKey, TextBounds>? ReferenceRanges = null,
			LanguageExt.Map<FieldKey, TextBounds>? FieldsNotToCheck = null,
			LanguageExt.Map<SectionKey, TextBounds>? SectionsNotToCheck = null,
			LanguageExt.Map<ParagraphKey, bool>? ParasToRemoveForRefs = null) =>
			new SectionsData(StartPoint ?? this.StartPoint, EndPoint ?? this.EndPoint, QuoteRanges ?? this.QuoteRanges, BookmarkRanges ?? this.BookmarkRanges, ParagraphRanges ?? this.ParagraphRanges, HeaderRanges ?? this.HeaderRanges, AbstractRanges ?? this.AbstractRanges, TableRanges ?? this.TableRanges, FigureTitleRanges ?? this.FigureTitleRanges, ReferenceRanges ?? this.ReferenceRanges, FieldsNotToCheck ?? this.FieldsNotToCheck, SectionsNotToCheck ?? this.SectionsNotToCheck, ParasToRemoveForRefs ?? this.ParasToRemoveForRefs);

        /// <summary>
        /// A lens to access the property <see cref="startPoint"/> in <see cref="SectionsData"/>.
        /// </summary>
        public static LanguageExt.Lens<SectionsData, TextPosition> startPoint { get; } = LanguageExt.Lens<SectionsData, TextPosition>.New
        (
            a => a.StartPoint,
            a => g => g.With(StartPoint: a)
        );

        /// <summary>
        /// A lens to access the property <see cref="endPoint"/> in <see cref="SectionsData"/>.
        /// </summary>
        public static LanguageExt.Lens<SectionsData, TextPosition> endPoint { get; } = LanguageExt.Lens<SectionsData, TextPosition>.New
        (
            a => a.EndPoint,
            a => g => g.With(EndPoint: a)
        );

        /// <summary>
        /// A lens to access the property <see cref="quoteRanges"/> in <see cref="SectionsData"/>.
        /// </summary>
        public static LanguageExt.Lens<SectionsData, LanguageExt.Map<QuoteKey, TextBounds>> quoteRanges { get; } = LanguageExt.Lens<SectionsData, LanguageExt.Map<QuoteKey, TextBounds>>.New
        (
            a => a.QuoteRanges,
            a => g => g.With(QuoteRanges: a)
        );

        /// <summary>
        /// A lens to access the property <see cref="bookmarkRanges"/> in <see cref="SectionsData"/>.
        /// </summary>
        public static LanguageExt.Lens<SectionsData, LanguageExt.Map<BookmarkKey, TextBounds>> bookmarkRanges { get; } = LanguageExt.Lens<SectionsData, LanguageExt.Map<BookmarkKey, TextBounds>>.New
        (
            a => a.BookmarkRanges,
            a => g => g.With(BookmarkRanges: a)
        );

        /// <summary>
        /// A lens to access the property <see cref="paragraphRanges"/> in <see cref="SectionsData"/>.
        /// </summary>
        public static LanguageExt.Lens<SectionsData, LanguageExt.Map<ParagraphKey, TextBounds>> paragraphRanges { get; } = LanguageExt.Lens<SectionsData, LanguageExt.Map<ParagraphKey, TextBounds>>.New
        (
            a => a.ParagraphRanges,
            a => g => g.With(ParagraphRanges: a)
        );

        /// <summary>
        /// A lens to access the property <see cref="headerRanges"/> in <see cref="SectionsData"/>.
        /// </summary>
        public static LanguageExt.Lens<SectionsData, LanguageExt.Map<HeaderKey, TextBounds>> headerRanges { get; } = LanguageExt.Lens<SectionsData, LanguageExt.Map<HeaderKey, TextBounds>>.New
        (
            a => a.HeaderRanges,
            a => g => g.With(HeaderRanges: a)
        );

        /// <summary>
        /// A lens to access the property <see cref="abstractRanges"/> in <see cref="SectionsData"/>.
        /// </summary>
        public static LanguageExt.Lens<SectionsData, LanguageExt.Map<AbstractKey, TextBounds>> abstractRanges { get; } = LanguageExt.Lens<SectionsData, LanguageExt.Map<AbstractKey, TextBounds>>.New
        (
            a => a.AbstractRanges,
            a => g => g.With(AbstractRanges: a)
        );

        /// <summary>
        /// A lens to access the property <see cref="tableRanges"/> in <see cref="SectionsData"/>.
        /// </summary>
        public static LanguageExt.Lens<SectionsData, LanguageExt.Map<TableKey, TextBounds>> tableRanges { get; } = LanguageExt.Lens<SectionsData, LanguageExt.Map<TableKey, TextBounds>>.New
        (
            a => a.TableRanges,
            a => g => g.With(TableRanges: a)
        );

        /// <summary>
        /// A lens to access the property <see cref="figureTitleRanges"/> in <see cref="SectionsData"/>.
        /// </summary>
        public static LanguageExt.Lens<SectionsData, LanguageExt.Map<FigureTitleKey, TextBounds>> figureTitleRanges { get; } = LanguageExt.Lens<SectionsData, LanguageExt.Map<FigureTitleKey, TextBounds>>.New
        (
            a => a.FigureTitleRanges,
            a => g => g.With(FigureTitleRanges: a)
        );

        /// <summary>
        /// A lens to access the property <see cref="referenceRanges"/> in <see cref="SectionsData"/>.
        /// </summary>
        public static LanguageExt.Lens<SectionsData, LanguageExt.Map<ReferenceKey, TextBounds>> referenceRanges { get; } = LanguageExt.Lens<SectionsData, LanguageExt.Map<ReferenceKey, TextBounds>>.New
        (
            a => a.ReferenceRanges,
            a => g => g.With(ReferenceRanges: a)
        );

        /// <summary>
        /// A lens to access the property <see cref="fieldsNotToCheck"/> in <see cref="SectionsData"/>.
        /// </summary>
        public static LanguageExt.Lens<SectionsData, LanguageExt.Map<FieldKey, TextBounds>> fieldsNotToCheck { get; } = LanguageExt.Lens<SectionsData, LanguageExt.Map<FieldKey, TextBounds>>.New
        (
            a => a.FieldsNotToCheck,
            a => g => g.With(FieldsNotToCheck: a)
        );

        /// <summary>
        /// A lens to access the property <see cref="sectionsNotToCheck"/> in <see cref="SectionsData"/>.
        /// </summary>
        public static LanguageExt.Lens<SectionsData, LanguageExt.Map<SectionKey, TextBounds>> sectionsNotToCheck { get; } = LanguageExt.Lens<SectionsData, LanguageExt.Map<SectionKey, TextBounds>>.New
        (
            a => a.SectionsNotToCheck,
            a => g => g.With(SectionsNotToCheck: a)
        );

        /// <summary>
        /// A lens to access the property <see cref="parasToRemoveForRefs"/> in <see cref="SectionsData"/>.
        /// </summary>
        public static LanguageExt.Lens<SectionsData, LanguageExt.Map<ParagraphKey, bool>> parasToRemoveForRefs { get; } = LanguageExt.Lens<SectionsData, LanguageExt.Map<ParagraphKey, bool>>.New
        (
            a => a.ParasToRemoveForRefs,
            a => g => g.With(ParasToRemoveForRefs: a)
        );


        /// <summary>
        /// This checksum is computed separately from GetHashCode, so the two can differ for the
        /// same value. The tuple order fixes the result, so reordering or inserting entries changes
        /// every stored checksum. value is dereferenced directly, so a null argument throws
        /// NullReferenceException.
        /// </summary>
        public static int GetChecksumHash(SectionsData value)
        {
            return ChecksumHashHelper.Calculate(
                (ChecksumHashHelper.HashCalculator<TextPosition>.Hash, value.StartPoint),
                (ChecksumHashHelper.HashCalculator<TextPosition>.Hash, value.EndPoint),
                (ChecksumHashHelper.HashCalculator<LanguageExt.Map<QuoteKey, TextBounds>>.Hash, value.QuoteRanges),
                (ChecksumHashHelper.HashCalculator<LanguageExt.Map<BookmarkKey, TextBounds>>.Hash, value.BookmarkRanges),
                (ChecksumHashHelper.HashCalculator<LanguageExt.Map<ParagraphKey, TextBounds>>.Hash, value.ParagraphRanges),
                (ChecksumHashHelper.HashCalculator<LanguageExt.Map<HeaderKey, TextBounds>>.Hash, value.HeaderRanges),
                (ChecksumHashHelper.HashCalculator<LanguageExt.Map<AbstractKey, TextBounds>>.Hash, value.AbstractRanges),
                (ChecksumHashHelper.HashCalculator<LanguageExt.Map<TableKey, TextBounds>>.Hash, value.TableRanges),
                (ChecksumHashHelper.HashCalculator<LanguageExt.Map<FigureTitleKey, TextBounds>>.Hash, value.FigureTitleRanges),
                (ChecksumHashHelper.HashCalculator<LanguageExt.Map<ReferenceKey, TextBounds>>.Hash, value.ReferenceRanges),
                (ChecksumHashHelper.HashCalculator<LanguageExt.Map<FieldKey, TextBounds>>.Hash, value.FieldsNotToCheck),
                (ChecksumHashHelper.HashCalculator<LanguageExt.Map<SectionKey, TextBounds>>.Hash, value.SectionsNotToCheck),
                (ChecksumHashHelper.HashCalculator<LanguageExt.Map<ParagraphKey, bool>>.Hash, value.ParasToRemoveForRefs));
        }
}
}
