/*
 * Holds an immutable record of 29 per-paragraph values: six flags, a run of integer codes and
 * counts, an optional font name, three strings and an integer sequence, with value semantics built
 * over every field. Instances come from New, Empty, the public constructor or With, which copies
 * the current values and overrides only the arguments it is given. The lens properties read one
 * field and write through With, so every update returns a fresh object and leaves the old one
 * untouched. Equals, CompareTo and GetHashCode all walk the fields in the same declaration order,
 * which keeps equality, ordering and hashing consistent with one another. GetObjectData and the
 * private serialization constructor write and read every field under its nameof key, so the two
 * must change together.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Text;
using LanguageExt;
using LanguageExt.ClassInstances;

namespace TorvoTor.PerfectIt.Core.DataTypes.Gather
{
    /// <summary>
    /// Sealed, so the type test in Equals(object) and CompareTo(object) matches only this exact
    /// class. Parameters everywhere use the same PascalCase names as the fields, and the
    /// suppression keeps the analyser's naming warning off them.
    /// </summary>
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    [Serializable]
    public sealed class ParagraphMetadata : IEquatable<ParagraphMetadata>, IComparable<ParagraphMetadata>, IComparable
    {
        /// <summary>
        /// Stores every argument exactly as given with no checks: negative numbers, null strings, a
        /// None font name and an empty sequence are all accepted. Parameter order here is the order
        /// New, Deconstruct and the serializer lists follow, so keep all of them aligned when
        /// adding a field.
        /// </summary>
        public ParagraphMetadata(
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
            int TrackGraphics, 
            string FirstForBullets, 
            int ExpectedParaTypesTestSpecific,
            int RangeCountWords,
            int WordCountFromSplit,
            string FirstWordFromSplit,
            int TestSpecificType,
            string UppercaseFirstWordFromSplit, 
            Seq<int> TableNumberAndHeading)
        {
            // The this. prefix is required because each parameter shadows the field of the same
            // name; without it the value would be assigned back to the parameter and the readonly
            // field would stay at its default.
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
            // FontName is an Option, so an absent font is carried as None rather than as a null
            // string.
            this.FontName = FontName;
            this.TrackGraphics = TrackGraphics;
            this.FirstForBullets = FirstForBullets;
            this.ExpectedParaTypesTestSpecific = ExpectedParaTypesTestSpecific;
            this.RangeCountWords = RangeCountWords;
            this.WordCountFromSplit = WordCountFromSplit;
            this.FirstWordFromSplit = FirstWordFromSplit;
            this.TestSpecificType = TestSpecificType;
            this.UppercaseFirstWordFromSplit = UppercaseFirstWordFromSplit;
            this.TableNumberAndHeading = TableNumberAndHeading;
        }
        
        /// <summary>
        /// Rebuilds an instance from serialized data by reading each field under the key
        /// GetObjectData writes for it. Each cast must match the type that was stored; a missing
        /// key makes GetValue throw, so data written before a field was added or renamed cannot be
        /// read back through this constructor.
        /// </summary>
        ParagraphMetadata(SerializationInfo info, StreamingContext context)
        {
            // Value types come back boxed, so each bool and int is unboxed with a direct cast; a
            // stored value of another type would fail the cast at run time.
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
            // Option<string> is a struct and is unboxed the same way as the numbers; a stored None
            // comes back as None, not as null.
            FontName = (Option<string>) info.GetValue(nameof(FontName), typeof(Option<string>));
            TrackGraphics = (int) info.GetValue(nameof(TrackGraphics), typeof(int));
            // A null string written by GetObjectData reads back as null, so a round trip keeps
            // null strings null.
            FirstForBullets = (string) info.GetValue(nameof(FirstForBullets), typeof(string));
            ExpectedParaTypesTestSpecific = (int) info.GetValue(nameof(ExpectedParaTypesTestSpecific), typeof(int));
            RangeCountWords = (int) info.GetValue(nameof(RangeCountWords), typeof(int));
            WordCountFromSplit = (int) info.GetValue(nameof(WordCountFromSplit), typeof(int));
            FirstWordFromSplit = (string) info.GetValue(nameof(FirstWordFromSplit), typeof(string));
            TestSpecificType = (int) info.GetValue(nameof(TestSpecificType), typeof(int));
            UppercaseFirstWordFromSplit = (string) info.GetValue(nameof(UppercaseFirstWordFromSplit), typeof(string));
            // TableNumberAndHeading is read last, matching its place as the final field in every
            // other member.
            TableNumberAndHeading = (Seq<int>) info.GetValue(nameof(TableNumberAndHeading), typeof(Seq<int>));
        }
        
        /// <summary>
        /// Expression-bodied, so every read builds a new instance: two reads are different
        /// references yet compare equal through == and Equals. All flags are false, all numbers 0,
        /// FontName is None, the three strings are null and TableNumberAndHeading is an empty
        /// sequence rather than a default Seq.
        /// </summary>
        public static ParagraphMetadata Empty => New(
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
            default(Option<string>), 
            0, 
            default, 
            0, 
            0, 
            0, 
            default,
            0,
            default(string), 
            LanguageExt.Seq.empty<int>());

        /// <summary>
        /// All fields are public readonly, so an instance never changes after construction; any
        /// change goes through With or a lens and yields a new object.
        /// </summary>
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
        public readonly int RangeEnd;
        public readonly int TypeOfCharacter;
        /// <summary>
        /// OutsideBorder sits between two int fields, not with the other flags, and its position
        /// here fixes where it falls in the comparison and hash order.
        /// </summary>
        public readonly bool OutsideBorder;
        public readonly int ParaPunctuationCode;
        public readonly int PlaceInTable;
        public readonly int RowNumber;
        public readonly int SimpleHeadingCase;
        /// <summary>
        /// None means no font name was recorded; Some carries the name.
        /// </summary>
        public readonly Option<string> FontName;
        public readonly int TrackGraphics;
        /// <summary>
        /// The three string fields may be null, as in Empty; Equals, CompareTo, GetHashCode and
        /// ToString all accept a null here.
        /// </summary>
        public readonly string FirstForBullets;
        public readonly int ExpectedParaTypesTestSpecific;
        public readonly int RangeCountWords;
        public readonly int WordCountFromSplit;
        public readonly string FirstWordFromSplit;
        public readonly int TestSpecificType;
        public readonly string UppercaseFirstWordFromSplit;
        /// <summary>
        /// A sequence of ints compared element by element in Equals and CompareTo; it is the last
        /// field every member visits.
        /// </summary>
        public readonly Seq<int> TableNumberAndHeading;

        /// <summary>
        /// Factory that forwards each argument by name to the constructor. Binding by name means a
        /// reorder of the many adjacent int parameters cannot silently swap two values between
        /// fields. Empty and With both build their results through this method.
        /// </summary>
        public static ParagraphMetadata New(bool BoldBullet, 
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
            int TrackGraphics, 
            string FirstForBullets, 
            int ExpectedParaTypesTestSpecific,
            int RangeCountWords,
            int WordCountFromSplit,
            string FirstWordFromSplit,
            int TestSpecificType,
            string UppercaseFirstWordFromSplit, 
            Seq<int> TableNumberAndHeading) => new ParagraphMetadata(
            BoldBullet: BoldBullet,
            ColouredCell: ColouredCell,
            NumbersInTable: NumbersInTable,
            BorderColour: BorderColour,
            BulletFormat: BulletFormat,
            ColumnNumber: ColumnNumber,
            FigurePoints: FigurePoints,
            HeaderNumbers: HeaderNumbers,
            SignsOfReference: SignsOfReference,
            InABorder: InABorder,
            ParaStop: ParaStop,
            ParaTableCell: ParaTableCell,
            RangeEnd: RangeEnd,
            TypeOfCharacter: TypeOfCharacter,
            OutsideBorder: OutsideBorder,
            ParaPunctuationCode: ParaPunctuationCode,
            PlaceInTable: PlaceInTable,
            RowNumber: RowNumber,
            SimpleHeadingCase: SimpleHeadingCase,
            FontName: FontName,
            TrackGraphics: TrackGraphics,
            FirstForBullets: FirstForBullets,
            ExpectedParaTypesTestSpecific: ExpectedParaTypesTestSpecific,
            RangeCountWords: RangeCountWords,
            WordCountFromSplit: WordCountFromSplit,
            FirstWordFromSplit: FirstWordFromSplit,
            TestSpecificType: TestSpecificType,
            UppercaseFirstWordFromSplit: UppercaseFirstWordFromSplit,
            TableNumberAndHeading: TableNumberAndHeading);

        #region Deconstruct

        /// <summary>
        /// Enables positional deconstruction into all 29 values, in the constructor's parameter
        /// order. Callers bind by position, so reordering these out parameters would hand
        /// same-typed values to the wrong variables without any compile error.
        /// </summary>
        [SuppressMessage("ReSharper", "OutParameterValueIsAlwaysDiscarded.Global")]
        public void Deconstruct(out bool BoldBullet, out bool ColouredCell, out bool NumbersInTable, out bool BorderColour, out bool BulletFormat, out int ColumnNumber, out int FigurePoints, out int HeaderNumbers, out int SignsOfReference, out int InABorder, out int ParaStop, out int ParaTableCell, out int RangeEnd, out int TypeOfCharacter, out bool OutsideBorder, out int ParaPunctuationCode, out int PlaceInTable, out int RowNumber, out int SimpleHeadingCase, out Option<string> FontName, out int TrackGraphics, out string FirstForBullets, out int ExpectedParaTypesTestSpecific, out int RangeCountWords, out int WordCountFromSplit, out string FirstWordFromSplit, out int TestSpecificType, out string UppercaseFirstWordFromSplit, out Seq<int> TableNumberAndHeading)
        {
            // Each out parameter shadows the field of the same name, so the field is read through
            // this.; plain assignment would read the still-unassigned parameter and fail to
            // compile.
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
            FirstForBullets = this.FirstForBullets;
            ExpectedParaTypesTestSpecific = this.ExpectedParaTypesTestSpecific;
            RangeCountWords = this.RangeCountWords;
            WordCountFromSplit = this.WordCountFromSplit;
            FirstWordFromSplit = this.FirstWordFromSplit;
            TestSpecificType = this.TestSpecificType;
            UppercaseFirstWordFromSplit = this.UppercaseFirstWordFromSplit;
            TableNumberAndHeading = this.TableNumberAndHeading;
        }

        #endregion
        
        #region Serialisation

        /// <summary>
        /// Writes each field under its nameof key, which is exactly the key the serialization
        /// constructor reads. Renaming a field changes its key on both sides at once, but data
        /// serialized under the old name will no longer be found.
        /// </summary>
        [SuppressMessage("ReSharper", "PossibleNullReferenceException")]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Each bool and int is stored boxed through the object overload or its typed overload;
            // the reading side casts back to the same type.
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
            // The Option struct is stored as a single value, so None and Some survive the round
            // trip without a separate presence flag.
            info.AddValue(nameof(FontName), FontName);
            info.AddValue(nameof(TrackGraphics), TrackGraphics);
            // A null string is written as null; the reading side casts it back to a null string.
            info.AddValue(nameof(FirstForBullets), FirstForBullets);
            info.AddValue(nameof(ExpectedParaTypesTestSpecific), ExpectedParaTypesTestSpecific);
            info.AddValue(nameof(RangeCountWords), RangeCountWords);
            info.AddValue(nameof(WordCountFromSplit), WordCountFromSplit);
            info.AddValue(nameof(FirstWordFromSplit), FirstWordFromSplit);
            info.AddValue(nameof(TestSpecificType), TestSpecificType);
            info.AddValue(nameof(UppercaseFirstWordFromSplit), UppercaseFirstWordFromSplit);
            // The sequence is stored as one object under its own key.
            info.AddValue(nameof(TableNumberAndHeading), TableNumberAndHeading);
        }

        #endregion
        
        #region Operators

        /// <summary>
        /// True when both sides are the same reference, which covers two nulls; otherwise a null
        /// left side gives false and a non-null one defers to Equals, which returns false for a
        /// null right side.
        /// </summary>
        public static bool operator ==(ParagraphMetadata x, ParagraphMetadata y) => ReferenceEquals(x, y) || (x?.Equals(y) ?? false);
        /// <summary>
        /// Plain negation of ==, so two nulls are not unequal and a null against a non-null
        /// instance is unequal.
        /// </summary>
        public static bool operator !=(ParagraphMetadata x, ParagraphMetadata y) => !(x == y);
        /// <summary>
        /// A null left side is never greater. With a non-null left and a null right, CompareTo
        /// returns 1, so any instance is greater than null.
        /// </summary>
        public static bool operator >(ParagraphMetadata x, ParagraphMetadata y) => !ReferenceEquals(x, y) && x != null && x.CompareTo(y) > 0;
        /// <summary>
        /// Null sorts first: a null left side is less than any non-null right side, and two nulls
        /// are not less because ReferenceEquals catches them. With a non-null left side and a null
        /// right, CompareTo returns 1 and the result is false.
        /// </summary>
        public static bool operator <(ParagraphMetadata x, ParagraphMetadata y) => !ReferenceEquals(x, y) && (x == null && y != null || x.CompareTo(y) < 0);
        /// <summary>
        /// True for the same reference or two nulls; a null left side against a non-null right
        /// gives false, and a non-null left side against null gives true because CompareTo returns
        /// 1.
        /// </summary>
        public static bool operator >=(ParagraphMetadata x, ParagraphMetadata y) => ReferenceEquals(x, y) || (x != null && x.CompareTo(y) >= 0);
        /// <summary>
        /// True for the same reference, for a null left side against a non-null right, or when
        /// CompareTo gives 0 or less; a non-null left against null gives false.
        /// </summary>
        public static bool operator <=(ParagraphMetadata x, ParagraphMetadata y) => ReferenceEquals(x, y) || (x == null && y != null || x.CompareTo(y) <= 0);
        #endregion
        
        #region Equatable
        
        /// <summary>
        /// Compares field by field in declaration order and returns false at the first difference,
        /// so later fields are skipped once one differs. It checks the same 29 fields GetHashCode
        /// mixes, which keeps equal instances hashing equally.
        /// </summary>
        public bool Equals(ParagraphMetadata other)
        {
            // A null argument is never equal, even though == treats two nulls as equal before
            // reaching this method.
            if (Prelude.isnull(other)) return false;
            // Each field goes through the library's default equality instance for its type, which
            // for bool and int is plain value equality.
            if (!default(EqDefault<bool>).Equals(this.BoldBullet, other.BoldBullet)) return false;
            if (!default(EqDefault<bool>).Equals(this.ColouredCell, other.ColouredCell)) return false;
            if (!default(EqDefault<bool>).Equals(this.NumbersInTable, other.NumbersInTable)) return false;
            if (!default(EqDefault<bool>).Equals(this.BorderColour, other.BorderColour)) return false;
            if (!default(EqDefault<bool>).Equals(this.BulletFormat, other.BulletFormat)) return false;
            if (!default(EqDefault<int>).Equals(this.ColumnNumber, other.ColumnNumber)) return false;
            if (!default(EqDefault<int>).Equals(this.FigurePoints, other.FigurePoints)) return false;
            if (!default(EqDefault<int>).Equals(this.HeaderNumbers, other.HeaderNumbers)) return false;
            if (!default(EqDefault<int>).Equals(this.SignsOfReference, other.SignsOfReference)) return false;
            if (!default(EqDefault<int>).Equals(this.InABorder, other.InABorder)) return false;
            if (!default(EqDefault<int>).Equals(this.ParaStop, other.ParaStop)) return false;
            if (!default(EqDefault<int>).Equals(this.ParaTableCell, other.ParaTableCell)) return false;
            if (!default(EqDefault<int>).Equals(this.RangeEnd, other.RangeEnd)) return false;
            if (!default(EqDefault<int>).Equals(this.TypeOfCharacter, other.TypeOfCharacter)) return false;
            if (!default(EqDefault<bool>).Equals(this.OutsideBorder, other.OutsideBorder)) return false;
            if (!default(EqDefault<int>).Equals(this.ParaPunctuationCode, other.ParaPunctuationCode)) return false;
            if (!default(EqDefault<int>).Equals(this.PlaceInTable, other.PlaceInTable)) return false;
            if (!default(EqDefault<int>).Equals(this.RowNumber, other.RowNumber)) return false;
            if (!default(EqDefault<int>).Equals(this.SimpleHeadingCase, other.SimpleHeadingCase)) return false;
            // Two None values are equal; a Some is equal only to a Some holding an equal string.
            if (!default(EqDefault<Option<string>>).Equals(this.FontName, other.FontName)) return false;
            if (!default(EqDefault<int>).Equals(this.TrackGraphics, other.TrackGraphics)) return false;
            // Strings are compared by value, and two nulls count as equal here.
            if (!default(EqDefault<string>).Equals(this.FirstForBullets, other.FirstForBullets)) return false;
            if (!default(EqDefault<int>).Equals(this.ExpectedParaTypesTestSpecific, other.ExpectedParaTypesTestSpecific)) return false;
            if (!default(EqDefault<int>).Equals(this.RangeCountWords, other.RangeCountWords)) return false;
            if (!default(EqDefault<int>).Equals(this.WordCountFromSplit, other.WordCountFromSplit)) return false;
            if (!default(EqDefault<string>).Equals(this.FirstWordFromSplit, other.FirstWordFromSplit)) return false;
            if (!default(EqDefault<int>).Equals(this.TestSpecificType, other.TestSpecificType)) return false;
            if (!default(EqDefault<string>).Equals(this.UppercaseFirstWordFromSplit, other.UppercaseFirstWordFromSplit)) return false;
            // Sequences are equal only when they have the same length and equal elements in the
            // same order; two empty sequences are equal.
            if (!default(EqDefault<Seq<int>>).Equals(this.TableNumberAndHeading, other.TableNumberAndHeading)) return false;
            return true;
        }
        /// <summary>
        /// Anything that is not a ParagraphMetadata, including null, is unequal; a match defers to
        /// the typed Equals.
        /// </summary>
        public override bool Equals(object obj) => obj is ParagraphMetadata x && Equals(x);

        #endregion

        #region Comparatble

        /// <summary>
        /// A null or an object of any other type makes this instance compare greater, returning 1.
        /// </summary>
        public int CompareTo(object obj) => obj is ParagraphMetadata x ? CompareTo(x) : 1;

        /// <summary>
        /// Lexicographic ordering over all 29 fields in declaration order: the first field that
        /// differs decides the sign and nothing after it is looked at. For example, two instances
        /// equal in their five leading flags but with ColumnNumber 2 and 5 return a negative value
        /// at the ColumnNumber step, whatever their later fields hold.
        /// </summary>
        public int CompareTo(ParagraphMetadata other)
        {
            // A null other sorts before this instance, matching the operators, which also place
            // null first.
            if (Prelude.isnull(other)) return 1;
            // cmp is reused for every field; each step overwrites it and returns at once if it is
            // nonzero.
            int cmp = 0;
            // The five leading flags are the primary keys, so they outweigh every number, string
            // and sequence that follows.
            cmp = default(OrdDefault<bool>).Compare(this.BoldBullet, other.BoldBullet);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<bool>).Compare(this.ColouredCell, other.ColouredCell);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<bool>).Compare(this.NumbersInTable, other.NumbersInTable);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<bool>).Compare(this.BorderColour, other.BorderColour);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<bool>).Compare(this.BulletFormat, other.BulletFormat);
            if (cmp != 0) return cmp;
            // ColumnNumber is the first int key; it only matters once all five flags have tied.
            cmp = default(OrdDefault<int>).Compare(this.ColumnNumber, other.ColumnNumber);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<int>).Compare(this.FigurePoints, other.FigurePoints);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<int>).Compare(this.HeaderNumbers, other.HeaderNumbers);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<int>).Compare(this.SignsOfReference, other.SignsOfReference);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<int>).Compare(this.InABorder, other.InABorder);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<int>).Compare(this.ParaStop, other.ParaStop);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<int>).Compare(this.ParaTableCell, other.ParaTableCell);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<int>).Compare(this.RangeEnd, other.RangeEnd);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<int>).Compare(this.TypeOfCharacter, other.TypeOfCharacter);
            if (cmp != 0) return cmp;
            // OutsideBorder is compared here, between TypeOfCharacter and ParaPunctuationCode,
            // matching its declared position rather than grouping with the other flags.
            cmp = default(OrdDefault<bool>).Compare(this.OutsideBorder, other.OutsideBorder);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<int>).Compare(this.ParaPunctuationCode, other.ParaPunctuationCode);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<int>).Compare(this.PlaceInTable, other.PlaceInTable);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<int>).Compare(this.RowNumber, other.RowNumber);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<int>).Compare(this.SimpleHeadingCase, other.SimpleHeadingCase);
            if (cmp != 0) return cmp;
            // FontName decides only when all nineteen fields before it tie; the Option ordering
            // instance handles None and Some, including a None on one side and Some on the other.
            cmp = default(OrdDefault<Option<string>>).Compare(this.FontName, other.FontName);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<int>).Compare(this.TrackGraphics, other.TrackGraphics);
            if (cmp != 0) return cmp;
            // String keys use the default ordering instance for string, which also has to handle
            // null values, since any of the three string fields may be null.
            cmp = default(OrdDefault<string>).Compare(this.FirstForBullets, other.FirstForBullets);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<int>).Compare(this.ExpectedParaTypesTestSpecific, other.ExpectedParaTypesTestSpecific);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<int>).Compare(this.RangeCountWords, other.RangeCountWords);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<int>).Compare(this.WordCountFromSplit, other.WordCountFromSplit);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<string>).Compare(this.FirstWordFromSplit, other.FirstWordFromSplit);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<int>).Compare(this.TestSpecificType, other.TestSpecificType);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<string>).Compare(this.UppercaseFirstWordFromSplit, other.UppercaseFirstWordFromSplit);
            if (cmp != 0) return cmp;
            // The sequence is the final tie-breaker and is compared element by element by its
            // ordering instance.
            cmp = default(OrdDefault<Seq<int>>).Compare(this.TableNumberAndHeading, other.TableNumberAndHeading);
            if (cmp != 0) return cmp;
            // Reached only when every field compared equal, which is the same condition under
            // which Equals returns true.
            return 0;
        }

        #endregion

        /// <summary>
        /// Combines the hash of every field in declaration order with the FNV-1a pattern: xor the
        /// field's hash into the running value, then multiply by the FNV prime. Because each step
        /// multiplies, the same values in a different order give a different hash, and a field
        /// hashing to 0 still moves the result.
        /// </summary>
        public override int GetHashCode()
        {
            // unchecked lets each multiply by 16777619 wrap around on overflow instead of
            // throwing, which is expected on nearly every step.
            unchecked
            {
                // The 32-bit FNV offset basis 2166136261 written as a signed int.
                int hashCode = -2128831035;
                // The library's hashing instance for each type yields the field's hash; a null
                // string or a None option still contributes a value, so no field is skipped.
                hashCode = (hashCode ^ default(HashableDefault<bool>).GetHashCode(this.BoldBullet)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<bool>).GetHashCode(this.ColouredCell)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<bool>).GetHashCode(this.NumbersInTable)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<bool>).GetHashCode(this.BorderColour)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<bool>).GetHashCode(this.BulletFormat)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<int>).GetHashCode(this.ColumnNumber)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<int>).GetHashCode(this.FigurePoints)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<int>).GetHashCode(this.HeaderNumbers)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<int>).GetHashCode(this.SignsOfReference)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<int>).GetHashCode(this.InABorder)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<int>).GetHashCode(this.ParaStop)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<int>).GetHashCode(this.ParaTableCell)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<int>).GetHashCode(this.RangeEnd)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<int>).GetHashCode(this.TypeOfCharacter)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<bool>).GetHashCode(this.OutsideBorder)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<int>).GetHashCode(this.ParaPunctuationCode)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<int>).GetHashCode(this.PlaceInTable)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<int>).GetHashCode(this.RowNumber)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<int>).GetHashCode(this.SimpleHeadingCase)) * 16777619;
                // FontName is hashed as a whole Option, so None and Some give different inputs to
                // the mix.
                hashCode = (hashCode ^ default(HashableDefault<Option<string>>).GetHashCode(this.FontName)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<int>).GetHashCode(this.TrackGraphics)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<string>).GetHashCode(this.FirstForBullets)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<int>).GetHashCode(this.ExpectedParaTypesTestSpecific)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<int>).GetHashCode(this.RangeCountWords)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<int>).GetHashCode(this.WordCountFromSplit)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<string>).GetHashCode(this.FirstWordFromSplit)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<int>).GetHashCode(this.TestSpecificType)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<string>).GetHashCode(this.UppercaseFirstWordFromSplit)) * 16777619;
                // The sequence hash is mixed in last, just as it is compared last in Equals and
                // CompareTo.
                hashCode = (hashCode ^ default(HashableDefault<Seq<int>>).GetHashCode(this.TableNumberAndHeading)) * 16777619;
                return hashCode;
            }
        }

        /// <summary>
        /// Builds a single-line text of the form ParagraphMetadata(Name: value, ...) listing fields
        /// in declaration order, with ", " after every entry but the last.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder("ParagraphMetadata(");
            // For bool and int fields the isnull check is never true, so the label and value are
            // always written.
            sb.Append(Prelude.isnull(this.BoldBullet) ? "" : $"BoldBullet: {this.BoldBullet}");
            sb.Append(", ");
            sb.Append(Prelude.isnull(this.ColouredCell) ? "" : $"ColouredCell: {this.ColouredCell}");
            sb.Append(", ");
            sb.Append(Prelude.isnull(this.NumbersInTable) ? "" : $"NumbersInTable: {this.NumbersInTable}");
            sb.Append(", ");
            sb.Append(Prelude.isnull(this.BorderColour) ? "" : $"BorderColour: {this.BorderColour}");
            sb.Append(", ");
            sb.Append(Prelude.isnull(this.BulletFormat) ? "" : $"BulletFormat: {this.BulletFormat}");
            sb.Append(", ");
            sb.Append(Prelude.isnull(this.ColumnNumber) ? "" : $"ColumnNumber: {this.ColumnNumber}");
            sb.Append(", ");
            sb.Append(Prelude.isnull(this.FigurePoints) ? "" : $"FigurePoints: {this.FigurePoints}");
            sb.Append(", ");
            sb.Append(Prelude.isnull(this.HeaderNumbers) ? "" : $"HeaderNumbers: {this.HeaderNumbers}");
            sb.Append(", ");
            sb.Append(Prelude.isnull(this.SignsOfReference) ? "" : $"SignsOfReference: {this.SignsOfReference}");
            sb.Append(", ");
            sb.Append(Prelude.isnull(this.InABorder) ? "" : $"InABorder: {this.InABorder}");
            sb.Append(", ");
            sb.Append(Prelude.isnull(this.ParaStop) ? "" : $"ParaStop: {this.ParaStop}");
            sb.Append(", ");
            sb.Append(Prelude.isnull(this.ParaTableCell) ? "" : $"ParaTableCell: {this.ParaTableCell}");
            sb.Append(", ");
            sb.Append(Prelude.isnull(this.RangeEnd) ? "" : $"RangeEnd: {this.RangeEnd}");
            sb.Append(", ");
            sb.Append(Prelude.isnull(this.TypeOfCharacter) ? "" : $"TypeOfCharacter: {this.TypeOfCharacter}");
            sb.Append(", ");
            sb.Append(Prelude.isnull(this.OutsideBorder) ? "" : $"OutsideBorder: {this.OutsideBorder}");
            sb.Append(", ");
            sb.Append(Prelude.isnull(this.ParaPunctuationCode) ? "" : $"ParaPunctuationCode: {this.ParaPunctuationCode}");
            sb.Append(", ");
            sb.Append(Prelude.isnull(this.PlaceInTable) ? "" : $"PlaceInTable: {this.PlaceInTable}");
            sb.Append(", ");
            sb.Append(Prelude.isnull(this.RowNumber) ? "" : $"RowNumber: {this.RowNumber}");
            sb.Append(", ");
            sb.Append(Prelude.isnull(this.SimpleHeadingCase) ? "" : $"SimpleHeadingCase: {this.SimpleHeadingCase}");
            sb.Append(", ");
            // FontName is formatted through the Option's own ToString, so None and Some print
            // differently.
            sb.Append(Prelude.isnull(this.FontName) ? "" : $"FontName: {this.FontName}");
            sb.Append(", ");
            sb.Append(Prelude.isnull(this.TrackGraphics) ? "" : $"TrackGraphics: {this.TrackGraphics}");
            sb.Append(", ");
            // The string fields use concatenation instead of interpolation; when the string is
            // null the isnull check is true and the whole entry is empty, but the following ", "
            // is still appended, leaving a blank slot in the list.
            sb.Append(Prelude.isnull(this.FirstForBullets) ? "" : "FirstForBullets: " + this.FirstForBullets);
            sb.Append(", ");
            sb.Append(Prelude.isnull(this.ExpectedParaTypesTestSpecific) ? "" : $"ExpectedParaTypesTestSpecific: {this.ExpectedParaTypesTestSpecific}");
            sb.Append(", ");
            sb.Append(Prelude.isnull(this.RangeCountWords) ? "" : $"RangeCountWords: {this.RangeCountWords}");
            sb.Append(", ");
            sb.Append(Prelude.isnull(this.WordCountFromSplit) ? "" : $"WordCountFromSplit: {this.WordCountFromSplit}");
            sb.Append(", ");
            sb.Append(Prelude.isnull(this.FirstWordFromSplit) ? "" : "FirstWordFromSplit: " + this.FirstWordFromSplit);
            sb.Append(", ");
            sb.Append(Prelude.isnull(this.TestSpecificType) ? "" : $"TestSpecificType: {this.TestSpecificType}");
            sb.Append(", ");
            sb.Append(Prelude.isnull(this.UppercaseFirstWordFromSplit) ? "" : "UppercaseFirstWordFromSplit: " + this.UppercaseFirstWordFromSplit);
            sb.Append(", ");
            // The sequence is formatted through its own ToString; as a struct it never takes the
            // empty branch.
            sb.Append(Prelude.isnull(this.TableNumberAndHeading) ? "" : $"TableNumberAndHeading: {this.TableNumberAndHeading}");
            // Closes the parenthesis opened in the StringBuilder's initial text.
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// Returns a new instance built by New, with each argument replacing its field and every
        /// omitted argument, left null, keeping the current value through ??. Value-type fields are
        /// made nullable so that null can mean keep. For the three plain strings null also means
        /// keep, so With can never set one of them to null; New or the constructor is needed for
        /// that. FontName is a nullable Option, so passing None does replace the stored name.
        /// </summary>
        public ParagraphMetadata With(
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
            int? TrackGraphics = null,
            string FirstForBullets = null,
            int? ExpectedParaTypesTestSpecific = null,
            int? RangeCountWords = null,
            int? WordCountFromSplit = null,
            string FirstWordFromSplit = null,
            int? TestSpecificType = null,
            string UppercaseFirstWordFromSplit = null,
            Seq<int>? TableNumberAndHeading = null
            ) => New(
            BoldBullet: BoldBullet ?? this.BoldBullet,
            ColouredCell: ColouredCell ?? this.ColouredCell,
            NumbersInTable: NumbersInTable ?? this.NumbersInTable,
            BorderColour: BorderColour ?? this.BorderColour,
            BulletFormat: BulletFormat ?? this.BulletFormat,
            ColumnNumber: ColumnNumber ?? this.ColumnNumber,
            FigurePoints: FigurePoints ?? this.FigurePoints,
            HeaderNumbers: HeaderNumbers ?? this.HeaderNumbers,
            SignsOfReference: SignsOfReference ?? this.SignsOfReference,
            InABorder: InABorder ?? this.InABorder,
            ParaStop: ParaStop ?? this.ParaStop,
            ParaTableCell: ParaTableCell ?? this.ParaTableCell,
            RangeEnd: RangeEnd ?? this.RangeEnd,
            TypeOfCharacter: TypeOfCharacter ?? this.TypeOfCharacter,
            OutsideBorder: OutsideBorder ?? this.OutsideBorder,
            ParaPunctuationCode: ParaPunctuationCode ?? this.ParaPunctuationCode,
            PlaceInTable: PlaceInTable ?? this.PlaceInTable,
            RowNumber: RowNumber ?? this.RowNumber,
            SimpleHeadingCase: SimpleHeadingCase ?? this.SimpleHeadingCase,
            FontName: FontName ?? this.FontName,
            TrackGraphics: TrackGraphics ?? this.TrackGraphics,
            FirstForBullets: FirstForBullets ?? this.FirstForBullets,
            ExpectedParaTypesTestSpecific: ExpectedParaTypesTestSpecific ?? this.ExpectedParaTypesTestSpecific,
            RangeCountWords: RangeCountWords ?? this.RangeCountWords,
            WordCountFromSplit: WordCountFromSplit ?? this.WordCountFromSplit,
            FirstWordFromSplit: FirstWordFromSplit ?? this.FirstWordFromSplit,
            TestSpecificType: TestSpecificType ?? this.TestSpecificType,
            UppercaseFirstWordFromSplit: UppercaseFirstWordFromSplit ?? this.UppercaseFirstWordFromSplit, 
            TableNumberAndHeading: TableNumberAndHeading ?? this.TableNumberAndHeading);

        #region Lenses

        /// <summary>
        /// Each lens property returns the one instance held in LensCache, so repeated reads hand
        /// out the same object and build no new lens.
        /// </summary>
        public static Lens<ParagraphMetadata, bool> boldBullet => LensCache.boldBullet;
        public static Lens<ParagraphMetadata, bool> colouredCell => LensCache.colouredCell;
        public static Lens<ParagraphMetadata, bool> numbersInTable => LensCache.numbersInTable;
        public static Lens<ParagraphMetadata, bool> borderColour => LensCache.borderColour;
        public static Lens<ParagraphMetadata, bool> bulletFormat => LensCache.bulletFormat;
        public static Lens<ParagraphMetadata, int> columnNumber => LensCache.columnNumber;
        public static Lens<ParagraphMetadata, int> figurePoints => LensCache.figurePoints;
        public static Lens<ParagraphMetadata, int> headerNumbers => LensCache.headerNumbers;
        public static Lens<ParagraphMetadata, int> signsOfReference => LensCache.signsOfReference;
        public static Lens<ParagraphMetadata, int> inABorder => LensCache.inABorder;
        public static Lens<ParagraphMetadata, int> paraStop => LensCache.paraStop;
        public static Lens<ParagraphMetadata, int> paraTableCell => LensCache.paraTableCell;
        public static Lens<ParagraphMetadata, int> rangeEnd => LensCache.rangeEnd;
        public static Lens<ParagraphMetadata, int> typeOfCharacter => LensCache.typeOfCharacter;
        public static Lens<ParagraphMetadata, bool> outsideBorder => LensCache.outsideBorder;
        public static Lens<ParagraphMetadata, int> paraPunctuationCode => LensCache.paraPunctuationCode;
        public static Lens<ParagraphMetadata, int> placeInTable => LensCache.placeInTable;
        public static Lens<ParagraphMetadata, int> rowNumber => LensCache.rowNumber;
        public static Lens<ParagraphMetadata, int> simpleHeadingCase => LensCache.simpleHeadingCase;
        /// <summary>
        /// The FontName lens sets through With with a non-null Option, so setting None does clear
        /// the stored name.
        /// </summary>
        public static Lens<ParagraphMetadata, Option<string>> fontName => LensCache.fontName;
        public static Lens<ParagraphMetadata, int> trackGraphics => LensCache.trackGraphics;
        /// <summary>
        /// Setting null through this string lens goes to With, where null means keep, so the stored
        /// string stays unchanged.
        /// </summary>
        public static Lens<ParagraphMetadata, string> firstForBullets => LensCache.firstForBullets;
        public static Lens<ParagraphMetadata, int> expectedParaTypesTestSpecific => LensCache.expectedParaTypesTestSpecific;
        public static Lens<ParagraphMetadata, int> rangeCountWords => LensCache.rangeCountWords;
        public static Lens<ParagraphMetadata, int> wordCountFromSplit => LensCache.wordCountFromSplit;
        public static Lens<ParagraphMetadata, string> firstWordFromSplit => LensCache.firstWordFromSplit;
        public static Lens<ParagraphMetadata, int> testSpecificType => LensCache.testSpecificType;
        public static Lens<ParagraphMetadata, string> uppercaseFirstWordFromSplit => LensCache.uppercaseFirstWordFromSplit;
        /// <summary>
        /// Its setter replaces the whole sequence; it does not edit single elements.
        /// </summary>
        public static Lens<ParagraphMetadata, Seq<int>> tableNumberAndHeading => LensCache.tableNumberAndHeading;

        /// <summary>
        /// Holds one lens per field as static readonly values, created once when the nested class
        /// is first initialised and shared by every caller afterwards.
        /// </summary>
        static class LensCache
        {
            /// <summary>
            /// Each lens pairs a getter that reads the field with a curried setter: given a value,
            /// it returns a function that takes an instance and returns a copy made by With,
            /// leaving the original unchanged.
            /// </summary>
            public static readonly Lens<ParagraphMetadata, bool> boldBullet = Lens<ParagraphMetadata, bool>.New(
                p => p.BoldBullet, value => p => p.With(BoldBullet: value));
            public static readonly Lens<ParagraphMetadata, bool> colouredCell = Lens<ParagraphMetadata, bool>.New(
                p => p.ColouredCell, value => p => p.With(ColouredCell: value));
            public static readonly Lens<ParagraphMetadata, bool> numbersInTable = Lens<ParagraphMetadata, bool>.New(
                p => p.NumbersInTable, value => p => p.With(NumbersInTable: value));
            public static readonly Lens<ParagraphMetadata, bool> borderColour = Lens<ParagraphMetadata, bool>.New(
                p => p.BorderColour, value => p => p.With(BorderColour: value));
            public static readonly Lens<ParagraphMetadata, bool> bulletFormat = Lens<ParagraphMetadata, bool>.New(
                p => p.BulletFormat, value => p => p.With(BulletFormat: value));
            public static readonly Lens<ParagraphMetadata, int> columnNumber = Lens<ParagraphMetadata, int>.New(
                p => p.ColumnNumber, value => p => p.With(ColumnNumber: value));
            public static readonly Lens<ParagraphMetadata, int> figurePoints = Lens<ParagraphMetadata, int>.New(
                p => p.FigurePoints, value => p => p.With(FigurePoints: value));
            public static readonly Lens<ParagraphMetadata, int> headerNumbers = Lens<ParagraphMetadata, int>.New(
                p => p.HeaderNumbers, value => p => p.With(HeaderNumbers: value));
            public static readonly Lens<ParagraphMetadata, int> signsOfReference = Lens<ParagraphMetadata, int>.New(
                p => p.SignsOfReference, value => p => p.With(SignsOfReference: value));
            public static readonly Lens<ParagraphMetadata, int> inABorder = Lens<ParagraphMetadata, int>.New(
                p => p.InABorder, value => p => p.With(InABorder: value));
            public static readonly Lens<ParagraphMetadata, int> paraStop = Lens<ParagraphMetadata, int>.New(
                p => p.ParaStop, value => p => p.With(ParaStop: value));
            public static readonly Lens<ParagraphMetadata, int> paraTableCell = Lens<ParagraphMetadata, int>.New(
                p => p.ParaTableCell, value => p => p.With(ParaTableCell: value));
            public static readonly Lens<ParagraphMetadata, int> rangeEnd = Lens<ParagraphMetadata, int>.New(
                p => p.RangeEnd, value => p => p.With(RangeEnd: value));
            public static readonly Lens<ParagraphMetadata, int> typeOfCharacter = Lens<ParagraphMetadata, int>.New(
                p => p.TypeOfCharacter, value => p => p.With(TypeOfCharacter: value));
            public static readonly Lens<ParagraphMetadata, bool> outsideBorder = Lens<ParagraphMetadata, bool>.New(
                p => p.OutsideBorder, value => p => p.With(OutsideBorder: value));
            public static readonly Lens<ParagraphMetadata, int> paraPunctuationCode = Lens<ParagraphMetadata, int>.New(
                p => p.ParaPunctuationCode, value => p => p.With(ParaPunctuationCode: value));
            public static readonly Lens<ParagraphMetadata, int> placeInTable = Lens<ParagraphMetadata, int>.New(
                p => p.PlaceInTable, value => p => p.With(PlaceInTable: value));
            public static readonly Lens<ParagraphMetadata, int> rowNumber = Lens<ParagraphMetadata, int>.New(
                p => p.RowNumber, value => p => p.With(RowNumber: value));
            public static readonly Lens<ParagraphMetadata, int> simpleHeadingCase = Lens<ParagraphMetadata, int>.New(
                p => p.SimpleHeadingCase, value => p => p.With(SimpleHeadingCase: value));
            /// <summary>
            /// The setter receives a plain Option, which With accepts as a non-null argument, so
            /// None and Some are both applied.
            /// </summary>
            public static readonly Lens<ParagraphMetadata, Option<string>> fontName = Lens<ParagraphMetadata, Option<string>>.New(
                p => p.FontName, value => p => p.With(FontName: value));
            public static readonly Lens<ParagraphMetadata, int> trackGraphics = Lens<ParagraphMetadata, int>.New(
                p => p.TrackGraphics, value => p => p.With(TrackGraphics: value));
            /// <summary>
            /// Passing null to this setter leaves FirstForBullets as it was, because With treats a
            /// null string as keep.
            /// </summary>
            public static readonly Lens<ParagraphMetadata, string> firstForBullets = Lens<ParagraphMetadata, string>.New(
                p => p.FirstForBullets, value => p => p.With(FirstForBullets: value));
            public static readonly Lens<ParagraphMetadata, int> expectedParaTypesTestSpecific = Lens<ParagraphMetadata, int>.New(
                p => p.ExpectedParaTypesTestSpecific, value => p => p.With(ExpectedParaTypesTestSpecific: value));
            public static readonly Lens<ParagraphMetadata, int> rangeCountWords = Lens<ParagraphMetadata, int>.New(
                p => p.RangeCountWords, value => p => p.With(RangeCountWords: value));
            public static readonly Lens<ParagraphMetadata, int> wordCountFromSplit = Lens<ParagraphMetadata, int>.New(
                p => p.WordCountFromSplit, value => p => p.With(WordCountFromSplit: value));
            public static readonly Lens<ParagraphMetadata, string> firstWordFromSplit = Lens<ParagraphMetadata, string>.New(
                p => p.FirstWordFromSplit, value => p => p.With(FirstWordFromSplit: value));
            public static readonly Lens<ParagraphMetadata, int> testSpecificType = Lens<ParagraphMetadata, int>.New(
                p => p.TestSpecificType, value => p => p.With(TestSpecificType: value));
            public static readonly Lens<ParagraphMetadata, string> uppercaseFirstWordFromSplit = Lens<ParagraphMetadata, string>.New(
                p => p.UppercaseFirstWordFromSplit, value => p => p.With(UppercaseFirstWordFromSplit: value));
            /// <summary>
            /// The last lens, for the sequence field; like the others it goes through With and
            /// yields a new instance.
            /// </summary>
            public static readonly Lens<ParagraphMetadata, Seq<int>> tableNumberAndHeading = Lens<ParagraphMetadata, Seq<int>>.New(
                p => p.TableNumberAndHeading, value => p => p.With(TableNumberAndHeading: value));
        }

        #endregion
    }
}
