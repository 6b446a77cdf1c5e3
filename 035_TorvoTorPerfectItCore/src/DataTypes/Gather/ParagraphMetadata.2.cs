/*
 * Holds one immutable snapshot of per-paragraph values (flags, counts, codes, a few strings, an
 * optional font name and an integer sequence) and gives it value semantics. Instances come from
 * New, and Empty and With build through New too; once built they never change, and With returns a
 * copy in which only the non-null arguments replace current values. Equality, ordering, hashing
 * and text output each walk the 29 fields in declaration order, so two instances are equal when
 * every field matches and their order is decided by the first field that differs. GetObjectData
 * and the private SerializationInfo constructor write and read the same name-keyed entries, so a
 * field added or renamed must change in both, along with every other member list in the class.
 */
namespace TorvoTor.PerfectIt.Core.DataTypes.Gather
{
    using System;
    using System.Runtime.Serialization;
    using System.Text;
    using LanguageExt;
    using LanguageExt.ClassInstances;
    using static LanguageExt.Prelude;

    [Serializable]
    public sealed partial class ParagraphMetadata : IEquatable<ParagraphMetadata>, IComparable<ParagraphMetadata>, IComparable
    {
        /// <summary>
        /// Field order matters: Equals, CompareTo, GetHashCode and ToString visit the fields in
        /// this order, so the earliest fields decide ordering first. Every field is readonly and
        /// set once by a constructor, so the hash code cannot change after construction.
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
        public readonly bool OutsideBorder;
        public readonly int ParaPunctuationCode;
        public readonly int PlaceInTable;
        public readonly int RowNumber;
        public readonly int SimpleHeadingCase;
        /// <summary>
        /// FontName uses Option rather than null to mark an absent value, and Empty sets it to
        /// None. With takes Option&lt;string&gt;?, so passing None explicitly replaces the font
        /// name, while leaving the argument out keeps the current one.
        /// </summary>
        public readonly Option<string> FontName;
        public readonly int TrackGraphics;
        /// <summary>
        /// The three string fields are plain references that may be null. Empty stores null in
        /// each, and ToString prints a null one as None. With cannot set them back to null, because
        /// a null argument there means keep the current value.
        /// </summary>
        public readonly string FirstForBullets;
        public readonly int ExpectedParaTypesTestSpecific;
        public readonly int RangeCountWords;
        public readonly int WordCountFromSplit;
        public readonly string FirstWordFromSplit;
        public readonly int TestSpecificType;
        public readonly string UppercaseFirstWordFromSplit;
        /// <summary>
        /// Empty gives this an empty sequence rather than null. It is the last key in CompareTo, so
        /// it only affects ordering when every other field ties.
        /// </summary>
        public readonly Seq<int> TableNumberAndHeading;

        /// <summary>
        /// Stores each argument as given, with no validation or null checks, so callers own any
        /// range rules for these values. The parameter order is the positional order that New,
        /// Empty, With and Deconstruct all rely on. Many neighbouring parameters share a type, so
        /// reordering them would silently swap values at every call site rather than fail to
        /// compile.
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
            // Each parameter has the same name as its field, so the this. prefix is what separates
            // the field from the parameter on every line.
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
        /// Rebuilds an instance from the entries GetObjectData wrote, matching each one by its
        /// nameof key. SerializationInfo.GetValue throws SerializationException when a key is
        /// absent, so data written before a field was added or renamed cannot be read back here.
        /// Being private, this constructor is reachable only from inside the class and from the
        /// serialization machinery.
        /// </summary>
        private ParagraphMetadata(SerializationInfo info, StreamingContext context)
        {
            // Each cast unboxes the object GetValue returns. The requested type has to match what
            // GetObjectData stored under that key, otherwise reading the entry fails.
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
            // Option and Seq values are read back as whole objects, so the serializer in use must
            // be able to handle those library types as well as the primitives.
            FontName = (Option<string>)info.GetValue(nameof(FontName), typeof(Option<string>));
            TrackGraphics = (int)info.GetValue(nameof(TrackGraphics), typeof(int));
            FirstForBullets = (string)info.GetValue(nameof(FirstForBullets), typeof(string));
            ExpectedParaTypesTestSpecific = (int)info.GetValue(nameof(ExpectedParaTypesTestSpecific), typeof(int));
            RangeCountWords = (int)info.GetValue(nameof(RangeCountWords), typeof(int));
            WordCountFromSplit = (int)info.GetValue(nameof(WordCountFromSplit), typeof(int));
            FirstWordFromSplit = (string)info.GetValue(nameof(FirstWordFromSplit), typeof(string));
            TestSpecificType = (int)info.GetValue(nameof(TestSpecificType), typeof(int));
            UppercaseFirstWordFromSplit = (string)info.GetValue(nameof(UppercaseFirstWordFromSplit), typeof(string));
            TableNumberAndHeading = (Seq<int>)info.GetValue(nameof(TableNumberAndHeading), typeof(Seq<int>));
        }

