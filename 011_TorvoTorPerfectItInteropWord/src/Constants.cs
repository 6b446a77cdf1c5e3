/*
 * Wraps integer codes in small immutable classes. Each class lists its allowed codes as public
 * static readonly int fields and converts implicitly to and from int, so callers can pass a named
 * field where a wrapper is expected and read a wrapper back as a plain number. Equality, == and
 * hash codes all go through the stored integer, so two wrappers built separately from the same
 * code compare equal. None of the classes checks a code against its listed fields. None keeps
 * shared state, since each conversion from int builds a new instance.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Holds one integer code. The members here repeat unchanged in every class below; only the
    /// type name and the listed codes differ. Because the constructor is private, the implicit
    /// conversion from int is the only way to build one from outside. That conversion takes any
    /// int, so 7 gives a wrapper holding 7 even though only 0 and 1 are listed.
    /// </summary>
    public class WdBookmarkSortBy : IEquatable<WdBookmarkSortBy>
    {
        /// <summary>
        /// The only state, set once by the constructor and never changed afterwards. That keeps
        /// Equals and GetHashCode stable while an instance sits in a dictionary or set.
        /// </summary>
        private readonly int value;
        /// <summary>
        /// Reads the code back out. A null wrapper has no code to read, so converting null to int
        /// throws NullReferenceException rather than yielding 0.
        /// </summary>
        public static implicit operator int(WdBookmarkSortBy v) { return v.value; }
        /// <summary>
        /// Builds a new instance on every call, so reference identity means nothing. Two
        /// conversions of 1 give distinct objects that still compare equal through Equals and ==.
        /// </summary>
        public static implicit operator WdBookmarkSortBy(int v) { return new WdBookmarkSortBy(v); }
        /// <summary>
        /// ReferenceEquals returns true when both sides are null or both are the same instance.
        /// Otherwise a non-null left side defers to Equals, which returns false for a null right
        /// side, and a null left side falls through to false. Comparing a wrapper with an int field
        /// such as wdSortByName converts the int to a wrapper first and then lands here.
        /// </summary>
        public static bool operator ==(WdBookmarkSortBy x, WdBookmarkSortBy y) { return ReferenceEquals(x, y) || (x is object && x.Equals(y)); }
        /// <summary>
        /// Defined as the negation of == so the two operators cannot disagree, including on null
        /// operands.
        /// </summary>
        public static bool operator !=(WdBookmarkSortBy x, WdBookmarkSortBy y) { return !(x == y); }
        /// <summary>
        /// Compares the stored ints: wrappers holding 0 and 0 are equal, and 0 and 1 are not. The
        /// null check means a null argument is never equal to an instance.
        /// </summary>
        public virtual bool Equals(WdBookmarkSortBy other) { return other is object && value.Equals(other.value); }
        /// <summary>
        /// Accepts only a wrapper of this same type. A boxed int 0 is not equal to a wrapper
        /// holding 0, because the type test fails before any value is compared.
        /// </summary>
        public override bool Equals(object obj) { return obj is object && obj is WdBookmarkSortBy v && Equals(v); }
        /// <summary>
        /// Uses the code itself as the hash, which matches Equals: equal wrappers hold equal ints
        /// and so hash alike. For example, wdSortByLocation hashes to 1.
        /// </summary>
        public override int GetHashCode() { return value; }
        /// <summary>
        /// Private, so outside code creates instances only through the implicit conversion from
        /// int.
        /// </summary>
        private WdBookmarkSortBy(int v) { value = v; }

        /// <summary>
        /// These are plain int fields, not wrapper instances and not const, so they cannot serve as
        /// switch case labels. Compare against them with == or Equals instead.
        /// </summary>
        public static readonly int wdSortByName = 0;
        public static readonly int wdSortByLocation = 1;
    }

    /// <summary>
    /// Same members as WdBookmarkSortBy, with three listed codes from 0 to 2.
    /// </summary>
    public class WdWindowState : IEquatable<WdWindowState>
    {
        private readonly int value;
        public static implicit operator int(WdWindowState v) { return v.value; }
        /// <summary>
        /// Converting 2 gives a wrapper that equals one converted from wdWindowStateMinimize, since
        /// only the stored int is compared.
        /// </summary>
        public static implicit operator WdWindowState(int v) { return new WdWindowState(v); }
        public static bool operator ==(WdWindowState x, WdWindowState y) { return ReferenceEquals(x, y) || (x is object && x.Equals(y)); }
        public static bool operator !=(WdWindowState x, WdWindowState y) { return !(x == y); }
        public virtual bool Equals(WdWindowState other) { return other is object && value.Equals(other.value); }
        public override bool Equals(object obj) { return obj is object && obj is WdWindowState v && Equals(v); }
        public override int GetHashCode() { return value; }
        private WdWindowState(int v) { value = v; }

        /// <summary>
        /// The listed codes run 0, 1, 2 with no gaps. A wrapper holding 3 can still be built, and
        /// it compares unequal to all three.
        /// </summary>
        public static readonly int wdWindowStateNormal = 0;
        public static readonly int wdWindowStateMaximize = 1;
        public static readonly int wdWindowStateMinimize = 2;
    }

    /// <summary>
    /// Same members as the classes above, with listed codes 0 to 2.
    /// </summary>
    public class WdPictureLinkType : IEquatable<WdPictureLinkType>
    {
        private readonly int value;
        public static implicit operator int(WdPictureLinkType v) { return v.value; }
        public static implicit operator WdPictureLinkType(int v) { return new WdPictureLinkType(v); }
        public static bool operator ==(WdPictureLinkType x, WdPictureLinkType y) { return ReferenceEquals(x, y) || (x is object && x.Equals(y)); }
        public static bool operator !=(WdPictureLinkType x, WdPictureLinkType y) { return !(x == y); }
        public virtual bool Equals(WdPictureLinkType other) { return other is object && value.Equals(other.value); }
        /// <summary>
        /// A wrapper holding 0 here never equals a WdLinkType holding 0, because this override's
        /// type test rejects any other wrapper class.
        /// </summary>
        public override bool Equals(object obj) { return obj is object && obj is WdPictureLinkType v && Equals(v); }
        public override int GetHashCode() { return value; }
        private WdPictureLinkType(int v) { value = v; }

        public static readonly int wdLinkNone = 0;
        public static readonly int wdLinkDataInDoc = 1;
        public static readonly int wdLinkDataOnDisk = 2;
    }

    /// <summary>
    /// Same members as the classes above, with nine listed codes from 0 to 8 in one unbroken run.
    /// </summary>
    public class WdLinkType : IEquatable<WdLinkType>
    {
        private readonly int value;
        public static implicit operator int(WdLinkType v) { return v.value; }
        public static implicit operator WdLinkType(int v) { return new WdLinkType(v); }
        public static bool operator ==(WdLinkType x, WdLinkType y) { return ReferenceEquals(x, y) || (x is object && x.Equals(y)); }
        public static bool operator !=(WdLinkType x, WdLinkType y) { return !(x == y); }
        /// <summary>
        /// As in every class here, two wrappers holding 8 are equal even when one came from
        /// wdLinkTypeChart and the other from a literal 8.
        /// </summary>
        public virtual bool Equals(WdLinkType other) { return other is object && value.Equals(other.value); }
        public override bool Equals(object obj) { return obj is object && obj is WdLinkType v && Equals(v); }
        public override int GetHashCode() { return value; }
        private WdLinkType(int v) { value = v; }

        public static readonly int wdLinkTypeOLE = 0;
        public static readonly int wdLinkTypePicture = 1;
        public static readonly int wdLinkTypeText = 2;
        public static readonly int wdLinkTypeReference = 3;
        public static readonly int wdLinkTypeInclude = 4;
        public static readonly int wdLinkTypeImport = 5;
        public static readonly int wdLinkTypeDDE = 6;
        public static readonly int wdLinkTypeDDEAuto = 7;
        public static readonly int wdLinkTypeChart = 8;
    }

    /// <summary>
    /// Same members as the classes above, with only two listed codes, 0 and 1.
    /// </summary>
    public class WdWindowType : IEquatable<WdWindowType>
    {
        private readonly int value;
        public static implicit operator int(WdWindowType v) { return v.value; }
        public static implicit operator WdWindowType(int v) { return new WdWindowType(v); }
        public static bool operator ==(WdWindowType x, WdWindowType y) { return ReferenceEquals(x, y) || (x is object && x.Equals(y)); }
        public static bool operator !=(WdWindowType x, WdWindowType y) { return !(x == y); }
        public virtual bool Equals(WdWindowType other) { return other is object && value.Equals(other.value); }
        public override bool Equals(object obj) { return obj is object && obj is WdWindowType v && Equals(v); }
        public override int GetHashCode() { return value; }
        private WdWindowType(int v) { value = v; }

        public static readonly int wdWindowDocument = 0;
        public static readonly int wdWindowTemplate = 1;
    }

    /// <summary>
    /// Same members as the classes above, but unlike most of them its listed codes start at 1.
    /// </summary>
    public class WdViewType : IEquatable<WdViewType>
    {
        private readonly int value;
        public static implicit operator int(WdViewType v) { return v.value; }
        /// <summary>
        /// Accepts 0 without complaint, so a wrapper built from an int that was never set holds 0
        /// and matches none of the named fields.
        /// </summary>
        public static implicit operator WdViewType(int v) { return new WdViewType(v); }
        public static bool operator ==(WdViewType x, WdViewType y) { return ReferenceEquals(x, y) || (x is object && x.Equals(y)); }
        public static bool operator !=(WdViewType x, WdViewType y) { return !(x == y); }
        public virtual bool Equals(WdViewType other) { return other is object && value.Equals(other.value); }
        public override bool Equals(object obj) { return obj is object && obj is WdViewType v && Equals(v); }
        public override int GetHashCode() { return value; }
        private WdViewType(int v) { value = v; }

        /// <summary>
        /// The listed run covers 1 to 8, so 0 and anything above 8 fall outside it but still
        /// convert.
        /// </summary>
        public static readonly int wdNormalView = 1;
        public static readonly int wdOutlineView = 2;
        public static readonly int wdPrintView = 3;
        public static readonly int wdPrintPreview = 4;
        public static readonly int wdMasterView = 5;
        public static readonly int wdWebView = 6;
        public static readonly int wdReadingView = 7;
        public static readonly int wdConflictView = 8;
    }

    /// <summary>
    /// Same members as the classes above, with eleven listed codes from 0 to 10.
    /// </summary>
    public class WdSeekView : IEquatable<WdSeekView>
    {
        private readonly int value;
        public static implicit operator int(WdSeekView v) { return v.value; }
        public static implicit operator WdSeekView(int v) { return new WdSeekView(v); }
        public static bool operator ==(WdSeekView x, WdSeekView y) { return ReferenceEquals(x, y) || (x is object && x.Equals(y)); }
        public static bool operator !=(WdSeekView x, WdSeekView y) { return !(x == y); }
        public virtual bool Equals(WdSeekView other) { return other is object && value.Equals(other.value); }
        public override bool Equals(object obj) { return obj is object && obj is WdSeekView v && Equals(v); }
        /// <summary>
        /// Hashing by the raw code means the eleven listed codes here get eleven distinct hash
        /// values, 0 through 10.
        /// </summary>
        public override int GetHashCode() { return value; }
        private WdSeekView(int v) { value = v; }

        public static readonly int wdSeekMainDocument = 0;
        public static readonly int wdSeekPrimaryHeader = 1;
        public static readonly int wdSeekFirstPageHeader = 2;
        public static readonly int wdSeekEvenPagesHeader = 3;
        public static readonly int wdSeekPrimaryFooter = 4;
        public static readonly int wdSeekFirstPageFooter = 5;
        public static readonly int wdSeekEvenPagesFooter = 6;
        public static readonly int wdSeekFootnotes = 7;
        public static readonly int wdSeekEndnotes = 8;
        public static readonly int wdSeekCurrentPageHeader = 9;
        public static readonly int wdSeekCurrentPageFooter = 10;
    }

    /// <summary>
    /// Same members as the classes above, with twenty-one listed codes from 0 to 20 in an unbroken
    /// run.
    /// </summary>
    public class WdSpecialPane : IEquatable<WdSpecialPane>
    {
        private readonly int value;
        public static implicit operator int(WdSpecialPane v) { return v.value; }
        public static implicit operator WdSpecialPane(int v) { return new WdSpecialPane(v); }
        public static bool operator ==(WdSpecialPane x, WdSpecialPane y) { return ReferenceEquals(x, y) || (x is object && x.Equals(y)); }
        public static bool operator !=(WdSpecialPane x, WdSpecialPane y) { return !(x == y); }
        public virtual bool Equals(WdSpecialPane other) { return other is object && value.Equals(other.value); }
        public override bool Equals(object obj) { return obj is object && obj is WdSpecialPane v && Equals(v); }
        public override int GetHashCode() { return value; }
        private WdSpecialPane(int v) { value = v; }

        /// <summary>
        /// Code 0 carries a none name, so a default int of 0 converted into this type equals
        /// wdPaneNone.
        /// </summary>
        public static readonly int wdPaneNone = 0;
        public static readonly int wdPanePrimaryHeader = 1;
        public static readonly int wdPaneFirstPageHeader = 2;
        public static readonly int wdPaneEvenPagesHeader = 3;
        public static readonly int wdPanePrimaryFooter = 4;
        public static readonly int wdPaneFirstPageFooter = 5;
        public static readonly int wdPaneEvenPagesFooter = 6;
        public static readonly int wdPaneFootnotes = 7;
        public static readonly int wdPaneEndnotes = 8;
        public static readonly int wdPaneFootnoteContinuationNotice = 9;
        public static readonly int wdPaneFootnoteContinuationSeparator = 10;
        public static readonly int wdPaneFootnoteSeparator = 11;
        public static readonly int wdPaneEndnoteContinuationNotice = 12;
        public static readonly int wdPaneEndnoteContinuationSeparator = 13;
        public static readonly int wdPaneEndnoteSeparator = 14;
        public static readonly int wdPaneComments = 15;
        public static readonly int wdPaneCurrentPageHeader = 16;
        public static readonly int wdPaneCurrentPageFooter = 17;
        public static readonly int wdPaneRevisions = 18;
        public static readonly int wdPaneRevisionsHoriz = 19;
        /// <summary>
        /// This is the highest listed code; 21 and above still convert but match no name.
        /// </summary>
        public static readonly int wdPaneRevisionsVert = 20;
    }

    /// <summary>
    /// Same members as the classes above, with listed codes 0 to 3.
    /// </summary>
    public class WdPageFit : IEquatable<WdPageFit>
    {
        private readonly int value;
        public static implicit operator int(WdPageFit v) { return v.value; }
        public static implicit operator WdPageFit(int v) { return new WdPageFit(v); }
        public static bool operator ==(WdPageFit x, WdPageFit y) { return ReferenceEquals(x, y) || (x is object && x.Equals(y)); }
        public static bool operator !=(WdPageFit x, WdPageFit y) { return !(x == y); }
        public virtual bool Equals(WdPageFit other) { return other is object && value.Equals(other.value); }
        /// <summary>
        /// Like every Equals(object) here, this returns false for null and for any object of
        /// another type.
        /// </summary>
        public override bool Equals(object obj) { return obj is object && obj is WdPageFit v && Equals(v); }
        public override int GetHashCode() { return value; }
        private WdPageFit(int v) { value = v; }

        public static readonly int wdPageFitNone = 0;
        public static readonly int wdPageFitFullPage = 1;
        public static readonly int wdPageFitBestFit = 2;
        public static readonly int wdPageFitTextFit = 3;
    }

    /// <summary>
    /// Same members as the classes above, with listed codes from 1 to 12 and nothing named for 0.
    /// </summary>
    public class WdBrowseTarget : IEquatable<WdBrowseTarget>
    {
        private readonly int value;
        public static implicit operator int(WdBrowseTarget v) { return v.value; }
        /// <summary>
        /// Converting 0 succeeds and yields a wrapper equal to no listed field, the same as in
        /// WdViewType.
        /// </summary>
        public static implicit operator WdBrowseTarget(int v) { return new WdBrowseTarget(v); }
        public static bool operator ==(WdBrowseTarget x, WdBrowseTarget y) { return ReferenceEquals(x, y) || (x is object && x.Equals(y)); }
        public static bool operator !=(WdBrowseTarget x, WdBrowseTarget y) { return !(x == y); }
        public virtual bool Equals(WdBrowseTarget other) { return other is object && value.Equals(other.value); }
        public override bool Equals(object obj) { return obj is object && obj is WdBrowseTarget v && Equals(v); }
        public override int GetHashCode() { return value; }
        private WdBrowseTarget(int v) { value = v; }

        public static readonly int wdBrowsePage = 1;
        public static readonly int wdBrowseSection = 2;
        public static readonly int wdBrowseComment = 3;
        public static readonly int wdBrowseFootnote = 4;
        public static readonly int wdBrowseEndnote = 5;
        public static readonly int wdBrowseField = 6;
        public static readonly int wdBrowseTable = 7;
        public static readonly int wdBrowseGraphic = 8;
        public static readonly int wdBrowseHeading = 9;
        public static readonly int wdBrowseEdit = 10;
        public static readonly int wdBrowseFind = 11;
        public static readonly int wdBrowseGoTo = 12;
    }

    /// <summary>
    /// Same members as the classes above, but its list holds one duplicated code and one gap.
    /// </summary>
    public class WdPaperTray : IEquatable<WdPaperTray>
    {
        private readonly int value;
        public static implicit operator int(WdPaperTray v) { return v.value; }
        public static implicit operator WdPaperTray(int v) { return new WdPaperTray(v); }
        public static bool operator ==(WdPaperTray x, WdPaperTray y) { return ReferenceEquals(x, y) || (x is object && x.Equals(y)); }
        public static bool operator !=(WdPaperTray x, WdPaperTray y) { return !(x == y); }
        public virtual bool Equals(WdPaperTray other) { return other is object && value.Equals(other.value); }
        public override bool Equals(object obj) { return obj is object && obj is WdPaperTray v && Equals(v); }
        public override int GetHashCode() { return value; }
        private WdPaperTray(int v) { value = v; }

        public static readonly int wdPrinterDefaultBin = 0;
        public static readonly int wdPrinterUpperBin = 1;
        /// <summary>
        /// Shares code 1 with wdPrinterUpperBin, so once converted the two names cannot be told
        /// apart. A wrapper built from either one equals the other, and reading it back gives 1
        /// with no trace of which name was used.
        /// </summary>
        public static readonly int wdPrinterOnlyBin = 1;
        public static readonly int wdPrinterLowerBin = 2;
        public static readonly int wdPrinterMiddleBin = 3;
        public static readonly int wdPrinterManualFeed = 4;
        public static readonly int wdPrinterEnvelopeFeed = 5;
        public static readonly int wdPrinterManualEnvelopeFeed = 6;
        public static readonly int wdPrinterAutomaticSheetFeed = 7;
        public static readonly int wdPrinterTractorFeed = 8;
        public static readonly int wdPrinterSmallFormatBin = 9;
        public static readonly int wdPrinterLargeFormatBin = 10;
        public static readonly int wdPrinterLargeCapacityBin = 11;
        /// <summary>
        /// The list jumps from 11 to 14, skipping 12 and 13. Converting 12 still succeeds and
        /// matches no listed name.
        /// </summary>
        public static readonly int wdPrinterPaperCassette = 14;
        public static readonly int wdPrinterFormSource = 15;
    }

    /// <summary>
    /// Same members as the classes above, with two listed codes, 0 and 1.
    /// </summary>
    public class WdOrientation : IEquatable<WdOrientation>
    {
        private readonly int value;
        public static implicit operator int(WdOrientation v) { return v.value; }
        public static implicit operator WdOrientation(int v) { return new WdOrientation(v); }
        public static bool operator ==(WdOrientation x, WdOrientation y) { return ReferenceEquals(x, y) || (x is object && x.Equals(y)); }
        public static bool operator !=(WdOrientation x, WdOrientation y) { return !(x == y); }
        public virtual bool Equals(WdOrientation other) { return other is object && value.Equals(other.value); }
        public override bool Equals(object obj) { return obj is object && obj is WdOrientation v && Equals(v); }
        public override int GetHashCode() { return value; }
        private WdOrientation(int v) { value = v; }

        public static readonly int wdOrientPortrait = 0;
        /// <summary>
        /// Any code other than 0 or 1 still converts and then equals neither field.
        /// </summary>
        public static readonly int wdOrientLandscape = 1;
    }

    /// <summary>
    /// Same members as the classes above, with nine listed codes from 0 to 8.
    /// </summary>
    public class WdSelectionType : IEquatable<WdSelectionType>
    {
        private readonly int value;
        public static implicit operator int(WdSelectionType v) { return v.value; }
        public static implicit operator WdSelectionType(int v) { return new WdSelectionType(v); }
        public static bool operator ==(WdSelectionType x, WdSelectionType y) { return ReferenceEquals(x, y) || (x is object && x.Equals(y)); }
        public static bool operator !=(WdSelectionType x, WdSelectionType y) { return !(x == y); }
        public virtual bool Equals(WdSelectionType other) { return other is object && value.Equals(other.value); }
        public override bool Equals(object obj) { return obj is object && obj is WdSelectionType v && Equals(v); }
        public override int GetHashCode() { return value; }
        private WdSelectionType(int v) { value = v; }

        /// <summary>
        /// Code 0 carries a none name, so a wrapper converted from a default int equals this field.
        /// </summary>
        public static readonly int wdNoSelection = 0;
        public static readonly int wdSelectionIP = 1;
        public static readonly int wdSelectionNormal = 2;
        public static readonly int wdSelectionFrame = 3;
        public static readonly int wdSelectionColumn = 4;
        public static readonly int wdSelectionRow = 5;
        public static readonly int wdSelectionBlock = 6;
        public static readonly int wdSelectionInlineShape = 7;
        public static readonly int wdSelectionShape = 8;
    }

    /// <summary>
    /// Same members as the classes above, but every listed code is negative.
    /// </summary>
    public class WdCaptionLabelID : IEquatable<WdCaptionLabelID>
    {
        private readonly int value;
        public static implicit operator int(WdCaptionLabelID v) { return v.value; }
        public static implicit operator WdCaptionLabelID(int v) { return new WdCaptionLabelID(v); }
        public static bool operator ==(WdCaptionLabelID x, WdCaptionLabelID y) { return ReferenceEquals(x, y) || (x is object && x.Equals(y)); }
        public static bool operator !=(WdCaptionLabelID x, WdCaptionLabelID y) { return !(x == y); }
        public virtual bool Equals(WdCaptionLabelID other) { return other is object && value.Equals(other.value); }
        public override bool Equals(object obj) { return obj is object && obj is WdCaptionLabelID v && Equals(v); }
        /// <summary>
        /// Negative codes go through unchanged, so wdCaptionFigure hashes to -1. Equality and
        /// hashing still agree because both use the same stored int.
        /// </summary>
        public override int GetHashCode() { return value; }
        private WdCaptionLabelID(int v) { value = v; }

        /// <summary>
        /// The list runs downward from -1 to -3, and no non-negative code is named, though any such
        /// code still converts.
        /// </summary>
        public static readonly int wdCaptionFigure = -1;
        public static readonly int wdCaptionTable = -2;
        public static readonly int wdCaptionEquation = -3;
    }

    /// <summary>
    /// Same members as the classes above, with listed codes 0 to 4.
    /// </summary>
    public class WdReferenceType : IEquatable<WdReferenceType>
    {
        private readonly int value;
        public static implicit operator int(WdReferenceType v) { return v.value; }
        public static implicit operator WdReferenceType(int v) { return new WdReferenceType(v); }
        public static bool operator ==(WdReferenceType x, WdReferenceType y) { return ReferenceEquals(x, y) || (x is object && x.Equals(y)); }
        public static bool operator !=(WdReferenceType x, WdReferenceType y) { return !(x == y); }
        public virtual bool Equals(WdReferenceType other) { return other is object && value.Equals(other.value); }
        public override bool Equals(object obj) { return obj is object && obj is WdReferenceType v && Equals(v); }
        public override int GetHashCode() { return value; }
        private WdReferenceType(int v) { value = v; }

        public static readonly int wdRefTypeNumberedItem = 0;
        public static readonly int wdRefTypeHeading = 1;
        public static readonly int wdRefTypeBookmark = 2;
        public static readonly int wdRefTypeFootnote = 3;
        public static readonly int wdRefTypeEndnote = 4;
    }

    /// <summary>
    /// Same members as the classes above, with a mix of negative and positive listed codes.
    /// </summary>
    public class WdReferenceKind : IEquatable<WdReferenceKind>
    {
        private readonly int value;
        public static implicit operator int(WdReferenceKind v) { return v.value; }
        public static implicit operator WdReferenceKind(int v) { return new WdReferenceKind(v); }
        public static bool operator ==(WdReferenceKind x, WdReferenceKind y) { return ReferenceEquals(x, y) || (x is object && x.Equals(y)); }
        public static bool operator !=(WdReferenceKind x, WdReferenceKind y) { return !(x == y); }
        public virtual bool Equals(WdReferenceKind other) { return other is object && value.Equals(other.value); }
        public override bool Equals(object obj) { return obj is object && obj is WdReferenceKind v && Equals(v); }
        public override int GetHashCode() { return value; }
        private WdReferenceKind(int v) { value = v; }

        /// <summary>
        /// The listed codes run -1 to -4, then 2 to 7, then 15 to 17. Codes 0, 1 and 8 through 14
        /// are unnamed but still accepted by the conversion.
        /// </summary>
        public static readonly int wdContentText = -1;
        public static readonly int wdNumberRelativeContext = -2;
        public static readonly int wdNumberNoContext = -3;
        public static readonly int wdNumberFullContext = -4;
        public static readonly int wdEntireCaption = 2;
        public static readonly int wdOnlyLabelAndNumber = 3;
        public static readonly int wdOnlyCaptionText = 4;
        public static readonly int wdFootnoteNumber = 5;
        public static readonly int wdEndnoteNumber = 6;
        public static readonly int wdPageNumber = 7;
        /// <summary>
        /// Jumps from 7 to 15. The ints in between form wrappers that equal no field here.
        /// </summary>
        public static readonly int wdPosition = 15;
        public static readonly int wdFootnoteNumberFormatted = 16;
        public static readonly int wdEndnoteNumberFormatted = 17;
    }

    /// <summary>
    /// Same members as the classes above, with listed codes 0 to 6.
    /// </summary>
    public class WdIndexFormat : IEquatable<WdIndexFormat>
    {
        private readonly int value;
        public static implicit operator int(WdIndexFormat v) { return v.value; }
        public static implicit operator WdIndexFormat(int v) { return new WdIndexFormat(v); }
        public static bool operator ==(WdIndexFormat x, WdIndexFormat y) { return ReferenceEquals(x, y) || (x is object && x.Equals(y)); }
        public static bool operator !=(WdIndexFormat x, WdIndexFormat y) { return !(x == y); }
        public virtual bool Equals(WdIndexFormat other) { return other is object && value.Equals(other.value); }
        /// <summary>
        /// A wrapper of this type never equals a WdIndexType with the same code, because the type
        /// test rejects the other class.
        /// </summary>
        public override bool Equals(object obj) { return obj is object && obj is WdIndexFormat v && Equals(v); }
        public override int GetHashCode() { return value; }
        private WdIndexFormat(int v) { value = v; }

        public static readonly int wdIndexTemplate = 0;
        public static readonly int wdIndexClassic = 1;
        public static readonly int wdIndexFancy = 2;
        public static readonly int wdIndexModern = 3;
        public static readonly int wdIndexBulleted = 4;
        public static readonly int wdIndexFormal = 5;
        public static readonly int wdIndexSimple = 6;
    }

    /// <summary>
    /// Same members as the classes above, with two listed codes, 0 and 1.
    /// </summary>
    public class WdIndexType : IEquatable<WdIndexType>
    {
        private readonly int value;
        public static implicit operator int(WdIndexType v) { return v.value; }
        public static implicit operator WdIndexType(int v) { return new WdIndexType(v); }
        public static bool operator ==(WdIndexType x, WdIndexType y) { return ReferenceEquals(x, y) || (x is object && x.Equals(y)); }
        public static bool operator !=(WdIndexType x, WdIndexType y) { return !(x == y); }
        public virtual bool Equals(WdIndexType other) { return other is object && value.Equals(other.value); }
        public override bool Equals(object obj) { return obj is object && obj is WdIndexType v && Equals(v); }
        public override int GetHashCode() { return value; }
        private WdIndexType(int v) { value = v; }

        public static readonly int wdIndexIndent = 0;
        public static readonly int wdIndexRunin = 1;
    }

    /// <summary>
    /// Same members as the classes above, with listed codes 0 to 2.
    /// </summary>
    public class WdRevisionsWrap : IEquatable<WdRevisionsWrap>
    {
        private readonly int value;
        public static implicit operator int(WdRevisionsWrap v) { return v.value; }
        public static implicit operator WdRevisionsWrap(int v) { return new WdRevisionsWrap(v); }
        public static bool operator ==(WdRevisionsWrap x, WdRevisionsWrap y) { return ReferenceEquals(x, y) || (x is object && x.Equals(y)); }
        public static bool operator !=(WdRevisionsWrap x, WdRevisionsWrap y) { return !(x == y); }
        public virtual bool Equals(WdRevisionsWrap other) { return other is object && value.Equals(other.value); }
        public override bool Equals(object obj) { return obj is object && obj is WdRevisionsWrap v && Equals(v); }
        public override int GetHashCode() { return value; }
        private WdRevisionsWrap(int v) { value = v; }

        public static readonly int wdWrapNever = 0;
        public static readonly int wdWrapAlways = 1;
        public static readonly int wdWrapAsk = 2;
    }

    /// <summary>
    /// Same members as the classes above, with twenty-two listed codes from 0 to 21.
    /// </summary>
    public class WdRevisionType : IEquatable<WdRevisionType>
    {
        private readonly int value;
        public static implicit operator int(WdRevisionType v) { return v.value; }
        public static implicit operator WdRevisionType(int v) { return new WdRevisionType(v); }
        public static bool operator ==(WdRevisionType x, WdRevisionType y) { return ReferenceEquals(x, y) || (x is object && x.Equals(y)); }
        public static bool operator !=(WdRevisionType x, WdRevisionType y) { return !(x == y); }
        public virtual bool Equals(WdRevisionType other) { return other is object && value.Equals(other.value); }
        public override bool Equals(object obj) { return obj is object && obj is WdRevisionType v && Equals(v); }
        public override int GetHashCode() { return value; }
        private WdRevisionType(int v) { value = v; }

        /// <summary>
        /// Code 0 carries a none name, and the codes 1 to 21 follow it without gaps.
        /// </summary>
        public static readonly int wdNoRevision = 0;
        public static readonly int wdRevisionInsert = 1;
        public static readonly int wdRevisionDelete = 2;
        public static readonly int wdRevisionProperty = 3;
        public static readonly int wdRevisionParagraphNumber = 4;
        public static readonly int wdRevisionDisplayField = 5;
        public static readonly int wdRevisionReconcile = 6;
        public static readonly int wdRevisionConflict = 7;
        public static readonly int wdRevisionStyle = 8;
        public static readonly int wdRevisionReplace = 9;
        public static readonly int wdRevisionParagraphProperty = 10;
        public static readonly int wdRevisionTableProperty = 11;
        public static readonly int wdRevisionSectionProperty = 12;
        public static readonly int wdRevisionStyleDefinition = 13;
        public static readonly int wdRevisionMovedFrom = 14;
        public static readonly int wdRevisionMovedTo = 15;
        public static readonly int wdRevisionCellInsertion = 16;
        public static readonly int wdRevisionCellDeletion = 17;
        public static readonly int wdRevisionCellMerge = 18;
        public static readonly int wdRevisionCellSplit = 19;
        public static readonly int wdRevisionConflictInsert = 20;
        public static readonly int wdRevisionConflictDelete = 21;
    }

    /// <summary>
    /// Same members as the classes above, with two listed codes, 0 and 1.
    /// </summary>
    public class WdRoutingSlipDelivery : IEquatable<WdRoutingSlipDelivery>
    {
        private readonly int value;
        public static implicit operator int(WdRoutingSlipDelivery v) { return v.value; }
        public static implicit operator WdRoutingSlipDelivery(int v) { return new WdRoutingSlipDelivery(v); }
        public static bool operator ==(WdRoutingSlipDelivery x, WdRoutingSlipDelivery y) { return ReferenceEquals(x, y) || (x is object && x.Equals(y)); }
        public static bool operator !=(WdRoutingSlipDelivery x, WdRoutingSlipDelivery y) { return !(x == y); }
        /// <summary>
        /// Two wrappers holding 1 are equal here, as in every class in this namespace.
        /// </summary>
        public virtual bool Equals(WdRoutingSlipDelivery other) { return other is object && value.Equals(other.value); }
        public override bool Equals(object obj) { return obj is object && obj is WdRoutingSlipDelivery v && Equals(v); }
        public override int GetHashCode() { return value; }
        private WdRoutingSlipDelivery(int v) { value = v; }

        public static readonly int wdOneAfterAnother = 0;
        public static readonly int wdAllAtOnce = 1;
    }

    /// <summary>
    /// Same members as the classes above, with listed codes 0 to 2.
    /// </summary>
    public class WdRoutingSlipStatus : IEquatable<WdRoutingSlipStatus>
    {
        private readonly int value;
        public static implicit operator int(WdRoutingSlipStatus v) { return v.value; }
        public static implicit operator WdRoutingSlipStatus(int v) { return new WdRoutingSlipStatus(v); }
        public static bool operator ==(WdRoutingSlipStatus x, WdRoutingSlipStatus y) { return ReferenceEquals(x, y) || (x is object && x.Equals(y)); }
        public static bool operator !=(WdRoutingSlipStatus x, WdRoutingSlipStatus y) { return !(x == y); }
        public virtual bool Equals(WdRoutingSlipStatus other) { return other is object && value.Equals(other.value); }
        public override bool Equals(object obj) { return obj is object && obj is WdRoutingSlipStatus v && Equals(v); }
        public override int GetHashCode() { return value; }
        private WdRoutingSlipStatus(int v) { value = v; }

        /// <summary>
        /// Code 0 starts the list, so a wrapper converted from a default int equals this field.
        /// </summary>
        public static readonly int wdNotYetRouted = 0;
        public static readonly int wdRouteInProgress = 1;
        /// <summary>
        /// The last listed code. Nothing stops a caller from converting 3 or more into this type.
        /// </summary>
        public static readonly int wdRouteComplete = 2;
    }
}
