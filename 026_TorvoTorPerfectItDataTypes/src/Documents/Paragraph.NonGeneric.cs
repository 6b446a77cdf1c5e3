using System;
using LanguageExt;
using TorvoTor.PerfectIt.DataTypes.Documents.SimpleTypes;
using static LanguageExt.Prelude;
using System.Text;
using LanguageExt.TypeClasses;
using LanguageExt.ClassInstances;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.Documents
{
	/// <summary>
	/// Represents the content of a Word paragraph.
	/// </summary>
	[Serializable]
    public sealed class Paragraph : IEquatable<Paragraph>,
		IComparable<Paragraph>,
		IComparable
	{
		/// <summary>
		/// Type
		/// </summary>
		public readonly ParagraphType Type;

		/// <summary>
		/// Paragraph text.
		/// </summary>
		public readonly Option<ParagraphText> Text;

		/// <summary>
		/// True if this paragraph contains a bullet that is bold, false otherwise.
		/// </summary>
		public readonly bool BoldBullet;

		/// <summary>
		/// True if this paragraph is in a cell with shading.
		/// </summary>
		public readonly bool ColouredCell;

		/// <summary>
		/// True if this paragraph is in a table in which cells contain just the word 'Figures'.
		/// </summary>
		public readonly bool NumbersInTable;

		/// <summary>
		/// True if this paragraph is in a table that has coloured borders.
		/// </summary>
		public readonly bool BorderColour;

		/// <summary>
		/// True if this paragraph is a bullet, false if not.
		/// </summary>
		public readonly bool BulletFormat;

		/// <summary>
		/// This number is 0 if there is no column.  Otherwise, it is index + 1 of the column that contains this paragraph.  It is offset by 1 so that the first column has ColumnNumber = 1.
		/// </summary>
		public readonly int ColumnNumber;

		public readonly int FigurePoints;

		public readonly int HeaderNumbers;

		/// <summary>
		/// 0 means this is not a footnote or endnote.  Otherwise, the number corresponds to the MSWord reference sign.
		/// </summary>
		public readonly int SignsOfReference;

		/// <summary>
		/// 0 means the paragraph is not enclosed in a border.  -1 is bounded border, +1 is any border.
		/// </summary>
		public readonly int InABorder;

		/// <summary>
		/// 1 if the final character in this paragraph is a question or exclamation mark, 0 otherwise.
		/// </summary>
		public readonly int ParaStop;

		/// <summary>
		/// The index of the table
		/// </summary>
		public readonly int ParaTableCell;

		/// <summary>
		/// The end point of the range that contains this paragraph.  0 if there is no range.  In that case, the starting point of the range is the same as the end point.
		/// </summary>
		public readonly int RangeEnd;

		/// <summary>
		/// This is the ordinal of TableStyleType for the table containing this paragraph, where that table contains just the words 'Character Counts', 0 otherwise.
		/// </summary>
		public readonly int TypeOfCharacter;

		/// <summary>
		/// True if the paragraph is bounded by a border (as in a mobile phone or an hourglass figure), false otherwise.
		/// </summary>
		public readonly bool OutsideBorder;

		/// <summary>
		/// See the comments on PunctuationTyoe.
		/// </summary>
		public readonly int ParaPunctuationCode;

		/// <summary>
		/// The number of cells before this paragraph in its row.
		/// </summary>
		public readonly int PlaceInTable;

		/// <summary>
		/// The index of the row in the table.
		/// </summary>
		public readonly int RowNumber;

		/// <summary>
		/// Determines simple heading case on this paragraph.
		/// </summary>
		public readonly int SimpleHeadingCase;

		/// <summary>
		/// Font name.
		/// </summary>
		public readonly Option<string> FontName;

		/// <summary>
		/// If a track has been made from this paragraph, the number of that track.  Otherwise, 0.
		/// </summary>
		public readonly int TrackGraphics;

		/// <summary>
		/// An empty paragraph.
		/// </summary>
		public static readonly Paragraph Empty = new Paragraph(
			ParagraphTypeCon.Blank(),
            ParagraphText.Empty,
            false,
			false,
			false,
			false,
			false,
			0,
			0,
			0,
			0,
			0,
			0,
			0,
			0,
			0,
			false,
			0,
			0,
			0,
			0,
			Option<string>.None,
			0);

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="Type">Type</param>
		/// <param name="Text">Paragraph text.</param>
		/// <param name="BoldBullet">True if this paragraph contains a bullet that is bold, false otherwise.</param>
		/// <param name="ColouredCell">True if this paragraph is in a cell with shading.</param>
		/// <param name="NumbersInTable">True if this paragraph is in a table in which cells contain just the word 'Figures'.</param>
		/// <param name="BorderColour">True if this paragraph is in a table that has coloured borders.</param>
		/// <param name="BulletFormat">True if this paragraph is a bullet, false if not.</param>
		/// <param name="ColumnNumber">This number is 0 if there is no column.  Otherwise, it is index + 1 of the column that contains this paragraph.  It is offset by 1 so that the first column has ColumnNumber = 1.</param>
		/// <param name="SignsOfReference">0 means this is not a footnote or endnote.  Otherwise, the number corresponds to the MSWord reference sign.</param>
		/// <param name="InABorder">0 means the paragraph is not enclosed in a border.  -1 is bounded border, +1 is any border.</param>
		/// <param name="ParaStop">1 if the final character in this paragraph is a question or exclamation mark, 0 otherwise.</param>
		/// <param name="ParaTableCell">The index of the table</param>
		/// <param name="RangeEnd">The end point of the range that contains this paragraph.  0 if there is no range.  In that case, the starting point of the range is the same as the end point.</param>
		/// <param name="TypeOfCharacter">This is the ordinal of TableStyleType for the table containing this paragraph, where that table contains just the words 'Character Counts', 0 otherwise.</param>
		/// <param name="OutsideBorder">True if the paragraph is bounded by a border (as in a mobile phone or an hourglass figure), false otherwise.</param>
		/// <param name="ParaPunctuationCode">See the comments on PunctuationTyoe.</param>
		/// <param name="PlaceInTable">The number of cells before this paragraph in its row.</param>
		/// <param name="RowNumber">The index of the row in the table.</param>
		/// <param name="SimpleHeadingCase">Determines simple heading case on this paragraph.</param>
		/// <param name="FontName">Font name.</param>
		/// <param name="TrackGraphics">If a track has been made from this paragraph, the number of that track.  Otherwise, 0.</param>
		public Paragraph(
			ParagraphType Type,
			Option<ParagraphText> Text,
			bool BoldBullet,
			bool ColouredCell,
			bool NumbersInTable,
			bool BorderColour,
			bool BulletFormat,
			int ColumnNumber,
			int FigurePoints,
			int HeaderNumbers,
			int SignsOfReference,
			int InABorder,
			int ParaStop,
			int ParaTableCell,
			int RangeEnd,
			int TypeOfCharacter,
			bool OutsideBorder,
			int ParaPunctuationCode,
			int PlaceInTable,
			int RowNumber,
			int SimpleHeadingCase,
			Option<string> FontName,
			int TrackGraphics)
		{
			// Values are stored as given with no range checks. For example, ColumnNumber is 0 for
			// no column or the index plus 1 otherwise, and InABorder is -1, 0 or +1, but nothing
			// here enforces either. Type is not checked for null.
			this.Type = Type;
			this.Text = Text;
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
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="Type">Type</param>
		/// <param name="Text">Paragraph text.</param>
		/// <param name="BoldBullet">True if this paragraph contains a bullet that is bold, false otherwise.</param>
		/// <param name="ColouredCell">True if this paragraph is in a cell with shading.</param>
		/// <param name="NumbersInTable">True if this paragraph is in a table in which cells contain just the word 'Figures'.</param>
		/// <param name="BorderColour">True if this paragraph is in a table that has coloured borders.</param>
		/// <param name="BulletFormat">True if this paragraph is a bullet, false if not.</param>
		/// <param name="ColumnNumber">This number is 0 if there is no column.  Otherwise, it is index + 1 of the column that contains this paragraph.  It is offset by 1 so that the first column has ColumnNumber = 1.</param>
		/// <param name="SignsOfReference">0 means this is not a footnote or endnote.  Otherwise, the number corresponds to the MSWord reference sign.</param>
		/// <param name="InABorder">0 means the paragraph is not enclosed in a border.  -1 is bounded border, +1 is any border.</param>
		/// <param name="ParaStop">1 if the final character in this paragraph is a question or exclamation mark, 0 otherwise.</param>
		/// <param name="ParaTableCell">The index of the table</param>
		/// <param name="RangeEnd">The end point of the range that contains this paragraph.  0 if there is no range.  In that case, the starting point of the range is the same as the end point.</param>
		/// <param name="TypeOfCharacter">This is the ordinal of TableStyleType for the table containing this paragraph, where that table contains just the words 'Character Counts', 0 otherwise.</param>
		/// <param name="OutsideBorder">True if the paragraph is bounded by a border (as in a mobile phone or an hourglass figure), false otherwise.</param>
		/// <param name="ParaPunctuationCode">See the comments on PunctuationTyoe.</param>
		/// <param name="PlaceInTable">The number of cells before this paragraph in its row.</param>
		/// <param name="RowNumber">The index of the row in the table.</param>
		/// <param name="SimpleHeadingCase">Determines simple heading case on this paragraph.</param>
		/// <param name="FontName">Font name.</param>
		/// <param name="TrackGraphics">If a track has been made from this paragraph, the number of that track.  Otherwise, 0.</param>
		public static Paragraph New(
			ParagraphType Type,
			Option<ParagraphText> Text,
			bool BoldBullet,
			bool ColouredCell,
			bool NumbersInTable,
			bool BorderColour,
			bool BulletFormat,
			int ColumnNumber,
			int FigurePoints,
			int HeaderNumbers,
			int SignsOfReference,
			int InABorder,
			int ParaStop,
			int ParaTableCell,
			int RangeEnd,
			int TypeOfCharacter,
			bool OutsideBorder,
			int ParaPunctuationCode,
			int PlaceInTable,
			int RowNumber,
			int SimpleHeadingCase,
			Option<string> FontName,
			int TrackGraphics
			)
		{
			// Arguments are positional and many adjacent ones share a type, such as the run of
			// ints and bools. Swapping two of them still compiles and yields a paragraph with
			// values in the wrong fields. The order here must match the constructor exactly.
			return new Paragraph(Type, Text, BoldBullet, ColouredCell, NumbersInTable, BorderColour, BulletFormat, ColumnNumber, FigurePoints, HeaderNumbers, SignsOfReference, InABorder, ParaStop, ParaTableCell, RangeEnd, TypeOfCharacter, OutsideBorder, ParaPunctuationCode, PlaceInTable, RowNumber, SimpleHeadingCase, FontName, TrackGraphics);
		}

		/// <summary>
		/// Deconstruct into value types
		/// </summary>
		public void Deconstruct(out ParagraphType Type, out Option<ParagraphText> Text, out bool BoldBullet, out bool ColouredCell, out bool NumbersInTable, out bool BorderColour, out bool BulletFormat, out int ColumnNumber, out int FigurePoints, out int HeaderNumbers, out int SignsOfReference, out int InABorder, out int ParaStop, out int ParaTableCell, out int RangeEnd, out int TypeOfCharacter, out bool OutsideBorder, out int ParaPunctuationCode, out int PlaceInTable, out int RowNumber, out int SimpleHeadingCase, out Option<string> FontName, out int TrackGraphics)
		{
			// The out parameters follow the constructor's order. A deconstructed tuple can
			// therefore be passed back to New position for position to rebuild an equal paragraph.
			Type = this.Type;
			Text = this.Text;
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
		}

		#region Serialization

		/// <summary>
		/// Reads each field under the key GetObjectData writes for it, so the two lists must name
		/// the same fields. The keys come from nameof, so renaming a field changes its key.
		/// SerializationInfo.GetValue throws when a key is missing, so data written under the old
		/// name, or before a field existed, cannot be read back.
		/// </summary>
		Paragraph(SerializationInfo info, StreamingContext context)
		{
			// Type is stored as an object, so its value is read back as whatever ParagraphType was
			// written. Null is read back as null.
			Type = (ParagraphType)info.GetValue(nameof(Type), typeof(ParagraphType));
			Text = (Option<ParagraphText>)info.GetValue(nameof(Text), typeof(Option<ParagraphText>));
			BoldBullet = (bool)info.GetValue(nameof(BoldBullet), typeof(bool));
			ColouredCell = (bool)info.GetValue(nameof(ColouredCell), typeof(bool));
			NumbersInTable = (bool)info.GetValue(nameof(NumbersInTable), typeof(bool));
			BorderColour = (bool)info.GetValue(nameof(BorderColour), typeof(bool));
			BulletFormat = (bool)info.GetValue(nameof(BulletFormat), typeof(bool));
			ColumnNumber = (int)info.GetValue(nameof(ColumnNumber), typeof(int));
			FigurePoints = (int)info.GetValue(nameof(FigurePoints), typeof(int));
			HeaderNumbers = (int)info.GetValue(nameof(HeaderNumbers), typeof(int));
			SignsOfReference = (int)info.GetValue(nameof(SignsOfReference), typeof(int));
			InABorder = (int)info.GetValue(nameof(InABorder), typeof(int));
			ParaStop = (int)info.GetValue(nameof(ParaStop), typeof(int));
			ParaTableCell = (int)info.GetValue(nameof(ParaTableCell), typeof(int));
			RangeEnd = (int)info.GetValue(nameof(RangeEnd), typeof(int));
			TypeOfCharacter = (int)info.GetValue(nameof(TypeOfCharacter), typeof(int));
			OutsideBorder = (bool)info.GetValue(nameof(OutsideBorder), typeof(bool));
			ParaPunctuationCode = (int)info.GetValue(nameof(ParaPunctuationCode), typeof(int));
			PlaceInTable = (int)info.GetValue(nameof(PlaceInTable), typeof(int));
			RowNumber = (int)info.GetValue(nameof(RowNumber), typeof(int));
			SimpleHeadingCase = (int)info.GetValue(nameof(SimpleHeadingCase), typeof(int));
			FontName = (Option<string>)info.GetValue(nameof(FontName), typeof(Option<string>));
			TrackGraphics = (int)info.GetValue(nameof(TrackGraphics), typeof(int));
		}

		/// <summary>
		/// Serialiser
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Each key is the field's own name. The deserializing constructor reads the same
			// names, so adding, renaming or removing a field here needs the matching change there.
			info.AddValue(nameof(Type), Type);
			info.AddValue(nameof(Text), Text);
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
		}
		#endregion

		#region Monomorphic comparison

		/// <summary>
		/// The reference check comes first so that two nulls compare equal and the same instance
		/// needs no field walk. A null left side with a non-null right side falls through to false.
		/// </summary>
		public static bool operator ==(Paragraph x, Paragraph y) =>
			ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

		public static bool operator !=(Paragraph x, Paragraph y) =>
			!(x == y);

		/// <summary>
		/// Null is never greater than anything. A non-null left side with a null right side is
		/// greater, because CompareTo returns 1 for a null argument.
		/// </summary>
		public static bool operator >(Paragraph x, Paragraph y) =>
			!ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

		/// <summary>
		/// A null left side is less than any non-null paragraph. This matches CompareTo, which
		/// returns 1 when the other side is null. The same instance is never less than itself, and
		/// two nulls are not less than each other.
		/// </summary>
		public static bool operator <(Paragraph x, Paragraph y) =>
			!ReferenceEquals(x, y) && (ReferenceEquals(x, null) || x.CompareTo(y) < 0);

		/// <summary>
		/// A null left side is at least something only when the right side is also null, which the
		/// reference check already covers.
		/// </summary>
		public static bool operator >=(Paragraph x, Paragraph y) =>
			ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.CompareTo(y) >= 0);

		/// <summary>
		/// A null left side is at most anything. Two nulls, or the same instance, short-circuit to
		/// true before CompareTo is called.
		/// </summary>
		public static bool operator <=(Paragraph x, Paragraph y) =>
			ReferenceEquals(x, y) || (ReferenceEquals(x, null) || x.CompareTo(y) <= 0);
			
		#endregion

		#region IEquatable<Paragraph> and IComparable<Paragraph>

		/// <summary>
		/// Equality is structural over every field and returns false at the first difference. A new
		/// field must be added here, in CompareTo, GetHashCode, ToString, both serialization
		/// members, With, Deconstruct, New, the constructor and the lenses. If any of these is
		/// missed, copies, comparisons or round-trips will silently drop or ignore it.
		/// </summary>
		public bool Equals(Paragraph other)
		{
			// A null argument is never equal. Null on the left side is handled by the == operator,
			// not here.
			if (isnull(other)) return false;
			if (!default(EqDefault<ParagraphType>).Equals(Type, other.Type)) return false;
			if (!default(EqDefault<Option<ParagraphText>>).Equals(Text, other.Text)) return false;
			if (!default(EqDefault<bool>).Equals(BoldBullet, other.BoldBullet)) return false;
			if (!default(EqDefault<bool>).Equals(ColouredCell, other.ColouredCell)) return false;
			if (!default(EqDefault<bool>).Equals(NumbersInTable, other.NumbersInTable)) return false;
			if (!default(EqDefault<bool>).Equals(BorderColour, other.BorderColour)) return false;
			if (!default(EqDefault<bool>).Equals(BulletFormat, other.BulletFormat)) return false;
			if (!default(EqDefault<int>).Equals(ColumnNumber, other.ColumnNumber)) return false;
			if (!default(EqDefault<int>).Equals(FigurePoints, other.FigurePoints)) return false;
			if (!default(EqDefault<int>).Equals(HeaderNumbers, other.HeaderNumbers)) return false;
			if (!default(EqDefault<int>).Equals(SignsOfReference, other.SignsOfReference)) return false;
			if (!default(EqDefault<int>).Equals(InABorder, other.InABorder)) return false;
			if (!default(EqDefault<int>).Equals(ParaStop, other.ParaStop)) return false;
			if (!default(EqDefault<int>).Equals(ParaTableCell, other.ParaTableCell)) return false;
			if (!default(EqDefault<int>).Equals(RangeEnd, other.RangeEnd)) return false;
			if (!default(EqDefault<int>).Equals(TypeOfCharacter, other.TypeOfCharacter)) return false;
			if (!default(EqDefault<bool>).Equals(OutsideBorder, other.OutsideBorder)) return false;
			if (!default(EqDefault<int>).Equals(ParaPunctuationCode, other.ParaPunctuationCode)) return false;
			if (!default(EqDefault<int>).Equals(PlaceInTable, other.PlaceInTable)) return false;
			if (!default(EqDefault<int>).Equals(RowNumber, other.RowNumber)) return false;
			if (!default(EqDefault<int>).Equals(SimpleHeadingCase, other.SimpleHeadingCase)) return false;
			if (!default(EqDefault<Option<string>>).Equals(FontName, other.FontName)) return false;
			if (!default(EqDefault<int>).Equals(TrackGraphics, other.TrackGraphics)) return false;
			return true;
		}

		/// <summary>
		/// An object of any other type is never equal, even if it has the same field values.
		/// </summary>
		public override bool Equals(object obj) =>
			obj is Paragraph x
				? Equals(x)
				: false;

		/// <summary>
		/// Anything that is not a Paragraph, null included, sorts before this paragraph. This
		/// matches the 1 returned for a null Paragraph.
		/// </summary>
		public int CompareTo(object obj) =>
			obj is Paragraph x
				? CompareTo(x)
				: 1;

		/// <summary>
		/// Orders paragraphs lexicographically by field, in declaration order, stopping at the
		/// first field that differs. Type is the primary key, then Text, then the flags, then the
		/// numbers. Reordering these comparisons changes how any sorted collection of paragraphs is
		/// ordered. A new field added at the end acts only as a final tie-break.
		/// </summary>
		public int CompareTo(Paragraph other)
		{
			// A null argument sorts before this paragraph rather than throwing.
			if (isnull(other)) return 1;
			var c = 0;
			// OrdDefault decides how ParagraphType values rank, so the leading sort key follows
			// that type's own ordering.
			c = default(OrdDefault<ParagraphType>).Compare(Type, other.Type);
			if (c != 0) return c;
			c = default(OrdDefault<Option<ParagraphText>>).Compare(Text, other.Text);
			if (c != 0) return c;
			c = default(OrdDefault<bool>).Compare(BoldBullet, other.BoldBullet);
			if (c != 0) return c;
			c = default(OrdDefault<bool>).Compare(ColouredCell, other.ColouredCell);
			if (c != 0) return c;
			c = default(OrdDefault<bool>).Compare(NumbersInTable, other.NumbersInTable);
			if (c != 0) return c;
			c = default(OrdDefault<bool>).Compare(BorderColour, other.BorderColour);
			if (c != 0) return c;
			c = default(OrdDefault<bool>).Compare(BulletFormat, other.BulletFormat);
			if (c != 0) return c;
			c = default(OrdDefault<int>).Compare(ColumnNumber, other.ColumnNumber);
			if (c != 0) return c;
			c = default(OrdDefault<int>).Compare(FigurePoints, other.FigurePoints);
			if (c != 0) return c;
			c = default(OrdDefault<int>).Compare(HeaderNumbers, other.HeaderNumbers);
			if (c != 0) return c;
			c = default(OrdDefault<int>).Compare(SignsOfReference, other.SignsOfReference);
			if (c != 0) return c;
			c = default(OrdDefault<int>).Compare(InABorder, other.InABorder);
			if (c != 0) return c;
			c = default(OrdDefault<int>).Compare(ParaStop, other.ParaStop);
			if (c != 0) return c;
			c = default(OrdDefault<int>).Compare(ParaTableCell, other.ParaTableCell);
			if (c != 0) return c;
			c = default(OrdDefault<int>).Compare(RangeEnd, other.RangeEnd);
			if (c != 0) return c;
			c = default(OrdDefault<int>).Compare(TypeOfCharacter, other.TypeOfCharacter);
			if (c != 0) return c;
			c = default(OrdDefault<bool>).Compare(OutsideBorder, other.OutsideBorder);
			if (c != 0) return c;
			c = default(OrdDefault<int>).Compare(ParaPunctuationCode, other.ParaPunctuationCode);
			if (c != 0) return c;
			c = default(OrdDefault<int>).Compare(PlaceInTable, other.PlaceInTable);
			if (c != 0) return c;
			c = default(OrdDefault<int>).Compare(RowNumber, other.RowNumber);
			if (c != 0) return c;
			c = default(OrdDefault<int>).Compare(SimpleHeadingCase, other.SimpleHeadingCase);
			if (c != 0) return c;
			c = default(OrdDefault<Option<string>>).Compare(FontName, other.FontName);
			if (c != 0) return c;
			c = default(OrdDefault<int>).Compare(TrackGraphics, other.TrackGraphics);
			if (c != 0) return c;
			return 0;
		}
		#endregion

		#region GetHashCode

		public override int GetHashCode()
		{
			// The whole body is unchecked for two reasons. The constant 2166136261 does not fit in
			// an int, and outside an unchecked context the cast would not compile. Each multiply
			// by p also overflows as a matter of course, and the hash relies on that wrapping
			// rather than on an OverflowException.
			unchecked
			{
				const int p = 16777619;
				// These are the FNV offset basis and FNV prime. The cast wraps the basis to
				// -2128831035.
				var hash = (int)2166136261;
				// Each step XORs one field's hash in and then multiplies by the prime, so the
				// result depends on field order as well as values. Two paragraphs that differ only
				// by swapping, say, RowNumber and PlaceInTable will normally hash differently.
				// Equal paragraphs always hash equal because every field uses the same EqDefault
				// instance as Equals. A field hashed here but left out of Equals would break that.
				hash = (default(EqDefault<ParagraphType>).GetHashCode(Type) ^ hash) * p;
				hash = (default(EqDefault<Option<ParagraphText>>).GetHashCode(Text) ^ hash) * p;
				hash = (default(EqDefault<bool>).GetHashCode(BoldBullet) ^ hash) * p;
				hash = (default(EqDefault<bool>).GetHashCode(ColouredCell) ^ hash) * p;
				hash = (default(EqDefault<bool>).GetHashCode(NumbersInTable) ^ hash) * p;
				hash = (default(EqDefault<bool>).GetHashCode(BorderColour) ^ hash) * p;
				hash = (default(EqDefault<bool>).GetHashCode(BulletFormat) ^ hash) * p;
				hash = (default(EqDefault<int>).GetHashCode(ColumnNumber) ^ hash) * p;
				hash = (default(EqDefault<int>).GetHashCode(FigurePoints) ^ hash) * p;
				hash = (default(EqDefault<int>).GetHashCode(HeaderNumbers) ^ hash) * p;
				hash = (default(EqDefault<int>).GetHashCode(SignsOfReference) ^ hash) * p;
				hash = (default(EqDefault<int>).GetHashCode(InABorder) ^ hash) * p;
				hash = (default(EqDefault<int>).GetHashCode(ParaStop) ^ hash) * p;
				hash = (default(EqDefault<int>).GetHashCode(ParaTableCell) ^ hash) * p;
				hash = (default(EqDefault<int>).GetHashCode(RangeEnd) ^ hash) * p;
				hash = (default(EqDefault<int>).GetHashCode(TypeOfCharacter) ^ hash) * p;
				hash = (default(EqDefault<bool>).GetHashCode(OutsideBorder) ^ hash) * p;
				hash = (default(EqDefault<int>).GetHashCode(ParaPunctuationCode) ^ hash) * p;
				hash = (default(EqDefault<int>).GetHashCode(PlaceInTable) ^ hash) * p;
				hash = (default(EqDefault<int>).GetHashCode(RowNumber) ^ hash) * p;
				hash = (default(EqDefault<int>).GetHashCode(SimpleHeadingCase) ^ hash) * p;
				hash = (default(EqDefault<Option<string>>).GetHashCode(FontName) ^ hash) * p;
				hash = (default(EqDefault<int>).GetHashCode(TrackGraphics) ^ hash) * p;
				// For paragraphs that differ in a field, the result can still collide. Callers
				// that rely on it must confirm with Equals.
				return hash;
			}
		}
		#endregion

		#region ToString overrides

		/// <summary>
		/// Fields are written in declaration order as "Name: value", comma-separated, inside
		/// "Paragraph(...)". Option fields print through their own ToString, so a missing value
		/// shows as that type's None text rather than "[null]".
		/// </summary>
		public override string ToString()
		{
			var sb = new StringBuilder();
			sb.Append("Paragraph(");
			// Only a reference-typed field such as Type can actually print "[null]". For the bool
			// and int fields the check is always false.
			sb.Append(isnull(Type) ? "Type: [null]" : $"Type: {Type}");
			sb.Append(", ");
			sb.Append(isnull(Text) ? "Text: [null]" : $"Text: {Text}");
			sb.Append(", ");
			sb.Append(isnull(BoldBullet) ? "BoldBullet: [null]" : $"BoldBullet: {BoldBullet}");
			sb.Append(", ");
			sb.Append(isnull(ColouredCell) ? "ColouredCell: [null]" : $"ColouredCell: {ColouredCell}");
			sb.Append(", ");
			sb.Append(isnull(NumbersInTable) ? "NumbersInTable: [null]" : $"NumbersInTable: {NumbersInTable}");
			sb.Append(", ");
			sb.Append(isnull(BorderColour) ? "BorderColour: [null]" : $"BorderColour: {BorderColour}");
			sb.Append(", ");
			sb.Append(isnull(BulletFormat) ? "BulletFormat: [null]" : $"BulletFormat: {BulletFormat}");
			sb.Append(", ");
			sb.Append(isnull(ColumnNumber) ? "ColumnNumber: [null]" : $"ColumnNumber: {ColumnNumber}");
			sb.Append(", ");
			sb.Append(isnull(FigurePoints) ? "FigurePoints: [null]" : $"FigurePoints: {FigurePoints}");
			sb.Append(", ");
			sb.Append(isnull(HeaderNumbers) ? "HeaderNumbers: [null]" : $"HeaderNumbers: {HeaderNumbers}");
			sb.Append(", ");
			sb.Append(isnull(SignsOfReference) ? "SignsOfReference: [null]" : $"SignsOfReference: {SignsOfReference}");
			sb.Append(", ");
			sb.Append(isnull(InABorder) ? "InABorder: [null]" : $"InABorder: {InABorder}");
			sb.Append(", ");
			sb.Append(isnull(ParaStop) ? "ParaStop: [null]" : $"ParaStop: {ParaStop}");
			sb.Append(", ");
			sb.Append(isnull(ParaTableCell) ? "ParaTableCell: [null]" : $"ParaTableCell: {ParaTableCell}");
			sb.Append(", ");
			sb.Append(isnull(RangeEnd) ? "RangeEnd: [null]" : $"RangeEnd: {RangeEnd}");
			sb.Append(", ");
			sb.Append(isnull(TypeOfCharacter) ? "TypeOfCharacter: [null]" : $"TypeOfCharacter: {TypeOfCharacter}");
			sb.Append(", ");
			sb.Append(isnull(OutsideBorder) ? "OutsideBorder: [null]" : $"OutsideBorder: {OutsideBorder}");
			sb.Append(", ");
			sb.Append(isnull(ParaPunctuationCode) ? "ParaPunctuationCode: [null]" : $"ParaPunctuationCode: {ParaPunctuationCode}");
			sb.Append(", ");
			sb.Append(isnull(PlaceInTable) ? "PlaceInTable: [null]" : $"PlaceInTable: {PlaceInTable}");
			sb.Append(", ");
			sb.Append(isnull(RowNumber) ? "RowNumber: [null]" : $"RowNumber: {RowNumber}");
			sb.Append(", ");
			sb.Append(isnull(SimpleHeadingCase) ? "SimpleHeadingCase: [null]" : $"SimpleHeadingCase: {SimpleHeadingCase}");
			sb.Append(", ");
			sb.Append(isnull(FontName) ? "FontName: [null]" : $"FontName: {FontName}");
			sb.Append(", ");
			sb.Append(isnull(TrackGraphics) ? "TrackGraphics: [null]" : $"TrackGraphics: {TrackGraphics}");
			sb.Append(")");
			return sb.ToString();
		}
		#endregion

		#region Lensing and modification

		/// <summary>
		/// Return a modified copy of the structure, replacing any values passed in
		/// that are not null with those values.
		/// </summary>
		/// <param name="Type">Type</param>
		/// <param name="Text">Paragraph text.</param>
		/// <param name="BoldBullet">True if this paragraph contains a bullet that is bold, false otherwise.</param>
		/// <param name="ColouredCell">True if this paragraph is in a cell with shading.</param>
		/// <param name="NumbersInTable">True if this paragraph is in a table in which cells contain just the word 'Figures'.</param>
		/// <param name="BorderColour">True if this paragraph is in a table that has coloured borders.</param>
		/// <param name="BulletFormat">True if this paragraph is a bullet, false if not.</param>
		/// <param name="ColumnNumber">This number is 0 if there is no column.  Otherwise, it is index + 1 of the column that contains this paragraph.  It is offset by 1 so that the first column has ColumnNumber = 1.</param>
		/// <param name="SignsOfReference">0 means this is not a footnote or endnote.  Otherwise, the number corresponds to the MSWord reference sign.</param>
		/// <param name="InABorder">0 means the paragraph is not enclosed in a border.  -1 is bounded border, +1 is any border.</param>
		/// <param name="ParaStop">1 if the final character in this paragraph is a question or exclamation mark, 0 otherwise.</param>
		/// <param name="ParaTableCell">The index of the table</param>
		/// <param name="RangeEnd">The end point of the range that contains this paragraph.  0 if there is no range.  In that case, the starting point of the range is the same as the end point.</param>
		/// <param name="TypeOfCharacter">This is the ordinal of TableStyleType for the table containing this paragraph, where that table contains just the words 'Character Counts', 0 otherwise.</param>
		/// <param name="OutsideBorder">True if the paragraph is bounded by a border (as in a mobile phone or an hourglass figure), false otherwise.</param>
		/// <param name="ParaPunctuationCode">See the comments on PunctuationTyoe.</param>
		/// <param name="PlaceInTable">The number of cells before this paragraph in its row.</param>
		/// <param name="RowNumber">The index of the row in the table.</param>
		/// <param name="SimpleHeadingCase">Determines simple heading case on this paragraph.</param>
		/// <param name="FontName">Font name.</param>
		/// <param name="TrackGraphics">If a track has been made from this paragraph, the number of that track.  Otherwise, 0.</param>
		public Paragraph With(
			ParagraphType Type = null,
            Option<ParagraphText>? Text = null,
            bool? BoldBullet = null,
			bool? ColouredCell = null,
			bool? NumbersInTable = null,
			bool? BorderColour = null,
			bool? BulletFormat = null,
			int? ColumnNumber = null,
			int? FigurePoints = null,
			int? HeaderNumbers = null,
			int? SignsOfReference = null,
			int? InABorder = null,
			int? ParaStop = null,
			int? ParaTableCell = null,
			int? RangeEnd = null,
			int? TypeOfCharacter = null,
			bool? OutsideBorder = null,
			int? ParaPunctuationCode = null,
			int? PlaceInTable = null,
			int? RowNumber = null,
			int? SimpleHeadingCase = null,
			Option<string>? FontName = null,
			int? TrackGraphics = null
			) =>
				New(
					ReferenceEquals(Type, null)
						? this.Type
						: Type,
					Text ?? this.Text,
					BoldBullet ?? this.BoldBullet,
					ColouredCell ?? this.ColouredCell,
					NumbersInTable ?? this.NumbersInTable,
					BorderColour ?? this.BorderColour,
					BulletFormat ?? this.BulletFormat,
					ColumnNumber ?? this.ColumnNumber,
					FigurePoints ?? this.FigurePoints,
					HeaderNumbers ?? this.HeaderNumbers,
					SignsOfReference ?? this.SignsOfReference,
					InABorder ?? this.InABorder,
					ParaStop ?? this.ParaStop,
					ParaTableCell ?? this.ParaTableCell,
					RangeEnd ?? this.RangeEnd,
					TypeOfCharacter ?? this.TypeOfCharacter,
					OutsideBorder ?? this.OutsideBorder,
					ParaPunctuationCode ?? this.ParaPunctuationCode,
					PlaceInTable ?? this.PlaceInTable,
					RowNumber ?? this.RowNumber,
					SimpleHeadingCase ?? this.SimpleHeadingCase,
					FontName ?? this.FontName,
					TrackGraphics ?? this.TrackGraphics
					);

		/// <summary>
		/// Each public lens is read from the nested class, so every lens instance is built once and
		/// shared by all callers. The lowercase names mirror the field names and must be kept in
		/// step with them.
		/// </summary>
		public static Lens<Paragraph, ParagraphType> type => __LensFields.type;
		public static Lens<Paragraph, Option<ParagraphText>> text => __LensFields.text;
		public static Lens<Paragraph, bool> boldBullet => __LensFields.boldBullet;
		public static Lens<Paragraph, bool> colouredCell => __LensFields.colouredCell;
		public static Lens<Paragraph, bool> numbersInTable => __LensFields.numbersInTable;
		public static Lens<Paragraph, bool> borderColour => __LensFields.borderColour;
		public static Lens<Paragraph, bool> bulletFormat => __LensFields.bulletFormat;
		public static Lens<Paragraph, int> columnNumber => __LensFields.columnNumber;
		public static Lens<Paragraph, int> figurePoints => __LensFields.figurePoints;
		public static Lens<Paragraph, int> headerNumbers => __LensFields.headerNumbers;
		public static Lens<Paragraph, int> signsOfReference => __LensFields.signsOfReference;
		public static Lens<Paragraph, int> inABorder => __LensFields.inABorder;
		public static Lens<Paragraph, int> paraStop => __LensFields.paraStop;
		public static Lens<Paragraph, int> paraTableCell => __LensFields.paraTableCell;
		public static Lens<Paragraph, int> rangeEnd => __LensFields.rangeEnd;
		public static Lens<Paragraph, int> typeOfCharacter => __LensFields.typeOfCharacter;
		public static Lens<Paragraph, bool> outsideBorder => __LensFields.outsideBorder;
		public static Lens<Paragraph, int> paraPunctuationCode => __LensFields.paraPunctuationCode;
		public static Lens<Paragraph, int> placeInTable => __LensFields.placeInTable;
		public static Lens<Paragraph, int> rowNumber => __LensFields.rowNumber;
		public static Lens<Paragraph, int> simpleHeadingCase => __LensFields.simpleHeadingCase;
		public static Lens<Paragraph, Option<string>> fontName => __LensFields.fontName;
		public static Lens<Paragraph, int> trackGraphics => __LensFields.trackGraphics;

		/// <summary>
		/// This class holds one lens per field. Each getter reads the field and each setter copies
		/// through With.
		/// </summary>
		static class __LensFields
		{
			/// <summary>
			/// Every setter goes through With, so each set returns a new Paragraph and leaves the
			/// source unchanged. Because With treats a null Type as "keep the current one", setting
			/// this lens to null leaves Type as it was. There is no way to clear Type through the
			/// lens.
			/// </summary>
			public static readonly Lens<Paragraph, ParagraphType> type = Lens<Paragraph, ParagraphType>.New(_x => _x.Type, _x => _y => _y.With(Type: _x));
			/// <summary>
			/// Option is a struct, so With takes it as a nullable. Passing None here replaces Text
			/// with None. Only an omitted argument, which is null, keeps the current text. The
			/// fontName lens behaves the same way.
			/// </summary>
			public static readonly Lens<Paragraph, Option<ParagraphText>> text = Lens<Paragraph, Option<ParagraphText>>.New(_x => _x.Text, _x => _y => _y.With(Text: _x));
			public static readonly Lens<Paragraph, bool> boldBullet = Lens<Paragraph, bool>.New(_x => _x.BoldBullet, _x => _y => _y.With(BoldBullet: _x));
			public static readonly Lens<Paragraph, bool> colouredCell = Lens<Paragraph, bool>.New(_x => _x.ColouredCell, _x => _y => _y.With(ColouredCell: _x));
			public static readonly Lens<Paragraph, bool> numbersInTable = Lens<Paragraph, bool>.New(_x => _x.NumbersInTable, _x => _y => _y.With(NumbersInTable: _x));
			public static readonly Lens<Paragraph, bool> borderColour = Lens<Paragraph, bool>.New(_x => _x.BorderColour, _x => _y => _y.With(BorderColour: _x));
			public static readonly Lens<Paragraph, bool> bulletFormat = Lens<Paragraph, bool>.New(_x => _x.BulletFormat, _x => _y => _y.With(BulletFormat: _x));
			public static readonly Lens<Paragraph, int> columnNumber = Lens<Paragraph, int>.New(_x => _x.ColumnNumber, _x => _y => _y.With(ColumnNumber: _x));
			public static readonly Lens<Paragraph, int> figurePoints = Lens<Paragraph, int>.New(_x => _x.FigurePoints, _x => _y => _y.With(FigurePoints: _x));
			public static readonly Lens<Paragraph, int> headerNumbers = Lens<Paragraph, int>.New(_x => _x.HeaderNumbers, _x => _y => _y.With(HeaderNumbers: _x));
			public static readonly Lens<Paragraph, int> signsOfReference = Lens<Paragraph, int>.New(_x => _x.SignsOfReference, _x => _y => _y.With(SignsOfReference: _x));
			public static readonly Lens<Paragraph, int> inABorder = Lens<Paragraph, int>.New(_x => _x.InABorder, _x => _y => _y.With(InABorder: _x));
			public static readonly Lens<Paragraph, int> paraStop = Lens<Paragraph, int>.New(_x => _x.ParaStop, _x => _y => _y.With(ParaStop: _x));
			public static readonly Lens<Paragraph, int> paraTableCell = Lens<Paragraph, int>.New(_x => _x.ParaTableCell, _x => _y => _y.With(ParaTableCell: _x));
			public static readonly Lens<Paragraph, int> rangeEnd = Lens<Paragraph, int>.New(_x => _x.RangeEnd, _x => _y => _y.With(RangeEnd: _x));
			public static readonly Lens<Paragraph, int> typeOfCharacter = Lens<Paragraph, int>.New(_x => _x.TypeOfCharacter, _x => _y => _y.With(TypeOfCharacter: _x));
			public static readonly Lens<Paragraph, bool> outsideBorder = Lens<Paragraph, bool>.New(_x => _x.OutsideBorder, _x => _y => _y.With(OutsideBorder: _x));
			public static readonly Lens<Paragraph, int> paraPunctuationCode = Lens<Paragraph, int>.New(_x => _x.ParaPunctuationCode, _x => _y => _y.With(ParaPunctuationCode: _x));
			public static readonly Lens<Paragraph, int> placeInTable = Lens<Paragraph, int>.New(_x => _x.PlaceInTable, _x => _y => _y.With(PlaceInTable: _x));
			public static readonly Lens<Paragraph, int> rowNumber = Lens<Paragraph, int>.New(_x => _x.RowNumber, _x => _y => _y.With(RowNumber: _x));
			public static readonly Lens<Paragraph, int> simpleHeadingCase = Lens<Paragraph, int>.New(_x => _x.SimpleHeadingCase, _x => _y => _y.With(SimpleHeadingCase: _x));
			public static readonly Lens<Paragraph, Option<string>> fontName = Lens<Paragraph, Option<string>>.New(_x => _x.FontName, _x => _y => _y.With(FontName: _x));
			public static readonly Lens<Paragraph, int> trackGraphics = Lens<Paragraph, int>.New(_x => _x.TrackGraphics, _x => _y => _y.With(TrackGraphics: _x));
		}
		#endregion
	}
}