        /// <summary>
        /// This is a property, not a cached field, so each read calls New and returns a fresh
        /// instance. Two reads are equal by == and Equals but not by ReferenceEquals. The arguments
        /// follow constructor order: all six flags false, every int 0, FontName None, the three
        /// strings null and TableNumberAndHeading an empty sequence.
        /// </summary>
        public static ParagraphMetadata Empty => New(false, false, false, false, false, 0, 0, 0, 0, 0, 0, 0, 0, 0, false, 0, 0, 0, 0, None, 0, null, 0, 0, 0, null, 0, null, Seq.empty<int>());

        /// <summary>
        /// Static factory that forwards its 29 arguments to the constructor unchanged and in the
        /// same order. Empty and With both build through here, so any change to construction
        /// reaches all three paths.
        /// </summary>
        public static ParagraphMetadata New(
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
            Seq<int> TableNumberAndHeading) =>
                new ParagraphMetadata(BoldBullet,
            ColouredCell,
            NumbersInTable,
            BorderColour,
            BulletFormat,
            ColumnNumber,
            FigurePoints,
            HeaderNumbers,
            SignsOfReference,
            InABorder,
            ParaStop,
            ParaTableCell,
            RangeEnd,
            TypeOfCharacter,
            OutsideBorder,
            ParaPunctuationCode,
            PlaceInTable,
            RowNumber,
            SimpleHeadingCase,
            FontName,
            TrackGraphics,
            FirstForBullets,
            ExpectedParaTypesTestSpecific,
            RangeCountWords,
            WordCountFromSplit,
            FirstWordFromSplit,
            TestSpecificType,
            UppercaseFirstWordFromSplit,
            TableNumberAndHeading);

        /// <summary>
        /// Enables positional deconstruction such as var (bold, coloured, ...) = meta, with 29 out
        /// variables in constructor order. Many neighbouring values share a type, so a misplaced
        /// variable in a caller's pattern still compiles and silently reads the wrong field.
        /// </summary>
        public void Deconstruct(
            out bool BoldBullet,
            out bool ColouredCell,
            out bool NumbersInTable,
            out bool BorderColour,
            out bool BulletFormat,
            out int ColumnNumber,
            out int FigurePoints,
            out int HeaderNumbers,
            out int SignsOfReference,
            out int InABorder,
            out int ParaStop,
            out int ParaTableCell,
            out int RangeEnd,
            out int TypeOfCharacter,
            out bool OutsideBorder,
            out int ParaPunctuationCode,
            out int PlaceInTable,
            out int RowNumber,
            out int SimpleHeadingCase,
            out Option<string> FontName,
            out int TrackGraphics,
            out string FirstForBullets,
            out int ExpectedParaTypesTestSpecific,
            out int RangeCountWords,
            out int WordCountFromSplit,
            out string FirstWordFromSplit,
            out int TestSpecificType,
            out string UppercaseFirstWordFromSplit,
            out Seq<int> TableNumberAndHeading)
        {
            // Each out parameter shadows the field of the same name, so this. is needed to read
            // the stored value rather than the unassigned parameter.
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

        /// <summary>
        /// Writes every field under its nameof key, and the private constructor above reads the
        /// same keys back. When a field is added, this list and that constructor must both change,
        /// together with New, Deconstruct, Equals, CompareTo, GetHashCode, ToString, With and the
        /// argument list in Empty.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Keys come from nameof, so renaming a field also renames its stored key.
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
            // FontName is stored as its Option type, and TableNumberAndHeading below as its Seq
            // type, rather than as converted strings or arrays. This matches the casts in the
            // deserializing constructor.
            info.AddValue(nameof(FontName), FontName);
            info.AddValue(nameof(TrackGraphics), TrackGraphics);
            info.AddValue(nameof(FirstForBullets), FirstForBullets);
            info.AddValue(nameof(ExpectedParaTypesTestSpecific), ExpectedParaTypesTestSpecific);
            info.AddValue(nameof(RangeCountWords), RangeCountWords);
            info.AddValue(nameof(WordCountFromSplit), WordCountFromSplit);
            info.AddValue(nameof(FirstWordFromSplit), FirstWordFromSplit);
            info.AddValue(nameof(TestSpecificType), TestSpecificType);
            info.AddValue(nameof(UppercaseFirstWordFromSplit), UppercaseFirstWordFromSplit);
            info.AddValue(nameof(TableNumberAndHeading), TableNumberAndHeading);
        }

