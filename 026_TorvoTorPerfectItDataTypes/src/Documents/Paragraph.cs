/*
 * Holds one paragraph's recorded attributes as an immutable value: its type, optional text, layout
 * flags, table and border positions, numeric codes, an optional font name and an optional
 * caller-defined metadata value of type TMeta. Instances come from the public constructor, New or
 * the shared Empty default, and any change produces a fresh copy through With, which the per-field
 * lenses call to replace one field at a time. Equality, ordering, hashing, string output,
 * deconstruction and the serialization pair each walk the same twenty-five fields in declaration
 * order, so a new field has to be added to every one of them, and to the constructor, for them to
 * keep agreeing.
 */
using System;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Runtime.Serialization;
using TorvoTor.PerfectIt.DataTypes.Parameters;
using TorvoTor.PerfectIt.DataTypes.Style;
using LanguageExt;
using LanguageExt.ClassInstances;
using Newtonsoft.Json;
using RT.Comb;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Documents {
	/// <summary>
	///     Represents a paragraph within a Word document's flow.
	/// </summary>
	[Serializable]
	[NoChecksumHash]
	public sealed class Paragraph<TMeta> : IEquatable<Paragraph<TMeta>>, IComparable<Paragraph<TMeta>>, IComparable
	{

		/// <summary>
		/// Holds one lens per field, created once for each closed TMeta type when the nested class
		/// is first used. The public static properties further down hand out these same instances
		/// instead of building a new lens on every access.
		/// </summary>
		private static class Lenses
		{
			/// <summary>
			/// Each lens pairs a getter that reads the field with a setter that calls With, naming
			/// only that field, so the other twenty-four values are carried over unchanged. Because
			/// With falls back to the current value whenever its argument is null, setting this
			/// lens to a null ParagraphType keeps the paragraph's existing Type rather than
			/// clearing it.
			/// </summary>
			public static readonly LanguageExt.Lens<Paragraph<TMeta>, ParagraphType> type = LanguageExt.Lens<Paragraph<TMeta>, ParagraphType>.New(a =>  a.Type, a => x=> x.With(Type : a));
			/// <summary>
			/// With takes Text as a nullable Option, and the lens always passes a real Option
			/// value. Setting the lens to None therefore replaces the text with None rather than
			/// keeping the old text, unlike a null passed straight to With.
			/// </summary>
			public static readonly LanguageExt.Lens<Paragraph<TMeta>, LanguageExt.Option<ParagraphText>> text = LanguageExt.Lens<Paragraph<TMeta>, LanguageExt.Option<ParagraphText>>.New(a =>  a.Text, a => x=> x.With(Text : a));
			public static readonly LanguageExt.Lens<Paragraph<TMeta>, bool> isAbstract = LanguageExt.Lens<Paragraph<TMeta>, bool>.New(a =>  a.IsAbstract, a => x=> x.With(IsAbstract : a));
			public static readonly LanguageExt.Lens<Paragraph<TMeta>, bool> boldBullet = LanguageExt.Lens<Paragraph<TMeta>, bool>.New(a =>  a.BoldBullet, a => x=> x.With(BoldBullet : a));
			public static readonly LanguageExt.Lens<Paragraph<TMeta>, bool> colouredCell = LanguageExt.Lens<Paragraph<TMeta>, bool>.New(a =>  a.ColouredCell, a => x=> x.With(ColouredCell : a));
			public static readonly LanguageExt.Lens<Paragraph<TMeta>, bool> numbersInTable = LanguageExt.Lens<Paragraph<TMeta>, bool>.New(a =>  a.NumbersInTable, a => x=> x.With(NumbersInTable : a));
			public static readonly LanguageExt.Lens<Paragraph<TMeta>, bool> borderColour = LanguageExt.Lens<Paragraph<TMeta>, bool>.New(a =>  a.BorderColour, a => x=> x.With(BorderColour : a));
			public static readonly LanguageExt.Lens<Paragraph<TMeta>, bool> bulletFormat = LanguageExt.Lens<Paragraph<TMeta>, bool>.New(a =>  a.BulletFormat, a => x=> x.With(BulletFormat : a));
			/// <summary>
			/// The int lenses work the same way: setting columnNumber to 3 on a paragraph whose
			/// ColumnNumber is 1 returns a new paragraph with ColumnNumber 3, while the source
			/// paragraph still holds 1.
			/// </summary>
			public static readonly LanguageExt.Lens<Paragraph<TMeta>, int> columnNumber = LanguageExt.Lens<Paragraph<TMeta>, int>.New(a =>  a.ColumnNumber, a => x=> x.With(ColumnNumber : a));
			public static readonly LanguageExt.Lens<Paragraph<TMeta>, int> figurePoints = LanguageExt.Lens<Paragraph<TMeta>, int>.New(a =>  a.FigurePoints, a => x=> x.With(FigurePoints : a));
			public static readonly LanguageExt.Lens<Paragraph<TMeta>, int> headerNumbers = LanguageExt.Lens<Paragraph<TMeta>, int>.New(a =>  a.HeaderNumbers, a => x=> x.With(HeaderNumbers : a));
			public static readonly LanguageExt.Lens<Paragraph<TMeta>, int> signsOfReference = LanguageExt.Lens<Paragraph<TMeta>, int>.New(a =>  a.SignsOfReference, a => x=> x.With(SignsOfReference : a));
			public static readonly LanguageExt.Lens<Paragraph<TMeta>, int> inABorder = LanguageExt.Lens<Paragraph<TMeta>, int>.New(a =>  a.InABorder, a => x=> x.With(InABorder : a));
			public static readonly LanguageExt.Lens<Paragraph<TMeta>, int> paraStop = LanguageExt.Lens<Paragraph<TMeta>, int>.New(a =>  a.ParaStop, a => x=> x.With(ParaStop : a));
			public static readonly LanguageExt.Lens<Paragraph<TMeta>, int> paraTableCell = LanguageExt.Lens<Paragraph<TMeta>, int>.New(a =>  a.ParaTableCell, a => x=> x.With(ParaTableCell : a));
			public static readonly LanguageExt.Lens<Paragraph<TMeta>, int> rangeEnd = LanguageExt.Lens<Paragraph<TMeta>, int>.New(a =>  a.RangeEnd, a => x=> x.With(RangeEnd : a));
			public static readonly LanguageExt.Lens<Paragraph<TMeta>, int> typeOfCharacter = LanguageExt.Lens<Paragraph<TMeta>, int>.New(a =>  a.TypeOfCharacter, a => x=> x.With(TypeOfCharacter : a));
			public static readonly LanguageExt.Lens<Paragraph<TMeta>, bool> outsideBorder = LanguageExt.Lens<Paragraph<TMeta>, bool>.New(a =>  a.OutsideBorder, a => x=> x.With(OutsideBorder : a));
			public static readonly LanguageExt.Lens<Paragraph<TMeta>, int> paraPunctuationCode = LanguageExt.Lens<Paragraph<TMeta>, int>.New(a =>  a.ParaPunctuationCode, a => x=> x.With(ParaPunctuationCode : a));
			public static readonly LanguageExt.Lens<Paragraph<TMeta>, int> placeInTable = LanguageExt.Lens<Paragraph<TMeta>, int>.New(a =>  a.PlaceInTable, a => x=> x.With(PlaceInTable : a));
			public static readonly LanguageExt.Lens<Paragraph<TMeta>, int> rowNumber = LanguageExt.Lens<Paragraph<TMeta>, int>.New(a =>  a.RowNumber, a => x=> x.With(RowNumber : a));
			public static readonly LanguageExt.Lens<Paragraph<TMeta>, int> simpleHeadingCase = LanguageExt.Lens<Paragraph<TMeta>, int>.New(a =>  a.SimpleHeadingCase, a => x=> x.With(SimpleHeadingCase : a));
			/// <summary>
			/// As with text, the lens passes the Option itself, so setting FontName to None clears
			/// a previously set font name in the returned copy.
			/// </summary>
			public static readonly LanguageExt.Lens<Paragraph<TMeta>, LanguageExt.Option<string>> fontName = LanguageExt.Lens<Paragraph<TMeta>, LanguageExt.Option<string>>.New(a =>  a.FontName, a => x=> x.With(FontName : a));
			public static readonly LanguageExt.Lens<Paragraph<TMeta>, int> trackGraphics = LanguageExt.Lens<Paragraph<TMeta>, int>.New(a =>  a.TrackGraphics, a => x=> x.With(TrackGraphics : a));
			/// <summary>
			/// Setting Metadata to None clears it in the copy. A Some value replaces it whole;
			/// nothing is merged with the previous metadata.
			/// </summary>
			public static readonly LanguageExt.Lens<Paragraph<TMeta>, LanguageExt.Option<TMeta>> metadata = LanguageExt.Lens<Paragraph<TMeta>, LanguageExt.Option<TMeta>>.New(a =>  a.Metadata, a => x=> x.With(Metadata : a));
		}

		/// <summary>
		/// All fields are public and readonly, so a paragraph never changes after construction.
		/// Derived values come from With, the lenses or a new constructor call. Each field's
		/// meaning is given in the public constructor's parameter documentation.
		/// </summary>
		public readonly ParagraphType Type;
		/// <summary>
		/// None means no text was recorded, which is distinct from a Some holding an empty
		/// ParagraphText.
		/// </summary>
		public readonly Option<ParagraphText> Text;
		public readonly bool IsAbstract;
		public readonly bool BoldBullet;
		public readonly bool ColouredCell;
		public readonly bool NumbersInTable;
		public readonly bool BorderColour;
		public readonly bool BulletFormat;
		public readonly int ColumnNumber;
		public readonly int FigurePoints;
		public readonly int HeaderNumbers;
		public readonly int SignsOfReference;
		public readonly int InABorder;
		public readonly int ParaStop;
		public readonly int ParaTableCell;
		/// <summary>
		/// A character index into the document. It is compared only after many earlier fields in
		/// CompareTo, so it does not drive the default sort order on its own.
		/// </summary>
		public readonly int RangeEnd;
		public readonly int TypeOfCharacter;
		public readonly bool OutsideBorder;
		public readonly int ParaPunctuationCode;
		public readonly int PlaceInTable;
		public readonly int RowNumber;
		public readonly int SimpleHeadingCase;
		/// <summary>
		/// Optional, so a missing font is None rather than a null string.
		/// </summary>
		public readonly Option<string> FontName;
		public readonly int TrackGraphics;
		/// <summary>
		/// Generic payload supplied by the caller. It takes part in equality, ordering and hashing
		/// through TMeta's default comparers.
		/// </summary>
		public readonly Option<TMeta> Metadata;

		/// <summary>
		/// Deserialization constructor, the counterpart of GetObjectData. It reads every field back
		/// under the key nameof(field) and unboxes it with a cast. If a key is absent,
		/// SerializationInfo.GetValue throws a SerializationException, so data written before a
		/// field was added or renamed will not load.
		/// </summary>
		private Paragraph(SerializationInfo info, StreamingContext context) {
			Type = (ParagraphType) info.GetValue(nameof(Type), typeof(ParagraphType));
			Text = (Option<ParagraphText>) info.GetValue(nameof(Text), typeof(Option<ParagraphText>));
			IsAbstract = (bool) info.GetValue(nameof(IsAbstract), typeof(bool));
			BoldBullet = (bool) info.GetValue(nameof(BoldBullet), typeof(bool));
			ColouredCell = (bool) info.GetValue(nameof(ColouredCell), typeof(bool));
			NumbersInTable = (bool) info.GetValue(nameof(NumbersInTable), typeof(bool));
			BorderColour = (bool) info.GetValue(nameof(BorderColour), typeof(bool));
			BulletFormat = (bool) info.GetValue(nameof(BulletFormat), typeof(bool));
			ColumnNumber = (int) info.GetValue(nameof(ColumnNumber), typeof(int));
			FigurePoints = (int) info.GetValue(nameof(FigurePoints), typeof(int));
			HeaderNumbers = (int) info.GetValue(nameof(HeaderNumbers), typeof(int));
			SignsOfReference = (int) info.GetValue(nameof(SignsOfReference), typeof(int));
			InABorder = (int) info.GetValue(nameof(InABorder), typeof(int));
			ParaStop = (int) info.GetValue(nameof(ParaStop), typeof(int));
			ParaTableCell = (int) info.GetValue(nameof(ParaTableCell), typeof(int));
			RangeEnd = (int) info.GetValue(nameof(RangeEnd), typeof(int));
			TypeOfCharacter = (int) info.GetValue(nameof(TypeOfCharacter), typeof(int));
			OutsideBorder = (bool) info.GetValue(nameof(OutsideBorder), typeof(bool));
			ParaPunctuationCode = (int) info.GetValue(nameof(ParaPunctuationCode), typeof(int));
			PlaceInTable = (int) info.GetValue(nameof(PlaceInTable), typeof(int));
			RowNumber = (int) info.GetValue(nameof(RowNumber), typeof(int));
			SimpleHeadingCase = (int) info.GetValue(nameof(SimpleHeadingCase), typeof(int));
			FontName = (Option<string>) info.GetValue(nameof(FontName), typeof(Option<string>));
			TrackGraphics = (int) info.GetValue(nameof(TrackGraphics), typeof(int));
			Metadata = (Option<TMeta>) info.GetValue(nameof(Metadata), typeof(Option<TMeta>));
		}

		/// <summary>
		///     Constructor.
		/// </summary>
		/// <param name="Type">Paragraph type information from the XML tag TGPConstants.</param>
		/// <param name="Text">Text from the paragraph.</param>
		/// <param name="IsAbstract">True if the paragraph is before the TOC etc.</param>
		/// <param name="BoldBullet">Bold character found in bullet font.</param>
		/// <param name="NumbersInTable">First character is '.' and rest are digits.</param>
		/// <param name="BorderColour"> (Field of eparaCHToCB record in unmanaged, appears to be used for eparaTableHeading)</param>
		/// <param name="ColumnNumber">Column number.</param>
		/// <param name="FigurePoints">If para is in table and NumbersInTable is true, {0;1;2;3} see Paragraph.PlaceInTable for details.</param>
		/// <param name="HeaderNumbers">Required section/subsection references, calculated in PerfectIt.Word.Document</param>
		/// <param name="SignsOfReference">Specifies that a digit character is replaced by '#'.</param>
		/// <param name="InABorder">True when para text is within a border of any colour/width/style.</param>
		/// <param name="ParaStop">Last char is typically a full stop, semi-colon, but may also be ':' or ')'.</param>
		/// <param name="ParaTableCell">A TGPConstants format code - ParaTableCellCode.</param>
		/// <param name="RangeEnd">Paragraph end character index in document.</param>
		/// <param name="TypeOfCharacter">Status of first token, see TypeOfCharacterCode.</param>
		/// <param name="OutsideBorder">True when para text is within a border of any colour/width/style AND there is either a preceding, succeeding or both paragraphs that are not within borders.</param>
		/// <param name="ParaPunctuationCode">Status of last, non-whitespace token, see ParagraphPunctuationCode.</param>
		/// <param name="PlaceInTable">If para is in table and NumbersInTable is true, 0 = paras before the last, 1 = last para, 2 = paras after the last, 3 = only paragraph, look at parent table's FigurePointsInTable</param>
		/// <param name="RowNumber">Row number.</param>
		/// <param name="SimpleHeadingCase">Heading capitalisation options.</param>
		/// <param name="TrackGraphics">Set to true when graphic (sizing handle) is tracked. This is an unmanaged flag specified by the Graphics checker.</param>
		/// <param name="Metadata">Additional information.</param>
		public Paragraph(ParagraphType Type, Option<ParagraphText> Text, bool IsAbstract, bool BoldBullet, bool ColouredCell,
		                 bool NumbersInTable, bool BorderColour, bool BulletFormat, int ColumnNumber, int FigurePoints, int HeaderNumbers,
		                 int SignsOfReference, int InABorder, int ParaStop, int ParaTableCell, int RangeEnd, int TypeOfCharacter, bool OutsideBorder,
		                 int ParaPunctuationCode, int PlaceInTable, int RowNumber, int SimpleHeadingCase, Option<string> FontName, int TrackGraphics,
		                 Option<TMeta> Metadata) {
			// Stores every argument as given, with no validation. A null Type or an out-of-range
			// code is accepted here and only surfaces later, for example in CompareTo or ToString.
			this.Type = Type;
			this.Text = Text;
			this.IsAbstract = IsAbstract;
			this.BoldBullet = BoldBullet;
			this.ColouredCell = ColouredCell;
			this.NumbersInTable = NumbersInTable;
			this.BorderColour = BorderColour;
			this.BulletFormat = BulletFormat;
			this.ColumnNumber = ColumnNumber;
			this.FigurePoints = FigurePoints;
			this.HeaderNumbers = HeaderNumbers;
			this.SignsOfReference = SignsOfReference;
			this.InABorder = InABorder;
			this.ParaStop = ParaStop;
			this.ParaTableCell = ParaTableCell;
			this.RangeEnd = RangeEnd;
			this.TypeOfCharacter = TypeOfCharacter;
			this.OutsideBorder = OutsideBorder;
			this.ParaPunctuationCode = ParaPunctuationCode;
			this.PlaceInTable = PlaceInTable;
			this.RowNumber = RowNumber;
			this.SimpleHeadingCase = SimpleHeadingCase;
			this.FontName = FontName;
			this.TrackGraphics = TrackGraphics;
			this.Metadata = Metadata;
		}

		/// <summary>
		///     Equality override.
		/// </summary>
		public static bool operator == (Paragraph<TMeta> x, Paragraph<TMeta> y) {
			// ReferenceEquals covers the case where both sides are the same object or both are
			// null. When x is null and y is not, x?.Equals(y) yields null, which is not equal to
			// true, so the result is false without throwing.
			return ReferenceEquals(x, y) || x?.Equals(y) == true;
		}

		/// <summary>
		///     Not equal override.
		/// </summary>
		public static bool operator != (Paragraph<TMeta> x, Paragraph<TMeta> y) {
			// Defined through == so the two operators cannot disagree, including on null operands.
			return !(x == y);
		}

		/// <summary>
		///     Greater than override.
		/// </summary>
		public static bool operator > (Paragraph<TMeta> x, Paragraph<TMeta> y) {
			// A null x is never greater. A non-null x against a null y is greater, because
			// CompareTo returns 1 when its argument is null. The x != null test uses the
			// overloaded operator, which resolves safely through ReferenceEquals.
			return (!ReferenceEquals(x, y)) && x != null && x.CompareTo(y) > 0;
		}

		/// <summary>
		///     Less than override.
		/// </summary>
		public static bool operator < (Paragraph<TMeta> x, Paragraph<TMeta> y) {
			// The null check has to come before x.CompareTo. Null x with non-null y counts as
			// less, and both null is already excluded by the ReferenceEquals test, so CompareTo is
			// reached only with a non-null x.
			return (!ReferenceEquals(x, y)) && ((x == null && y != null) || x.CompareTo(y) < 0);
		}

		/// <summary>
		///     Greater than or equal override.
		/// </summary>
		public static bool operator >= (Paragraph<TMeta> x, Paragraph<TMeta> y) {
			// Identical references, including two nulls, count as greater than or equal. A null x
			// against a non-null y is false, since x != null fails before CompareTo runs.
			return (ReferenceEquals(x, y)) || (x != null && x.CompareTo(y) >= 0);
		}

		/// <summary>
		///     Less than or equal override.
		/// </summary>
		public static bool operator <= (Paragraph<TMeta> x, Paragraph<TMeta> y) {
			// Mirrors the less-than operator, but two nulls or the same reference return true.
			// When x is non-null, the result follows CompareTo(y) <= 0.
			return (ReferenceEquals(x, y)) || ((x == null && y != null) || x.CompareTo(y) <= 0);
		}

		/// <summary>
		///     Deconstructor.
		/// </summary>
		public void Deconstruct(out ParagraphType Type, out Option<ParagraphText> Text, out bool IsAbstract, out bool BoldBullet,
		                        out bool ColouredCell, out bool NumbersInTable, out bool BorderColour, out bool BulletFormat, out int ColumnNumber,
		                        out int FigurePoints, out int HeaderNumbers, out int SignsOfReference, out int InABorder, out int ParaStop,
		                        out int ParaTableCell, out int RangeEnd, out int TypeOfCharacter, out bool OutsideBorder, out int ParaPunctuationCode, out int PlaceInTable, out int RowNumber,
		                        out int SimpleHeadingCase, out Option<string> FontName, out int TrackGraphics, out Option<TMeta> Metadata) {
			// The out parameters follow the constructor's argument order, so the values from a
			// positional deconstruction can be passed straight back to New or the constructor to
			// rebuild an equal paragraph.
			Type = this.Type;
			Text = this.Text;
			IsAbstract = this.IsAbstract;
			BoldBullet = this.BoldBullet;
			ColouredCell = this.ColouredCell;
			NumbersInTable = this.NumbersInTable;
			BorderColour = this.BorderColour;
			BulletFormat = this.BulletFormat;
			ColumnNumber = this.ColumnNumber;
			FigurePoints = this.FigurePoints;
			HeaderNumbers = this.HeaderNumbers;
			SignsOfReference = this.SignsOfReference;
			InABorder = this.InABorder;
			ParaStop = this.ParaStop;
			ParaTableCell = this.ParaTableCell;
			RangeEnd = this.RangeEnd;
			TypeOfCharacter = this.TypeOfCharacter;
			OutsideBorder = this.OutsideBorder;
			ParaPunctuationCode = this.ParaPunctuationCode;
			PlaceInTable = this.PlaceInTable;
			RowNumber = this.RowNumber;
			SimpleHeadingCase = this.SimpleHeadingCase;
			FontName = this.FontName;
			TrackGraphics = this.TrackGraphics;
			Metadata = this.Metadata;
		}

		/// <summary>
		///     created by serializer
		/// </summary>
		/// <param name="info">SerializationInfo</param>
		/// <param name="context">StreamingContext</param>
		public void GetObjectData(SerializationInfo info, StreamingContext context) {
			// Writes each field under its nameof key. The private deserializing constructor reads
			// the same keys, so renaming a field changes its stored key on both sides and breaks
			// the loading of previously serialized data.
			info.AddValue(nameof(Type), Type);
			info.AddValue(nameof(Text), Text);
			info.AddValue(nameof(IsAbstract), IsAbstract);
			info.AddValue(nameof(BoldBullet), BoldBullet);
			info.AddValue(nameof(ColouredCell), ColouredCell);
			info.AddValue(nameof(NumbersInTable), NumbersInTable);
			info.AddValue(nameof(BorderColour), BorderColour);
			info.AddValue(nameof(BulletFormat), BulletFormat);
			info.AddValue(nameof(ColumnNumber), ColumnNumber);
			info.AddValue(nameof(FigurePoints), FigurePoints);
			info.AddValue(nameof(HeaderNumbers), HeaderNumbers);
			info.AddValue(nameof(SignsOfReference), SignsOfReference);
			info.AddValue(nameof(InABorder), InABorder);
			info.AddValue(nameof(ParaStop), ParaStop);
			info.AddValue(nameof(ParaTableCell), ParaTableCell);
			info.AddValue(nameof(RangeEnd), RangeEnd);
			info.AddValue(nameof(TypeOfCharacter), TypeOfCharacter);
			info.AddValue(nameof(OutsideBorder), OutsideBorder);
			info.AddValue(nameof(ParaPunctuationCode), ParaPunctuationCode);
			info.AddValue(nameof(PlaceInTable), PlaceInTable);
			info.AddValue(nameof(RowNumber), RowNumber);
			info.AddValue(nameof(SimpleHeadingCase), SimpleHeadingCase);
			info.AddValue(nameof(FontName), FontName);
			info.AddValue(nameof(TrackGraphics), TrackGraphics);
			info.AddValue(nameof(Metadata), Metadata);
		}

		/// <summary>
		///     Default instance.
		/// </summary>
		public static readonly Paragraph<TMeta> Empty = new Paragraph<TMeta>(ParagraphTypeCon.Blank(), ParagraphText.Empty, false, //
		                                                                     false, false, false, false, //
		                                                                     false, 0, 0, 0, 0, //
		                                                                     0, 0, 0, 0, 0, //
		                                                                     false, 0, 0, 0, 0, //
		                                                                     Option<string>.None, 0, Option<TMeta>.None);

		/// <summary>
		///     Compile-safe, more stable constructor.
		/// </summary>
		[Pure]
		public static Paragraph<TMeta> New(ParagraphType Type, Option<ParagraphText> Text, bool IsAbstract, bool BoldBullet, bool ColouredCell,
		                                   bool NumbersInTable, bool BorderColour, bool BulletFormat, int ColumnNumber, int FigurePoints, int HeaderNumbers,
		                                   int SignsOfReference, int InABorder, int ParaStop, int ParaTableCell, int RangeEnd, int TypeOfCharacter, bool OutsideBorder,
		                                   int ParaPunctuationCode, int PlaceInTable, int RowNumber, int SimpleHeadingCase, Option<string> FontName, int TrackGraphics,
		                                   Option<TMeta> Metadata) {
			// Forwards to the public constructor with identical argument order and no extra
			// checks. As a static method it can be passed around as a function value where a
			// constructor cannot.
			return new Paragraph<TMeta>(Type, Text, IsAbstract, BoldBullet, ColouredCell, //
			                            NumbersInTable, BorderColour, BulletFormat, ColumnNumber, FigurePoints, //
			                            HeaderNumbers, SignsOfReference, InABorder, ParaStop, ParaTableCell, //
			                            RangeEnd, TypeOfCharacter, OutsideBorder, ParaPunctuationCode, PlaceInTable, //
			                            RowNumber, SimpleHeadingCase, FontName, TrackGraphics, Metadata);
		}

		/// <summary>
		///     Lens interfaces.
		/// </summary>
		public static Lens<Paragraph<TMeta>, ParagraphType> type => Lenses.type;
		/// <summary>
		/// Each property returns the cached lens from Lenses rather than creating a new one.
		/// Setting through it yields a new paragraph via With. For example, setting rangeEnd to 120
		/// on Empty gives a paragraph equal to Empty except that RangeEnd is 120.
		/// </summary>
		public static Lens<Paragraph<TMeta>, LanguageExt.Option<ParagraphText>> text => Lenses.text;
		public static Lens<Paragraph<TMeta>, bool> isAbstract => Lenses.isAbstract;
		public static Lens<Paragraph<TMeta>, bool> boldBullet => Lenses.boldBullet;
		public static Lens<Paragraph<TMeta>, bool> colouredCell => Lenses.colouredCell;
		public static Lens<Paragraph<TMeta>, bool> numbersInTable => Lenses.numbersInTable;
		public static Lens<Paragraph<TMeta>, bool> borderColour => Lenses.borderColour;
		public static Lens<Paragraph<TMeta>, bool> bulletFormat => Lenses.bulletFormat;
		public static Lens<Paragraph<TMeta>, int> columnNumber => Lenses.columnNumber;
		public static Lens<Paragraph<TMeta>, int> figurePoints => Lenses.figurePoints;
		public static Lens<Paragraph<TMeta>, int> headerNumbers => Lenses.headerNumbers;
		public static Lens<Paragraph<TMeta>, int> signsOfReference => Lenses.signsOfReference;
		public static Lens<Paragraph<TMeta>, int> inABorder => Lenses.inABorder;
		public static Lens<Paragraph<TMeta>, int> paraStop => Lenses.paraStop;
		public static Lens<Paragraph<TMeta>, int> paraTableCell => Lenses.paraTableCell;
		public static Lens<Paragraph<TMeta>, int> rangeEnd => Lenses.rangeEnd;
		public static Lens<Paragraph<TMeta>, int> typeOfCharacter => Lenses.typeOfCharacter;
		public static Lens<Paragraph<TMeta>, bool> outsideBorder => Lenses.outsideBorder;
		public static Lens<Paragraph<TMeta>, int> paraPunctuationCode => Lenses.paraPunctuationCode;
		public static Lens<Paragraph<TMeta>, int> placeInTable => Lenses.placeInTable;
		public static Lens<Paragraph<TMeta>, int> rowNumber => Lenses.rowNumber;
		public static Lens<Paragraph<TMeta>, int> simpleHeadingCase => Lenses.simpleHeadingCase;
		public static Lens<Paragraph<TMeta>, LanguageExt.Option<string>> fontName => Lenses.fontName;
		public static Lens<Paragraph<TMeta>, int> trackGraphics => Lenses.trackGraphics;
		/// <summary>
		/// Of the twenty-five lenses, this one alone carries the generic TMeta type.
		/// </summary>
		public static Lens<Paragraph<TMeta>, LanguageExt.Option<TMeta>> metadata => Lenses.metadata;

		/// <summary>
		///     With-er.
		/// </summary>
		[Pure]
		public Paragraph<TMeta> With(ParagraphType Type = null, Option<ParagraphText>? Text = null, bool? IsAbstract = null,
		                             bool? BoldBullet = null, bool? ColouredCell = null, bool? NumbersInTable = null,
		                             bool? BorderColour = null, bool? BulletFormat = null, int? ColumnNumber = null, int? FigurePoints = null,
		                             int? HeaderNumbers = null, int? SignsOfReference = null, int? InABorder = null, int? ParaStop = null,
		                             int? ParaTableCell = null, int? RangeEnd = null, int? TypeOfCharacter = null, bool? OutsideBorder = null,
		                             int? ParaPunctuationCode = null, int? PlaceInTable = null, int? RowNumber = null, int? SimpleHeadingCase = null,
		                             Option<string>? FontName = null, int? TrackGraphics = null, Option<TMeta>? Metadata = null) =>
			new Paragraph<TMeta>(Type ?? this.Type, Text ?? this.Text, IsAbstract ?? this.IsAbstract,
			                     BoldBullet ?? this.BoldBullet, ColouredCell ?? this.ColouredCell,
			                     NumbersInTable ?? this.NumbersInTable, BorderColour ?? this.BorderColour,
			                     BulletFormat ?? this.BulletFormat, ColumnNumber ?? this.ColumnNumber,
			                     FigurePoints ?? this.FigurePoints, HeaderNumbers ?? this.HeaderNumbers,
			                     SignsOfReference ?? this.SignsOfReference, InABorder ?? this.InABorder,
			                     ParaStop ?? this.ParaStop, ParaTableCell ?? this.ParaTableCell, RangeEnd ?? this.RangeEnd,
			                     TypeOfCharacter ?? this.TypeOfCharacter, OutsideBorder ?? this.OutsideBorder,
			                     ParaPunctuationCode ?? this.ParaPunctuationCode, PlaceInTable ?? this.PlaceInTable,
			                     RowNumber ?? this.RowNumber, SimpleHeadingCase ?? this.SimpleHeadingCase, FontName ?? this.FontName,
			                     TrackGraphics ?? this.TrackGraphics, Metadata ?? this.Metadata);

		/// <summary>
		///     Equality implementation.
		/// </summary>
		public bool Equals(Paragraph<TMeta> other) {
			// A null argument is never equal. Fields are then compared in declaration order, and
			// the method stops at the first field whose values differ.
			if (isnull(other)) return false;
			// EqDefault defers to the type's own equality, so two distinct ParagraphType objects
			// count as equal only if ParagraphType's equality says so.
			if (!new EqDefault<ParagraphType>().Equals(Type, other.Type)) return false;
			// Option equality compares the contained values, so two Some texts are equal when
			// their ParagraphText values are equal, and None equals only None.
			if (!new EqDefault<Option<ParagraphText>>().Equals(Text, other.Text)) return false;
			if (!new EqDefault<bool>().Equals(IsAbstract, other.IsAbstract)) return false;
			if (!new EqDefault<bool>().Equals(BoldBullet, other.BoldBullet)) return false;
			if (!new EqDefault<bool>().Equals(ColouredCell, other.ColouredCell)) return false;
			if (!new EqDefault<bool>().Equals(NumbersInTable, other.NumbersInTable)) return false;
			if (!new EqDefault<bool>().Equals(BorderColour, other.BorderColour)) return false;
			if (!new EqDefault<bool>().Equals(BulletFormat, other.BulletFormat)) return false;
			if (!new EqDefault<int>().Equals(ColumnNumber, other.ColumnNumber)) return false;
			if (!new EqDefault<int>().Equals(FigurePoints, other.FigurePoints)) return false;
			if (!new EqDefault<int>().Equals(HeaderNumbers, other.HeaderNumbers)) return false;
			if (!new EqDefault<int>().Equals(SignsOfReference, other.SignsOfReference)) return false;
			if (!new EqDefault<int>().Equals(InABorder, other.InABorder)) return false;
			if (!new EqDefault<int>().Equals(ParaStop, other.ParaStop)) return false;
			if (!new EqDefault<int>().Equals(ParaTableCell, other.ParaTableCell)) return false;
			if (!new EqDefault<int>().Equals(RangeEnd, other.RangeEnd)) return false;
			if (!new EqDefault<int>().Equals(TypeOfCharacter, other.TypeOfCharacter)) return false;
			if (!new EqDefault<bool>().Equals(OutsideBorder, other.OutsideBorder)) return false;
			if (!new EqDefault<int>().Equals(ParaPunctuationCode, other.ParaPunctuationCode)) return false;
			if (!new EqDefault<int>().Equals(PlaceInTable, other.PlaceInTable)) return false;
			if (!new EqDefault<int>().Equals(RowNumber, other.RowNumber)) return false;
			if (!new EqDefault<int>().Equals(SimpleHeadingCase, other.SimpleHeadingCase)) return false;
			if (!new EqDefault<Option<string>>().Equals(FontName, other.FontName)) return false;
			if (!new EqDefault<int>().Equals(TrackGraphics, other.TrackGraphics)) return false;
			// Metadata equality rests on TMeta's default equality. A TMeta without value equality
			// makes two otherwise identical paragraphs unequal unless they share the same metadata
			// instance.
			if (!new EqDefault<Option<TMeta>>().Equals(Metadata, other.Metadata)) return false;
			// Reached only when all twenty-five fields match. This is also the only case in which
			// CompareTo returns 0 and GetHashCode sees identical inputs, which keeps the three
			// methods consistent.
			return true;
		}

		/// <summary>
		///     Equality override.
		/// </summary>
		public override bool Equals(object obj) {
			// A null argument or an object of any other type fails the pattern test and gives
			// false. Otherwise the call goes to the typed field-by-field comparison.
			return obj is Paragraph<TMeta> paragraph && Equals(paragraph);
		}

		/// <summary>
		///     CompareTo (IComparable) override.
		/// </summary>
		public int CompareTo(object obj) {
			// The as cast turns a null argument or a non-paragraph object into null. Both cases
			// then return 1, so this paragraph sorts after them.
			var other = obj as Paragraph<TMeta>;
			return other is null ? 1 : CompareTo(other);
		}

		/// <summary>
		/// Orders paragraphs lexicographically by field in declaration order, returning the first
		/// non-zero comparison. A null argument sorts before this paragraph.
		/// </summary>
		public int CompareTo(Paragraph<TMeta> other) {
			if (isnull(other)) return 1;
			int comp;
			// Type has the highest priority. Two paragraphs with different types are ordered by
			// their types alone, whatever their text or position.
			comp = new OrdDefault<ParagraphType>().Compare(Type, other.Type);
			if (comp != 0) return comp;
			comp = new OrdDefault<Option<ParagraphText>>().Compare(Text, other.Text);
			if (comp != 0) return comp;
			// OrdDefault orders bool values false before true, so for otherwise tied paragraphs a
			// non-abstract paragraph sorts ahead of an abstract one.
			comp = new OrdDefault<bool>().Compare(IsAbstract, other.IsAbstract);
			if (comp != 0) return comp;
			comp = new OrdDefault<bool>().Compare(BoldBullet, other.BoldBullet);
			if (comp != 0) return comp;
			comp = new OrdDefault<bool>().Compare(ColouredCell, other.ColouredCell);
			if (comp != 0) return comp;
			comp = new OrdDefault<bool>().Compare(NumbersInTable, other.NumbersInTable);
			if (comp != 0) return comp;
			comp = new OrdDefault<bool>().Compare(BorderColour, other.BorderColour);
			if (comp != 0) return comp;
			comp = new OrdDefault<bool>().Compare(BulletFormat, other.BulletFormat);
			if (comp != 0) return comp;
			comp = new OrdDefault<int>().Compare(ColumnNumber, other.ColumnNumber);
			if (comp != 0) return comp;
			comp = new OrdDefault<int>().Compare(FigurePoints, other.FigurePoints);
			if (comp != 0) return comp;
			comp = new OrdDefault<int>().Compare(HeaderNumbers, other.HeaderNumbers);
			if (comp != 0) return comp;
			comp = new OrdDefault<int>().Compare(SignsOfReference, other.SignsOfReference);
			if (comp != 0) return comp;
			comp = new OrdDefault<int>().Compare(InABorder, other.InABorder);
			if (comp != 0) return comp;
			comp = new OrdDefault<int>().Compare(ParaStop, other.ParaStop);
			if (comp != 0) return comp;
			comp = new OrdDefault<int>().Compare(ParaTableCell, other.ParaTableCell);
			if (comp != 0) return comp;
			// RangeEnd is consulted only after fifteen earlier fields tie. Given paragraphs A
			// (Type X, RangeEnd 500) and B (Type Y, RangeEnd 10), the result depends only on how X
			// compares to Y, so this ordering is not document order.
			comp = new OrdDefault<int>().Compare(RangeEnd, other.RangeEnd);
			if (comp != 0) return comp;
			comp = new OrdDefault<int>().Compare(TypeOfCharacter, other.TypeOfCharacter);
			if (comp != 0) return comp;
			comp = new OrdDefault<bool>().Compare(OutsideBorder, other.OutsideBorder);
			if (comp != 0) return comp;
			comp = new OrdDefault<int>().Compare(ParaPunctuationCode, other.ParaPunctuationCode);
			if (comp != 0) return comp;
			comp = new OrdDefault<int>().Compare(PlaceInTable, other.PlaceInTable);
			if (comp != 0) return comp;
			comp = new OrdDefault<int>().Compare(RowNumber, other.RowNumber);
			if (comp != 0) return comp;
			comp = new OrdDefault<int>().Compare(SimpleHeadingCase, other.SimpleHeadingCase);
			if (comp != 0) return comp;
			comp = new OrdDefault<Option<string>>().Compare(FontName, other.FontName);
			if (comp != 0) return comp;
			comp = new OrdDefault<int>().Compare(TrackGraphics, other.TrackGraphics);
			if (comp != 0) return comp;
			// Metadata is compared last, through TMeta's default ordering, which is reached only
			// when every other field ties.
			comp = new OrdDefault<Option<TMeta>>().Compare(Metadata, other.Metadata);
			if (comp != 0) return comp;

			// Reached only when all twenty-five comparisons return 0, which matches the condition
			// under which Equals returns true.
			return 0;
		}

		/// <summary>
		///     GetHashCode override.
		/// </summary>
		public override int GetHashCode() {
			// unchecked lets the repeated multiplications wrap on overflow instead of throwing,
			// even in a build where checked arithmetic is on.
			unchecked {
				// Mixes field hashes in the FNV-1a pattern: start from a fixed seed, then for each
				// field XOR in its hash and multiply by the fixed prime. Because the
				// multiplication depends on position, swapping the values of two fields normally
				// changes the result.
				var hashCode = -2128831035;
				// Each field's hash comes from the same EqDefault comparer that Equals uses for
				// it, so paragraphs that Equals treats as equal always produce the same hash code.
				hashCode = (hashCode ^ new EqDefault<ParagraphType>().GetHashCode(Type)) * 16777619;
				hashCode = (hashCode ^ new EqDefault<Option<ParagraphText>>().GetHashCode(Text)) * 16777619;
				hashCode = (hashCode ^ new EqDefault<bool>().GetHashCode(IsAbstract)) * 16777619;
				hashCode = (hashCode ^ new EqDefault<bool>().GetHashCode(BoldBullet)) * 16777619;
				hashCode = (hashCode ^ new EqDefault<bool>().GetHashCode(ColouredCell)) * 16777619;
				hashCode = (hashCode ^ new EqDefault<bool>().GetHashCode(NumbersInTable)) * 16777619;
				hashCode = (hashCode ^ new EqDefault<bool>().GetHashCode(BorderColour)) * 16777619;
				hashCode = (hashCode ^ new EqDefault<bool>().GetHashCode(BulletFormat)) * 16777619;
				hashCode = (hashCode ^ new EqDefault<int>().GetHashCode(ColumnNumber)) * 16777619;
				hashCode = (hashCode ^ new EqDefault<int>().GetHashCode(FigurePoints)) * 16777619;
				hashCode = (hashCode ^ new EqDefault<int>().GetHashCode(HeaderNumbers)) * 16777619;
				hashCode = (hashCode ^ new EqDefault<int>().GetHashCode(SignsOfReference)) * 16777619;
				hashCode = (hashCode ^ new EqDefault<int>().GetHashCode(InABorder)) * 16777619;
				hashCode = (hashCode ^ new EqDefault<int>().GetHashCode(ParaStop)) * 16777619;
				hashCode = (hashCode ^ new EqDefault<int>().GetHashCode(ParaTableCell)) * 16777619;
				hashCode = (hashCode ^ new EqDefault<int>().GetHashCode(RangeEnd)) * 16777619;
				hashCode = (hashCode ^ new EqDefault<int>().GetHashCode(TypeOfCharacter)) * 16777619;
				hashCode = (hashCode ^ new EqDefault<bool>().GetHashCode(OutsideBorder)) * 16777619;
				hashCode = (hashCode ^ new EqDefault<int>().GetHashCode(ParaPunctuationCode)) * 16777619;
				hashCode = (hashCode ^ new EqDefault<int>().GetHashCode(PlaceInTable)) * 16777619;
				hashCode = (hashCode ^ new EqDefault<int>().GetHashCode(RowNumber)) * 16777619;
				hashCode = (hashCode ^ new EqDefault<int>().GetHashCode(SimpleHeadingCase)) * 16777619;
				hashCode = (hashCode ^ new EqDefault<Option<string>>().GetHashCode(FontName)) * 16777619;
				hashCode = (hashCode ^ new EqDefault<int>().GetHashCode(TrackGraphics)) * 16777619;
				// Metadata hashes through TMeta's default hashing. A TMeta whose hash code changes
				// over time would move the paragraph in hash-based collections.
				hashCode = (hashCode ^ new EqDefault<Option<TMeta>>().GetHashCode(Metadata)) * 16777619;
				// The final value is not reduced or masked. Any int, including a negative one, can
				// result.
				return hashCode;
			}
		}

		/// <summary>
		///     ToString override.
		/// </summary>
		public override string ToString() {
			// Builds a line such as Paragraph<TMeta>(Type:...;Text:...;IsAbstract:False;...) with
			// the fields in declaration order, separated by semicolons. The prefix is a literal
			// string, so it reads TMeta whatever the actual type argument is.
			var sb = new System.Text.StringBuilder("Paragraph<TMeta>(");
			// A null Type prints as Type:null instead of throwing, since the public constructor
			// accepts a null Type.
			sb.Append(isnull(Type) ? "Type:null" : $"Type:{Type}");
			sb.Append(';');
			// Text is printed through Option's own ToString, so the output shows Option's
			// formatting of None or Some rather than the bare text.
			sb.Append(isnull(Text) ? "Text:null" : $"Text:{Text}");
			sb.Append(';');
			sb.Append(isnull(IsAbstract) ? "IsAbstract:null" : $"IsAbstract:{IsAbstract}");
			sb.Append(';');
			sb.Append(isnull(BoldBullet) ? "BoldBullet:null" : $"BoldBullet:{BoldBullet}");
			sb.Append(';');
			sb.Append(isnull(ColouredCell) ? "ColouredCell:null" : $"ColouredCell:{ColouredCell}");
			sb.Append(';');
			sb.Append(isnull(NumbersInTable) ? "NumbersInTable:null" : $"NumbersInTable:{NumbersInTable}");
			sb.Append(';');
			sb.Append(isnull(BorderColour) ? "BorderColour:null" : $"BorderColour:{BorderColour}");
			sb.Append(';');
			sb.Append(isnull(BulletFormat) ? "BulletFormat:null" : $"BulletFormat:{BulletFormat}");
			sb.Append(';');
			sb.Append(isnull(ColumnNumber) ? "ColumnNumber:null" : $"ColumnNumber:{ColumnNumber}");
			sb.Append(';');
			sb.Append(isnull(FigurePoints) ? "FigurePoints:null" : $"FigurePoints:{FigurePoints}");
			sb.Append(';');
			sb.Append(isnull(HeaderNumbers) ? "HeaderNumbers:null" : $"HeaderNumbers:{HeaderNumbers}");
			sb.Append(';');
			sb.Append(isnull(SignsOfReference) ? "SignsOfReference:null" : $"SignsOfReference:{SignsOfReference}");
			sb.Append(';');
			sb.Append(isnull(InABorder) ? "InABorder:null" : $"InABorder:{InABorder}");
			sb.Append(';');
			sb.Append(isnull(ParaStop) ? "ParaStop:null" : $"ParaStop:{ParaStop}");
			sb.Append(';');
			sb.Append(isnull(ParaTableCell) ? "ParaTableCell:null" : $"ParaTableCell:{ParaTableCell}");
			sb.Append(';');
			sb.Append(isnull(RangeEnd) ? "RangeEnd:null" : $"RangeEnd:{RangeEnd}");
			sb.Append(';');
			sb.Append(isnull(TypeOfCharacter) ? "TypeOfCharacter:null" : $"TypeOfCharacter:{TypeOfCharacter}");
			sb.Append(';');
			sb.Append(isnull(OutsideBorder) ? "OutsideBorder:null" : $"OutsideBorder:{OutsideBorder}");
			sb.Append(';');
			sb.Append(isnull(ParaPunctuationCode) ? "ParaPunctuationCode:null" : $"ParaPunctuationCode:{ParaPunctuationCode}");
			sb.Append(';');
			sb.Append(isnull(PlaceInTable) ? "PlaceInTable:null" : $"PlaceInTable:{PlaceInTable}");
			sb.Append(';');
			sb.Append(isnull(RowNumber) ? "RowNumber:null" : $"RowNumber:{RowNumber}");
			sb.Append(';');
			sb.Append(isnull(SimpleHeadingCase) ? "SimpleHeadingCase:null" : $"SimpleHeadingCase:{SimpleHeadingCase}");
			sb.Append(';');
			sb.Append(isnull(FontName) ? "FontName:null" : $"FontName:{FontName}");
			sb.Append(';');
			sb.Append(isnull(TrackGraphics) ? "TrackGraphics:null" : $"TrackGraphics:{TrackGraphics}");
			sb.Append(';');
			// Metadata is printed through Option's ToString, which in turn relies on TMeta's own
			// string form.
			sb.Append(isnull(Metadata) ? "Metadata:null" : $"Metadata:{Metadata}");
			// The closing parenthesis follows the last field directly, with no trailing semicolon.
			sb.Append(')');
			return sb.ToString();
		}
	}
}