        /// <summary>
        /// True when both sides are the same reference, including both null; otherwise it defers to
        /// Equals on the left operand. A null left operand with a non-null right yields false
        /// through the ?? fallback instead of throwing.
        /// </summary>
        public static bool operator ==(ParagraphMetadata x, ParagraphMetadata y) => ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        /// <summary>
        /// Defined as the exact negation of ==, so the two operators can never disagree.
        /// </summary>
        public static bool operator !=(ParagraphMetadata x, ParagraphMetadata y) => !(x == y);

        /// <summary>
        /// Treats null as smaller than any instance, matching CompareTo returning 1 for a null
        /// argument. Example: with x non-null and y null, x.CompareTo(null) is 1, so x &gt; y is
        /// true. A null x always gives false, so CompareTo is never called on null.
        /// </summary>
        public static bool operator >(ParagraphMetadata x, ParagraphMetadata y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

        /// <summary>
        /// A null left operand is less than any non-null right operand, and that branch
        /// short-circuits so CompareTo is never invoked on null. A non-null left operand is decided
        /// by x.CompareTo(y) &lt; 0. When both operands are null, the ReferenceEquals guard returns
        /// false first.
        /// </summary>
        public static bool operator <(ParagraphMetadata x, ParagraphMetadata y) =>
            !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);

        /// <summary>
        /// The same reference, including two nulls, is always &gt;=. A null left operand with a
        /// non-null right gives false, which keeps null sorting lowest. A non-null left operand
        /// falls through to CompareTo, which returns 1 when the right operand is null.
        /// </summary>
        public static bool operator >=(ParagraphMetadata x, ParagraphMetadata y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.CompareTo(y) >= 0);

        /// <summary>
        /// Mirrors &lt; but allows equality: the same reference is true, a null left operand below
        /// a non-null right is true, and any non-null left operand is decided by CompareTo(y) &lt;=
        /// 0.
        /// </summary>
        public static bool operator <=(ParagraphMetadata x, ParagraphMetadata y) =>
            ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) <= 0);

        /// <summary>
        /// Value equality over all 29 fields in declaration order. It stops at the first mismatch,
        /// so the earliest differing field ends the check. Each field goes through the LanguageExt
        /// EqDefault instance for its type.
        /// </summary>
        public bool Equals(ParagraphMetadata other)
        {
            // A null argument is never equal, so x.Equals(null) is false even for Empty.
            if (isnull(other)) { return false; }
            // default(EqDefault<...>) yields a usable instance only because these type-class
            // instances are structs, and calling through one allocates nothing per comparison.
            if (!default(EqDefault<bool>).Equals(BoldBullet, other.BoldBullet)) { return false; }
            if (!default(EqDefault<bool>).Equals(ColouredCell, other.ColouredCell)) { return false; }
            if (!default(EqDefault<bool>).Equals(NumbersInTable, other.NumbersInTable)) { return false; }
            if (!default(EqDefault<bool>).Equals(BorderColour, other.BorderColour)) { return false; }
            if (!default(EqDefault<bool>).Equals(BulletFormat, other.BulletFormat)) { return false; }
            if (!default(EqDefault<int>).Equals(ColumnNumber, other.ColumnNumber)) { return false; }
            if (!default(EqDefault<int>).Equals(FigurePoints, other.FigurePoints)) { return false; }
            if (!default(EqDefault<int>).Equals(HeaderNumbers, other.HeaderNumbers)) { return false; }
            if (!default(EqDefault<int>).Equals(SignsOfReference, other.SignsOfReference)) { return false; }
            if (!default(EqDefault<int>).Equals(InABorder, other.InABorder)) { return false; }
            if (!default(EqDefault<int>).Equals(ParaStop, other.ParaStop)) { return false; }
            if (!default(EqDefault<int>).Equals(ParaTableCell, other.ParaTableCell)) { return false; }
            if (!default(EqDefault<int>).Equals(RangeEnd, other.RangeEnd)) { return false; }
            if (!default(EqDefault<int>).Equals(TypeOfCharacter, other.TypeOfCharacter)) { return false; }
            if (!default(EqDefault<bool>).Equals(OutsideBorder, other.OutsideBorder)) { return false; }
            if (!default(EqDefault<int>).Equals(ParaPunctuationCode, other.ParaPunctuationCode)) { return false; }
            if (!default(EqDefault<int>).Equals(PlaceInTable, other.PlaceInTable)) { return false; }
            if (!default(EqDefault<int>).Equals(RowNumber, other.RowNumber)) { return false; }
            if (!default(EqDefault<int>).Equals(SimpleHeadingCase, other.SimpleHeadingCase)) { return false; }
            // FontName is compared as an Option: None equals only None, and two Some values
            // compare their strings.
            if (!default(EqDefault<Option<string>>).Equals(FontName, other.FontName)) { return false; }
            if (!default(EqDefault<int>).Equals(TrackGraphics, other.TrackGraphics)) { return false; }
            if (!default(EqDefault<string>).Equals(FirstForBullets, other.FirstForBullets)) { return false; }
            if (!default(EqDefault<int>).Equals(ExpectedParaTypesTestSpecific, other.ExpectedParaTypesTestSpecific)) { return false; }
            if (!default(EqDefault<int>).Equals(RangeCountWords, other.RangeCountWords)) { return false; }
            if (!default(EqDefault<int>).Equals(WordCountFromSplit, other.WordCountFromSplit)) { return false; }
            if (!default(EqDefault<string>).Equals(FirstWordFromSplit, other.FirstWordFromSplit)) { return false; }
            if (!default(EqDefault<int>).Equals(TestSpecificType, other.TestSpecificType)) { return false; }
            if (!default(EqDefault<string>).Equals(UppercaseFirstWordFromSplit, other.UppercaseFirstWordFromSplit)) { return false; }
            if (!default(EqDefault<Seq<int>>).Equals(TableNumberAndHeading, other.TableNumberAndHeading)) { return false; }
            // Reached only when every field matched. GetHashCode hashes the same set of fields,
            // which keeps equal instances hashing alike.
            return true;
        }

        /// <summary>
        /// Any other type, and null, fails the pattern and is unequal, so the typed Equals is never
        /// reached with a failed cast.
        /// </summary>
        public override bool Equals(object obj) => obj is ParagraphMetadata x && Equals(x);

        /// <summary>
        /// Returns 1 for null or for an object of another type, placing this instance after it
        /// instead of throwing.
        /// </summary>
        public int CompareTo(object obj) => obj is ParagraphMetadata x ? CompareTo(x) : 1;

        /// <summary>
        /// Lexicographic ordering: fields are compared in declaration order and the first non-zero
        /// result is returned, so later fields matter only when all earlier ones tie. Example: if
        /// a.BoldBullet is false and b.BoldBullet is true, a sorts before b whatever the other 28
        /// fields hold. If the five leading flags match and ColumnNumber is 2 against 5, the result
        /// is negative. It visits the same fields as Equals, so zero lines up with equality as long
        /// as each per-type ordering agrees with its equality.
        /// </summary>
        public int CompareTo(ParagraphMetadata other)
        {
            // A null other sorts below this instance, and the comparison operators rely on this to
            // place null lowest.
            if (isnull(other)) { return 1; }
            var cmp = 0;
            // Under the default ordering for bool, false sorts before true.
            cmp = default(OrdDefault<bool>).Compare(BoldBullet, other.BoldBullet);
            if (cmp != 0) { return cmp; }
            cmp = default(OrdDefault<bool>).Compare(ColouredCell, other.ColouredCell);
            if (cmp != 0) { return cmp; }
            cmp = default(OrdDefault<bool>).Compare(NumbersInTable, other.NumbersInTable);
            if (cmp != 0) { return cmp; }
            cmp = default(OrdDefault<bool>).Compare(BorderColour, other.BorderColour);
            if (cmp != 0) { return cmp; }
            cmp = default(OrdDefault<bool>).Compare(BulletFormat, other.BulletFormat);
            if (cmp != 0) { return cmp; }
            cmp = default(OrdDefault<int>).Compare(ColumnNumber, other.ColumnNumber);
            if (cmp != 0) { return cmp; }
            cmp = default(OrdDefault<int>).Compare(FigurePoints, other.FigurePoints);
            if (cmp != 0) { return cmp; }
            cmp = default(OrdDefault<int>).Compare(HeaderNumbers, other.HeaderNumbers);
            if (cmp != 0) { return cmp; }
            cmp = default(OrdDefault<int>).Compare(SignsOfReference, other.SignsOfReference);
            if (cmp != 0) { return cmp; }
            cmp = default(OrdDefault<int>).Compare(InABorder, other.InABorder);
            if (cmp != 0) { return cmp; }
            cmp = default(OrdDefault<int>).Compare(ParaStop, other.ParaStop);
            if (cmp != 0) { return cmp; }
            cmp = default(OrdDefault<int>).Compare(ParaTableCell, other.ParaTableCell);
            if (cmp != 0) { return cmp; }
            cmp = default(OrdDefault<int>).Compare(RangeEnd, other.RangeEnd);
            if (cmp != 0) { return cmp; }
            cmp = default(OrdDefault<int>).Compare(TypeOfCharacter, other.TypeOfCharacter);
            if (cmp != 0) { return cmp; }
            cmp = default(OrdDefault<bool>).Compare(OutsideBorder, other.OutsideBorder);
            if (cmp != 0) { return cmp; }
            cmp = default(OrdDefault<int>).Compare(ParaPunctuationCode, other.ParaPunctuationCode);
            if (cmp != 0) { return cmp; }
            cmp = default(OrdDefault<int>).Compare(PlaceInTable, other.PlaceInTable);
            if (cmp != 0) { return cmp; }
            cmp = default(OrdDefault<int>).Compare(RowNumber, other.RowNumber);
            if (cmp != 0) { return cmp; }
            cmp = default(OrdDefault<int>).Compare(SimpleHeadingCase, other.SimpleHeadingCase);
            if (cmp != 0) { return cmp; }
            // How None ranks against Some comes from the library's default ordering for
            // Option<string>, not from this method.
            cmp = default(OrdDefault<Option<string>>).Compare(FontName, other.FontName);
            if (cmp != 0) { return cmp; }
            cmp = default(OrdDefault<int>).Compare(TrackGraphics, other.TrackGraphics);
            if (cmp != 0) { return cmp; }
            cmp = default(OrdDefault<string>).Compare(FirstForBullets, other.FirstForBullets);
            if (cmp != 0) { return cmp; }
            cmp = default(OrdDefault<int>).Compare(ExpectedParaTypesTestSpecific, other.ExpectedParaTypesTestSpecific);
            if (cmp != 0) { return cmp; }
            cmp = default(OrdDefault<int>).Compare(RangeCountWords, other.RangeCountWords);
            if (cmp != 0) { return cmp; }
            cmp = default(OrdDefault<int>).Compare(WordCountFromSplit, other.WordCountFromSplit);
            if (cmp != 0) { return cmp; }
            cmp = default(OrdDefault<string>).Compare(FirstWordFromSplit, other.FirstWordFromSplit);
            if (cmp != 0) { return cmp; }
            cmp = default(OrdDefault<int>).Compare(TestSpecificType, other.TestSpecificType);
            if (cmp != 0) { return cmp; }
            cmp = default(OrdDefault<string>).Compare(UppercaseFirstWordFromSplit, other.UppercaseFirstWordFromSplit);
            if (cmp != 0) { return cmp; }
            // The sequence is the last tie-breaker, and its ordering comes from the library's
            // default ordering for Seq<int>.
            cmp = default(OrdDefault<Seq<int>>).Compare(TableNumberAndHeading, other.TableNumberAndHeading);
            if (cmp != 0) { return cmp; }
            // Zero is returned only when every field compared equal.
            return 0;
        }

        /// <summary>
        /// Combines the per-field hashes in declaration order by xor-then-multiply over the same
        /// fields Equals checks, so equal instances always hash alike. Each step multiplies, so
        /// position matters. Swapping two values, such as RowNumber 1 with ColumnNumber 2 against
        /// RowNumber 2 with ColumnNumber 1, generally yields a different hash.
        /// </summary>
        public override int GetHashCode()
        {
            // unchecked lets the multiplications wrap on overflow instead of throwing when the
            // build enables overflow checking. It is also what allows the constant below, which is
            // too large for int, to be cast to int at compile time.
            unchecked
            {
                // The constant exceeds int.MaxValue, so the cast keeps its bits and the
                // accumulator starts at (int)2166136261, which is -2128831035.
                var hashCode = (int)2166136261;
                // Each line xors one field's hash into the accumulator and then multiplies by
                // 16777619. The product may overflow and wraps around.
                hashCode = (hashCode ^ default(HashableDefault<bool>).GetHashCode(BoldBullet)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<bool>).GetHashCode(ColouredCell)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<bool>).GetHashCode(NumbersInTable)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<bool>).GetHashCode(BorderColour)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<bool>).GetHashCode(BulletFormat)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<int>).GetHashCode(ColumnNumber)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<int>).GetHashCode(FigurePoints)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<int>).GetHashCode(HeaderNumbers)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<int>).GetHashCode(SignsOfReference)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<int>).GetHashCode(InABorder)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<int>).GetHashCode(ParaStop)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<int>).GetHashCode(ParaTableCell)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<int>).GetHashCode(RangeEnd)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<int>).GetHashCode(TypeOfCharacter)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<bool>).GetHashCode(OutsideBorder)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<int>).GetHashCode(ParaPunctuationCode)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<int>).GetHashCode(PlaceInTable)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<int>).GetHashCode(RowNumber)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<int>).GetHashCode(SimpleHeadingCase)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<Option<string>>).GetHashCode(FontName)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<int>).GetHashCode(TrackGraphics)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<string>).GetHashCode(FirstForBullets)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<int>).GetHashCode(ExpectedParaTypesTestSpecific)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<int>).GetHashCode(RangeCountWords)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<int>).GetHashCode(WordCountFromSplit)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<string>).GetHashCode(FirstWordFromSplit)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<int>).GetHashCode(TestSpecificType)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<string>).GetHashCode(UppercaseFirstWordFromSplit)) * 16777619;
                hashCode = (hashCode ^ default(HashableDefault<Seq<int>>).GetHashCode(TableNumberAndHeading)) * 16777619;
                return hashCode;
            }            
        }

        /// <summary>
        /// Writes one name: value pair into the builder and returns the same builder. A null value
        /// prints as None; any other value is rendered by string.Format, which uses the current
        /// culture.
        /// </summary>
        static StringBuilder Append(StringBuilder sb, string name, object value)
        {
            sb.Append(name);
            sb.Append(": ");
            sb.Append(isnull(value) ? "None" : string.Format("{0}", value));
            return sb;
        }

        /// <summary>
        /// Builds a single-line summary of the form ParagraphMetadata(BoldBullet: False,
        /// ColouredCell: False, ..., TableNumberAndHeading: ...), with every field in declaration
        /// order and each pair separated by a comma and a space.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder("ParagraphMetadata(");
            // Booleans format as True or False, so the text for Empty begins
            // ParagraphMetadata(BoldBullet: False, ColouredCell: False.
            Append(sb, nameof(BoldBullet), isnull(BoldBullet) ? "None" : string.Format("{0}", BoldBullet));
            sb.Append(", ");
            Append(sb, nameof(ColouredCell), isnull(ColouredCell) ? "None" : string.Format("{0}", ColouredCell));
            sb.Append(", ");
            Append(sb, nameof(NumbersInTable), isnull(NumbersInTable) ? "None" : string.Format("{0}", NumbersInTable));
            sb.Append(", ");
            Append(sb, nameof(BorderColour), isnull(BorderColour) ? "None" : string.Format("{0}", BorderColour));
            sb.Append(", ");
            Append(sb, nameof(BulletFormat), isnull(BulletFormat) ? "None" : string.Format("{0}", BulletFormat));
            sb.Append(", ");
            Append(sb, nameof(ColumnNumber), isnull(ColumnNumber) ? "None" : string.Format("{0}", ColumnNumber));
            sb.Append(", ");
            Append(sb, nameof(FigurePoints), isnull(FigurePoints) ? "None" : string.Format("{0}", FigurePoints));
            sb.Append(", ");
            Append(sb, nameof(HeaderNumbers), isnull(HeaderNumbers) ? "None" : string.Format("{0}", HeaderNumbers));
            sb.Append(", ");
            Append(sb, nameof(SignsOfReference), isnull(SignsOfReference) ? "None" : string.Format("{0}", SignsOfReference));
            sb.Append(", ");
            Append(sb, nameof(InABorder), isnull(InABorder) ? "None" : string.Format("{0}", InABorder));
            sb.Append(", ");
            Append(sb, nameof(ParaStop), isnull(ParaStop) ? "None" : string.Format("{0}", ParaStop));
            sb.Append(", ");
            Append(sb, nameof(ParaTableCell), isnull(ParaTableCell) ? "None" : string.Format("{0}", ParaTableCell));
            sb.Append(", ");
            Append(sb, nameof(RangeEnd), isnull(RangeEnd) ? "None" : string.Format("{0}", RangeEnd));
            sb.Append(", ");
            Append(sb, nameof(TypeOfCharacter), isnull(TypeOfCharacter) ? "None" : string.Format("{0}", TypeOfCharacter));
            sb.Append(", ");
            Append(sb, nameof(OutsideBorder), isnull(OutsideBorder) ? "None" : string.Format("{0}", OutsideBorder));
            sb.Append(", ");
            Append(sb, nameof(ParaPunctuationCode), isnull(ParaPunctuationCode) ? "None" : string.Format("{0}", ParaPunctuationCode));
            sb.Append(", ");
            Append(sb, nameof(PlaceInTable), isnull(PlaceInTable) ? "None" : string.Format("{0}", PlaceInTable));
            sb.Append(", ");
            Append(sb, nameof(RowNumber), isnull(RowNumber) ? "None" : string.Format("{0}", RowNumber));
            sb.Append(", ");
            Append(sb, nameof(SimpleHeadingCase), isnull(SimpleHeadingCase) ? "None" : string.Format("{0}", SimpleHeadingCase));
            sb.Append(", ");
            // FontName is formatted through the Option's own ToString, so None and Some print as
            // that type renders them.
            Append(sb, nameof(FontName), isnull(FontName) ? "None" : string.Format("{0}", FontName));
            sb.Append(", ");
            Append(sb, nameof(TrackGraphics), isnull(TrackGraphics) ? "None" : string.Format("{0}", TrackGraphics));
            sb.Append(", ");
            // A null string field prints as None, which is how Empty shows FirstForBullets,
            // FirstWordFromSplit and UppercaseFirstWordFromSplit.
            Append(sb, nameof(FirstForBullets), isnull(FirstForBullets) ? "None" : "\"" + FirstForBullets);
            sb.Append(", ");
            Append(sb, nameof(ExpectedParaTypesTestSpecific), isnull(ExpectedParaTypesTestSpecific) ? "None" : string.Format("{0}", ExpectedParaTypesTestSpecific));
            sb.Append(", ");
            Append(sb, nameof(RangeCountWords), isnull(RangeCountWords) ? "None" : string.Format("{0}", RangeCountWords));
            sb.Append(", ");
            Append(sb, nameof(WordCountFromSplit), isnull(WordCountFromSplit) ? "None" : string.Format("{0}", WordCountFromSplit));
            sb.Append(", ");
            Append(sb, nameof(FirstWordFromSplit), isnull(FirstWordFromSplit) ? "None" : "\"" + FirstWordFromSplit);
            sb.Append(", ");
            Append(sb, nameof(TestSpecificType), isnull(TestSpecificType) ? "None" : string.Format("{0}", TestSpecificType));
            sb.Append(", ");
            Append(sb, nameof(UppercaseFirstWordFromSplit), isnull(UppercaseFirstWordFromSplit) ? "None" : "\"" + UppercaseFirstWordFromSplit);
            sb.Append(", ");
            Append(sb, nameof(TableNumberAndHeading), isnull(TableNumberAndHeading) ? "None" : string.Format("{0}", TableNumberAndHeading));
            // The closing parenthesis follows the last pair directly, with no trailing separator.
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// Non-destructive update: every argument defaults to null, and null means keep this
        /// instance's value, so only the named arguments change anything. Example:
        /// m.With(RowNumber: 3) returns a new instance equal to m except that RowNumber is 3, and m
        /// itself is unchanged. A string field therefore cannot be cleared to null through this
        /// method. FontName and TableNumberAndHeading take nullable wrappers, so passing None or an
        /// empty sequence is distinct from leaving them out. The result is built through New.
        /// </summary>
        public ParagraphMetadata With(
                bool? BoldBullet = default,
            bool? ColouredCell = default,
            bool? NumbersInTable = default,
            bool? BorderColour = default,
            bool? BulletFormat = default,
            int? ColumnNumber = default,
            int? FigurePoints = default,
            int? HeaderNumbers = default,
            int? SignsOfReference = default,
            int? InABorder = default,
            int? ParaStop = default,
            int? ParaTableCell = default,
            int? RangeEnd = default,
            int? TypeOfCharacter = default,
            bool? OutsideBorder = default,
            int? ParaPunctuationCode = default,
            int? PlaceInTable = default,
            int? RowNumber = default,
            int? SimpleHeadingCase = default,
            Option<string>? FontName = default,
            int? TrackGraphics = default,
            string FirstForBullets = default,
            int? ExpectedParaTypesTestSpecific = default,
            int? RangeCountWords = default,
            int? WordCountFromSplit = default,
            string FirstWordFromSplit = default,
            int? TestSpecificType = default,
            string UppercaseFirstWordFromSplit = default,
            Seq<int>? TableNumberAndHeading = default) =>
                ParagraphMetadata.New(BoldBullet ?? this.BoldBullet,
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
            TrackGraphics ?? this.TrackGraphics,
            FirstForBullets ?? this.FirstForBullets,
            ExpectedParaTypesTestSpecific ?? this.ExpectedParaTypesTestSpecific,
            RangeCountWords ?? this.RangeCountWords,
            WordCountFromSplit ?? this.WordCountFromSplit,
            FirstWordFromSplit ?? this.FirstWordFromSplit,
            TestSpecificType ?? this.TestSpecificType,
            UppercaseFirstWordFromSplit ?? this.UppercaseFirstWordFromSplit,
            TableNumberAndHeading ?? this.TableNumberAndHeading);
    }
}
