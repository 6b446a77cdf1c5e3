/*
 * Defines twenty classes that each wrap one int and act as open-ended enums. An int converts
 * implicitly into a new instance through the private constructor, and an instance converts
 * implicitly back to its int. Every class compares by that int alone, through ==, != and both
 * Equals overloads, and returns the int itself as its hash code, so two separately converted
 * instances holding the same number are equal without being the same object. The named values are
 * plain static readonly ints, not instances, so they become wrapper objects only when converted.
 * No class checks a number against its own named list, so any int is accepted.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Holds one color number; value semantics come from the operators and Equals overloads below,
    /// and each later class in this file repeats the same members with its own type name.
    /// </summary>
    public class WdColorIndex : IEquatable<WdColorIndex>
    {
        /// <summary>
        /// Assigned once by the private constructor and never changed, so the number that decides
        /// equality and the hash code stays fixed for the instance's lifetime.
        /// </summary>
        private readonly int value;
        /// <summary>
        /// ReferenceEquals runs first, so null == null is true and the same object matches without
        /// calling Equals; a null left operand with a non-null right returns false without
        /// dereferencing; otherwise x.Equals(y) compares the stored ints, so x == null reaches
        /// Equals(null) and yields false.
        /// </summary>
        public static bool operator ==(WdColorIndex x, WdColorIndex y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
        /// <summary>
        /// Defined as the negation of ==, so it inherits the same null handling: null != null is
        /// false and an instance != null is true.
        /// </summary>
        public static bool operator !=(WdColorIndex x, WdColorIndex y) => !(x == y);
        /// <summary>
        /// Reads the field directly with no null check, so converting a null reference of this type
        /// to int throws NullReferenceException; a field or array element of this type starts as
        /// null, not as value 0.
        /// </summary>
        public static implicit operator int(WdColorIndex v) => v.value;
        /// <summary>
        /// Every conversion allocates a new instance with no caching, so converting 6 twice gives
        /// two objects that == reports equal while ReferenceEquals reports them distinct.
        /// </summary>
        public static implicit operator WdColorIndex(int v) => new WdColorIndex(v);
        /// <summary>
        /// The other != null test goes through the overloaded != above; for a non-null argument
        /// that calls other.Equals(null), which hits this same test with null, gets false at once,
        /// and stops after one level before the ints are compared.
        /// </summary>
        public virtual bool Equals(WdColorIndex other) =>
            other != null && this.value.Equals(other.value);
        /// <summary>
        /// Because obj is typed object, this != is a plain reference test, and the type pattern
        /// also rejects any other type, so a boxed int 6 or an instance of a sibling class holding
        /// 6 is never equal to this one.
        /// </summary>
        public override bool Equals(object obj) =>
            obj != null && obj is WdColorIndex _wdColorIndex && this.Equals(_wdColorIndex);
        /// <summary>
        /// Returning the number itself keeps hashes consistent with Equals: equal numbers always
        /// give equal hashes, and negative numbers such as -1 are used unchanged.
        /// </summary>
        public override int GetHashCode() => this.value;

#pragma warning disable RCS1163 // Unused parameter.
#pragma warning disable RCS1059 // Default values should not be passed as arguments.
        /// <summary>
        /// Private, so implicit conversion from int is the only way to create an instance; there is
        /// no range check, so converting 99 produces an instance that matches no name below.
        /// </summary>
        private WdColorIndex(int v) => this.value = v;
        /// <summary>
        /// These are static readonly ints rather than const, so they cannot appear in switch case
        /// labels, attribute arguments or default parameter values, and their type is int, not
        /// WdColorIndex, until converted.
        /// </summary>
        public static readonly int wdAuto = 0;
        public static readonly int wdBlack = 1;
        public static readonly int wdBlue = 2;
        public static readonly int wdTurquoise = 3;
        public static readonly int wdBrightGreen = 4;
        public static readonly int wdPink = 5;
        public static readonly int wdRed = 6;
        public static readonly int wdYellow = 7;
        public static readonly int wdWhite = 8;
        public static readonly int wdDarkBlue = 9;
        public static readonly int wdTeal = 10;
        public static readonly int wdGreen = 11;
        public static readonly int wdViolet = 12;
        public static readonly int wdDarkRed = 13;
        public static readonly int wdDarkYellow = 14;
        public static readonly int wdGray50 = 15;
        public static readonly int wdGray25 = 16;
        /// <summary>
        /// The only negative number in this list; the positive names run without gaps from 1 to 16.
        /// </summary>
        public static readonly int wdByAuthor = -1;
        /// <summary>
        /// Shares 0 with wdAuto, so once both are converted they compare equal and hash alike, and
        /// a dictionary keyed by this class treats them as a single key.
        /// </summary>
        public static readonly int wdNoHighlight = 0;
    }
    /// <summary>
    /// Wraps a texture number; the members repeat the color class, so the same null, allocation and
    /// equality rules apply.
    /// </summary>
    public class WdTextureIndex : IEquatable<WdTextureIndex>
    {
        private readonly int value;
        public static bool operator ==(WdTextureIndex x, WdTextureIndex y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
        public static bool operator !=(WdTextureIndex x, WdTextureIndex y) => !(x == y);
        public static implicit operator int(WdTextureIndex v) => v.value;
        public static implicit operator WdTextureIndex(int v) => new WdTextureIndex(v);
        public virtual bool Equals(WdTextureIndex other) =>
            other != null && this.value.Equals(other.value);
        public override bool Equals(object obj) =>
            obj != null && obj is WdTextureIndex _wdTextureIndex && this.Equals(_wdTextureIndex);
        public override int GetHashCode() => this.value;

#pragma warning disable RCS1163 // Unused parameter.
#pragma warning disable RCS1059 // Default values should not be passed as arguments.
        private WdTextureIndex(int v) => this.value = v;
        /// <summary>
        /// The non-negative names step by 25 from 0 to 1000, and each name's percentage times ten
        /// gives its number, for example 12.5 times 10 gives 125 for wdTexture12Pt5Percent.
        /// </summary>
        public static readonly int wdTextureNone = 0;
        public static readonly int wdTexture2Pt5Percent = 25;
        public static readonly int wdTexture5Percent = 50;
        public static readonly int wdTexture7Pt5Percent = 75;
        public static readonly int wdTexture10Percent = 100;
        public static readonly int wdTexture12Pt5Percent = 125;
        public static readonly int wdTexture15Percent = 150;
        public static readonly int wdTexture17Pt5Percent = 175;
        public static readonly int wdTexture20Percent = 200;
        public static readonly int wdTexture22Pt5Percent = 225;
        public static readonly int wdTexture25Percent = 250;
        public static readonly int wdTexture27Pt5Percent = 275;
        public static readonly int wdTexture30Percent = 300;
        public static readonly int wdTexture32Pt5Percent = 325;
        public static readonly int wdTexture35Percent = 350;
        public static readonly int wdTexture37Pt5Percent = 375;
        public static readonly int wdTexture40Percent = 400;
        public static readonly int wdTexture42Pt5Percent = 425;
        public static readonly int wdTexture45Percent = 450;
        public static readonly int wdTexture47Pt5Percent = 475;
        /// <summary>
        /// Midpoint of the percentage run: 50 times 10 gives 500, halfway to wdTextureSolid's 1000.
        /// </summary>
        public static readonly int wdTexture50Percent = 500;
        public static readonly int wdTexture52Pt5Percent = 525;
        public static readonly int wdTexture55Percent = 550;
        public static readonly int wdTexture57Pt5Percent = 575;
        public static readonly int wdTexture60Percent = 600;
        public static readonly int wdTexture62Pt5Percent = 625;
        public static readonly int wdTexture65Percent = 650;
        public static readonly int wdTexture67Pt5Percent = 675;
        public static readonly int wdTexture70Percent = 700;
        public static readonly int wdTexture72Pt5Percent = 725;
        public static readonly int wdTexture75Percent = 750;
        public static readonly int wdTexture77Pt5Percent = 775;
        public static readonly int wdTexture80Percent = 800;
        public static readonly int wdTexture82Pt5Percent = 825;
        public static readonly int wdTexture85Percent = 850;
        public static readonly int wdTexture87Pt5Percent = 875;
        public static readonly int wdTexture90Percent = 900;
        public static readonly int wdTexture92Pt5Percent = 925;
        public static readonly int wdTexture95Percent = 950;
        public static readonly int wdTexture97Pt5Percent = 975;
        /// <summary>
        /// Top of the positive run; numbers between the 25 steps, such as 30, are still accepted by
        /// conversion but match no name.
        /// </summary>
        public static readonly int wdTextureSolid = 1000;
        /// <summary>
        /// The pattern names use a separate negative run from -1 down to -12, so they can never
        /// collide with the 0 to 1000 percentages.
        /// </summary>
        public static readonly int wdTextureDarkHorizontal = -1;
        public static readonly int wdTextureDarkVertical = -2;
        public static readonly int wdTextureDarkDiagonalDown = -3;
        public static readonly int wdTextureDarkDiagonalUp = -4;
        public static readonly int wdTextureDarkCross = -5;
        public static readonly int wdTextureDarkDiagonalCross = -6;
        public static readonly int wdTextureHorizontal = -7;
        public static readonly int wdTextureVertical = -8;
        public static readonly int wdTextureDiagonalDown = -9;
        public static readonly int wdTextureDiagonalUp = -10;
        public static readonly int wdTextureCross = -11;
        public static readonly int wdTextureDiagonalCross = -12;
    }
    /// <summary>
    /// Wraps an underline number; equality and conversion work as in the classes above.
    /// </summary>
    public class WdUnderline : IEquatable<WdUnderline>
    {
        private readonly int value;
        public static bool operator ==(WdUnderline x, WdUnderline y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
        public static bool operator !=(WdUnderline x, WdUnderline y) => !(x == y);
        public static implicit operator int(WdUnderline v) => v.value;
        public static implicit operator WdUnderline(int v) => new WdUnderline(v);
        public virtual bool Equals(WdUnderline other) =>
            other != null && this.value.Equals(other.value);
        public override bool Equals(object obj) =>
            obj != null && obj is WdUnderline _wdUnderline && this.Equals(_wdUnderline);
        public override int GetHashCode() => this.value;

#pragma warning disable RCS1163 // Unused parameter.
#pragma warning disable RCS1059 // Default values should not be passed as arguments.
        private WdUnderline(int v) => this.value = v;
        /// <summary>
        /// The numbers are not contiguous: 5 and 8 have no name, and neither does any value between
        /// the named ones from 12 upward.
        /// </summary>
        public static readonly int wdUnderlineNone = 0;
        public static readonly int wdUnderlineSingle = 1;
        public static readonly int wdUnderlineWords = 2;
        public static readonly int wdUnderlineDouble = 3;
        public static readonly int wdUnderlineDotted = 4;
        public static readonly int wdUnderlineThick = 6;
        public static readonly int wdUnderlineDash = 7;
        public static readonly int wdUnderlineDotDash = 9;
        public static readonly int wdUnderlineDotDotDash = 10;
        public static readonly int wdUnderlineWavy = 11;
        /// <summary>
        /// Declared out of numeric order, with 27 listed before 20; nothing in these classes reads
        /// declaration order, so reordering the lines changes no behavior.
        /// </summary>
        public static readonly int wdUnderlineWavyHeavy = 27;
        public static readonly int wdUnderlineDottedHeavy = 20;
        public static readonly int wdUnderlineDashHeavy = 23;
        public static readonly int wdUnderlineDotDashHeavy = 25;
        public static readonly int wdUnderlineDotDotDashHeavy = 26;
        public static readonly int wdUnderlineDashLong = 39;
        public static readonly int wdUnderlineDashLongHeavy = 55;
        /// <summary>
        /// 43 is the largest positive number in this class after 55 on the line above, so the named
        /// range runs from 0 to 55.
        /// </summary>
        public static readonly int wdUnderlineWavyDouble = 43;
    }
    /// <summary>
    /// Wraps an emphasis-mark number with the same conversion and equality members as the other
    /// classes.
    /// </summary>
    public class WdEmphasisMark : IEquatable<WdEmphasisMark>
    {
        private readonly int value;
        public static bool operator ==(WdEmphasisMark x, WdEmphasisMark y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
        public static bool operator !=(WdEmphasisMark x, WdEmphasisMark y) => !(x == y);
        public static implicit operator int(WdEmphasisMark v) => v.value;
        public static implicit operator WdEmphasisMark(int v) => new WdEmphasisMark(v);
        public virtual bool Equals(WdEmphasisMark other) =>
            other != null && this.value.Equals(other.value);
        public override bool Equals(object obj) =>
            obj != null && obj is WdEmphasisMark _wdEmphasisMark && this.Equals(_wdEmphasisMark);
        public override int GetHashCode() => this.value;

#pragma warning disable RCS1163 // Unused parameter.
#pragma warning disable RCS1059 // Default values should not be passed as arguments.
        private WdEmphasisMark(int v) => this.value = v;
        /// <summary>
        /// The names cover 0 to 4 without gaps, and 0 is the same number that default(int) converts
        /// to.
        /// </summary>
        public static readonly int wdEmphasisMarkNone = 0;
        public static readonly int wdEmphasisMarkOverSolidCircle = 1;
        public static readonly int wdEmphasisMarkOverComma = 2;
        public static readonly int wdEmphasisMarkOverWhiteCircle = 3;
        public static readonly int wdEmphasisMarkUnderSolidCircle = 4;
    }
    /// <summary>
    /// Wraps an index number using the same shared member pattern.
    /// </summary>
    public class WdInternationalIndex : IEquatable<WdInternationalIndex>
    {
        private readonly int value;
        public static bool operator ==(WdInternationalIndex x, WdInternationalIndex y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
        public static bool operator !=(WdInternationalIndex x, WdInternationalIndex y) => !(x == y);
        public static implicit operator int(WdInternationalIndex v) => v.value;
        public static implicit operator WdInternationalIndex(int v) => new WdInternationalIndex(v);
        public virtual bool Equals(WdInternationalIndex other) =>
            other != null && this.value.Equals(other.value);
        public override bool Equals(object obj) =>
            obj != null && obj is WdInternationalIndex _wdInternationalIndex && this.Equals(_wdInternationalIndex);
        public override int GetHashCode() => this.value;

#pragma warning disable RCS1163 // Unused parameter.
#pragma warning disable RCS1059 // Default values should not be passed as arguments.
        private WdInternationalIndex(int v) => this.value = v;
        /// <summary>
        /// The names run from 17 to 26 with no gaps and nothing below 17, so converting 0 or
        /// default(int) gives an instance that matches no name.
        /// </summary>
        public static readonly int wdListSeparator = 17;
        public static readonly int wdDecimalSeparator = 18;
        public static readonly int wdThousandsSeparator = 19;
        public static readonly int wdCurrencyCode = 20;
        public static readonly int wd24HourClock = 21;
        public static readonly int wdInternationalAM = 22;
        public static readonly int wdInternationalPM = 23;
        public static readonly int wdTimeSeparator = 24;
        public static readonly int wdDateSeparator = 25;
        public static readonly int wdProductLanguageID = 26;
    }
    /// <summary>
    /// Wraps a macro number; conversion allocates and equality compares numbers as above.
    /// </summary>
    public class WdAutoMacros : IEquatable<WdAutoMacros>
    {
        private readonly int value;
        public static bool operator ==(WdAutoMacros x, WdAutoMacros y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
        public static bool operator !=(WdAutoMacros x, WdAutoMacros y) => !(x == y);
        public static implicit operator int(WdAutoMacros v) => v.value;
        public static implicit operator WdAutoMacros(int v) => new WdAutoMacros(v);
        public virtual bool Equals(WdAutoMacros other) =>
            other != null && this.value.Equals(other.value);
        public override bool Equals(object obj) =>
            obj != null && obj is WdAutoMacros _wdAutoMacros && this.Equals(_wdAutoMacros);
        public override int GetHashCode() => this.value;

#pragma warning disable RCS1163 // Unused parameter.
#pragma warning disable RCS1059 // Default values should not be passed as arguments.
        private WdAutoMacros(int v) => this.value = v;
        /// <summary>
        /// Six names cover 0 to 5 contiguously.
        /// </summary>
        public static readonly int wdAutoExec = 0;
        public static readonly int wdAutoNew = 1;
        public static readonly int wdAutoOpen = 2;
        public static readonly int wdAutoClose = 3;
        public static readonly int wdAutoExit = 4;
        public static readonly int wdAutoSync = 5;
    }
    /// <summary>
    /// Wraps a caption position number with the shared members.
    /// </summary>
    public class WdCaptionPosition : IEquatable<WdCaptionPosition>
    {
        private readonly int value;
        public static bool operator ==(WdCaptionPosition x, WdCaptionPosition y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
        public static bool operator !=(WdCaptionPosition x, WdCaptionPosition y) => !(x == y);
        public static implicit operator int(WdCaptionPosition v) => v.value;
        public static implicit operator WdCaptionPosition(int v) => new WdCaptionPosition(v);
        public virtual bool Equals(WdCaptionPosition other) =>
            other != null && this.value.Equals(other.value);
        public override bool Equals(object obj) =>
            obj != null && obj is WdCaptionPosition _wdCaptionPosition && this.Equals(_wdCaptionPosition);
        public override int GetHashCode() => this.value;

#pragma warning disable RCS1163 // Unused parameter.
#pragma warning disable RCS1059 // Default values should not be passed as arguments.
        private WdCaptionPosition(int v) => this.value = v;
        /// <summary>
        /// Only two names, 0 and 1; any other int still converts without complaint.
        /// </summary>
        public static readonly int wdCaptionPositionAbove = 0;
        public static readonly int wdCaptionPositionBelow = 1;
    }
    /// <summary>
    /// Wraps a country number; instances compare by number exactly as in the other classes.
    /// </summary>
    public class WdCountry : IEquatable<WdCountry>
    {
        private readonly int value;
        public static bool operator ==(WdCountry x, WdCountry y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
        public static bool operator !=(WdCountry x, WdCountry y) => !(x == y);
        public static implicit operator int(WdCountry v) => v.value;
        public static implicit operator WdCountry(int v) => new WdCountry(v);
        public virtual bool Equals(WdCountry other) =>
            other != null && this.value.Equals(other.value);
        public override bool Equals(object obj) =>
            obj != null && obj is WdCountry _wdCountry && this.Equals(_wdCountry);
        public override int GetHashCode() => this.value;

#pragma warning disable RCS1163 // Unused parameter.
#pragma warning disable RCS1059 // Default values should not be passed as arguments.
        private WdCountry(int v) => this.value = v;
        /// <summary>
        /// Twenty-four names, each with a distinct number from 1 up to 886, so no two names
        /// collapse into one dictionary key the way 0 does in the color class.
        /// </summary>
        public static readonly int wdUS = 1;
        public static readonly int wdCanada = 2;
        public static readonly int wdLatinAmerica = 3;
        public static readonly int wdNetherlands = 31;
        public static readonly int wdFrance = 33;
        public static readonly int wdSpain = 34;
        public static readonly int wdItaly = 39;
        public static readonly int wdUK = 44;
        public static readonly int wdDenmark = 45;
        public static readonly int wdSweden = 46;
        public static readonly int wdNorway = 47;
        public static readonly int wdGermany = 49;
        public static readonly int wdPeru = 51;
        public static readonly int wdMexico = 52;
        public static readonly int wdArgentina = 54;
        public static readonly int wdBrazil = 55;
        public static readonly int wdChile = 56;
        public static readonly int wdVenezuela = 58;
        public static readonly int wdJapan = 81;
        /// <summary>
        /// Listed out of numeric order, with 886 before 86 and 82; as in the underline class, the
        /// order of the lines has no effect.
        /// </summary>
        public static readonly int wdTaiwan = 886;
        public static readonly int wdChina = 86;
        public static readonly int wdKorea = 82;
        public static readonly int wdFinland = 358;
        public static readonly int wdIceland = 354;
    }
    /// <summary>
    /// Wraps a heading separator number with the same members as the rest of the file.
    /// </summary>
    public class WdHeadingSeparator : IEquatable<WdHeadingSeparator>
    {
        private readonly int value;
        public static bool operator ==(WdHeadingSeparator x, WdHeadingSeparator y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
        public static bool operator !=(WdHeadingSeparator x, WdHeadingSeparator y) => !(x == y);
        public static implicit operator int(WdHeadingSeparator v) => v.value;
        public static implicit operator WdHeadingSeparator(int v) => new WdHeadingSeparator(v);
        public virtual bool Equals(WdHeadingSeparator other) =>
            other != null && this.value.Equals(other.value);
        public override bool Equals(object obj) =>
            obj != null && obj is WdHeadingSeparator _wdHeadingSeparator && this.Equals(_wdHeadingSeparator);
        public override int GetHashCode() => this.value;

#pragma warning disable RCS1163 // Unused parameter.
#pragma warning disable RCS1059 // Default values should not be passed as arguments.
        private WdHeadingSeparator(int v) => this.value = v;
        /// <summary>
        /// Five names cover 0 to 4 contiguously.
        /// </summary>
        public static readonly int wdHeadingSeparatorNone = 0;
        public static readonly int wdHeadingSeparatorBlankLine = 1;
        public static readonly int wdHeadingSeparatorLetter = 2;
        public static readonly int wdHeadingSeparatorLetterLow = 3;
        public static readonly int wdHeadingSeparatorLetterFull = 4;
    }
    /// <summary>
    /// Wraps a separator number; its numbers overlap the heading separator class, yet
    /// Equals(object) rejects the other type, so a WdSeparatorType holding 1 is not equal to a
    /// WdHeadingSeparator holding 1.
    /// </summary>
    public class WdSeparatorType : IEquatable<WdSeparatorType>
    {
        private readonly int value;
        public static bool operator ==(WdSeparatorType x, WdSeparatorType y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
        public static bool operator !=(WdSeparatorType x, WdSeparatorType y) => !(x == y);
        public static implicit operator int(WdSeparatorType v) => v.value;
        public static implicit operator WdSeparatorType(int v) => new WdSeparatorType(v);
        public virtual bool Equals(WdSeparatorType other) =>
            other != null && this.value.Equals(other.value);
        public override bool Equals(object obj) =>
            obj != null && obj is WdSeparatorType _wdSeparatorType && this.Equals(_wdSeparatorType);
        public override int GetHashCode() => this.value;

#pragma warning disable RCS1163 // Unused parameter.
#pragma warning disable RCS1059 // Default values should not be passed as arguments.
        private WdSeparatorType(int v) => this.value = v;
        /// <summary>
        /// Five names cover 0 to 4 contiguously, the same range as the class above.
        /// </summary>
        public static readonly int wdSeparatorHyphen = 0;
        public static readonly int wdSeparatorPeriod = 1;
        public static readonly int wdSeparatorColon = 2;
        public static readonly int wdSeparatorEmDash = 3;
        public static readonly int wdSeparatorEnDash = 4;
    }
    /// <summary>
    /// Wraps a page number alignment number using the shared member pattern.
    /// </summary>
    public class WdPageNumberAlignment : IEquatable<WdPageNumberAlignment>
    {
        private readonly int value;
        public static bool operator ==(WdPageNumberAlignment x, WdPageNumberAlignment y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
        public static bool operator !=(WdPageNumberAlignment x, WdPageNumberAlignment y) => !(x == y);
        public static implicit operator int(WdPageNumberAlignment v) => v.value;
        public static implicit operator WdPageNumberAlignment(int v) => new WdPageNumberAlignment(v);
        public virtual bool Equals(WdPageNumberAlignment other) =>
            other != null && this.value.Equals(other.value);
        public override bool Equals(object obj) =>
            obj != null && obj is WdPageNumberAlignment _wdPageNumberAlignment && this.Equals(_wdPageNumberAlignment);
        public override int GetHashCode() => this.value;

#pragma warning disable RCS1163 // Unused parameter.
#pragma warning disable RCS1059 // Default values should not be passed as arguments.
        private WdPageNumberAlignment(int v) => this.value = v;
        /// <summary>
        /// Five names cover 0 to 4 contiguously.
        /// </summary>
        public static readonly int wdAlignPageNumberLeft = 0;
        public static readonly int wdAlignPageNumberCenter = 1;
        public static readonly int wdAlignPageNumberRight = 2;
        public static readonly int wdAlignPageNumberInside = 3;
        public static readonly int wdAlignPageNumberOutside = 4;
    }
    /// <summary>
    /// Wraps a border number with the same conversion and equality members.
    /// </summary>
    public class WdBorderType : IEquatable<WdBorderType>
    {
        private readonly int value;
        public static bool operator ==(WdBorderType x, WdBorderType y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
        public static bool operator !=(WdBorderType x, WdBorderType y) => !(x == y);
        public static implicit operator int(WdBorderType v) => v.value;
        public static implicit operator WdBorderType(int v) => new WdBorderType(v);
        public virtual bool Equals(WdBorderType other) =>
            other != null && this.value.Equals(other.value);
        public override bool Equals(object obj) =>
            obj != null && obj is WdBorderType _wdBorderType && this.Equals(_wdBorderType);
        public override int GetHashCode() => this.value;

#pragma warning disable RCS1163 // Unused parameter.
#pragma warning disable RCS1059 // Default values should not be passed as arguments.
        private WdBorderType(int v) => this.value = v;
        /// <summary>
        /// All eight names are negative, running from -1 down to -8, so 0 and every positive number
        /// match no name.
        /// </summary>
        public static readonly int wdBorderTop = -1;
        public static readonly int wdBorderLeft = -2;
        public static readonly int wdBorderBottom = -3;
        public static readonly int wdBorderRight = -4;
        public static readonly int wdBorderHorizontal = -5;
        public static readonly int wdBorderVertical = -6;
        public static readonly int wdBorderDiagonalDown = -7;
        public static readonly int wdBorderDiagonalUp = -8;
    }
    /// <summary>
    /// Same shared members as the other classes, with a single named field below.
    /// </summary>
    public class WdBorderTypeHID : IEquatable<WdBorderTypeHID>
    {
        private readonly int value;
        public static bool operator ==(WdBorderTypeHID x, WdBorderTypeHID y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
        public static bool operator !=(WdBorderTypeHID x, WdBorderTypeHID y) => !(x == y);
        public static implicit operator int(WdBorderTypeHID v) => v.value;
        public static implicit operator WdBorderTypeHID(int v) => new WdBorderTypeHID(v);
        public virtual bool Equals(WdBorderTypeHID other) =>
            other != null && this.value.Equals(other.value);
        public override bool Equals(object obj) =>
            obj != null && obj is WdBorderTypeHID _wdBorderTypeHID && this.Equals(_wdBorderTypeHID);
        public override int GetHashCode() => this.value;

#pragma warning disable RCS1163 // Unused parameter.
#pragma warning disable RCS1059 // Default values should not be passed as arguments.
        private WdBorderTypeHID(int v) => this.value = v;
        /// <summary>
        /// Has no initializer, so it holds the default 0 and is the only named value in this class.
        /// </summary>
        public static readonly int emptyenum;
    }
    /// <summary>
    /// Wraps a frame position number; the hash code is the number itself, so these large negative
    /// numbers are used as hashes unchanged.
    /// </summary>
    public class WdFramePosition : IEquatable<WdFramePosition>
    {
        private readonly int value;
        public static bool operator ==(WdFramePosition x, WdFramePosition y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
        public static bool operator !=(WdFramePosition x, WdFramePosition y) => !(x == y);
        public static implicit operator int(WdFramePosition v) => v.value;
        public static implicit operator WdFramePosition(int v) => new WdFramePosition(v);
        public virtual bool Equals(WdFramePosition other) =>
            other != null && this.value.Equals(other.value);
        public override bool Equals(object obj) =>
            obj != null && obj is WdFramePosition _wdFramePosition && this.Equals(_wdFramePosition);
        public override int GetHashCode() => this.value;

#pragma warning disable RCS1163 // Unused parameter.
#pragma warning disable RCS1059 // Default values should not be passed as arguments.
        private WdFramePosition(int v) => this.value = v;
        /// <summary>
        /// Seven consecutive numbers from -999999 up to -999993, far below every other number in
        /// this file.
        /// </summary>
        public static readonly int wdFrameTop = -999999;
        public static readonly int wdFrameLeft = -999998;
        public static readonly int wdFrameBottom = -999997;
        public static readonly int wdFrameRight = -999996;
        public static readonly int wdFrameCenter = -999995;
        public static readonly int wdFrameInside = -999994;
        public static readonly int wdFrameOutside = -999993;
    }
    /// <summary>
    /// Wraps an animation number with the shared conversion and equality members.
    /// </summary>
    public class WdAnimation : IEquatable<WdAnimation>
    {
        private readonly int value;
        public static bool operator ==(WdAnimation x, WdAnimation y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
        public static bool operator !=(WdAnimation x, WdAnimation y) => !(x == y);
        public static implicit operator int(WdAnimation v) => v.value;
        public static implicit operator WdAnimation(int v) => new WdAnimation(v);
        public virtual bool Equals(WdAnimation other) =>
            other != null && this.value.Equals(other.value);
        public override bool Equals(object obj) =>
            obj != null && obj is WdAnimation _wdAnimation && this.Equals(_wdAnimation);
        public override int GetHashCode() => this.value;

#pragma warning disable RCS1163 // Unused parameter.
#pragma warning disable RCS1059 // Default values should not be passed as arguments.
        private WdAnimation(int v) => this.value = v;
        /// <summary>
        /// Seven names cover 0 to 6 contiguously.
        /// </summary>
        public static readonly int wdAnimationNone = 0;
        public static readonly int wdAnimationLasVegasLights = 1;
        public static readonly int wdAnimationBlinkingBackground = 2;
        public static readonly int wdAnimationSparkleText = 3;
        public static readonly int wdAnimationMarchingBlackAnts = 4;
        public static readonly int wdAnimationMarchingRedAnts = 5;
        public static readonly int wdAnimationShimmer = 6;
    }
    /// <summary>
    /// Wraps a case number; equality and conversion follow the same rules as every other class
    /// here.
    /// </summary>
    public class WdCharacterCase : IEquatable<WdCharacterCase>
    {
        private readonly int value;
        public static bool operator ==(WdCharacterCase x, WdCharacterCase y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
        public static bool operator !=(WdCharacterCase x, WdCharacterCase y) => !(x == y);
        public static implicit operator int(WdCharacterCase v) => v.value;
        public static implicit operator WdCharacterCase(int v) => new WdCharacterCase(v);
        public virtual bool Equals(WdCharacterCase other) =>
            other != null && this.value.Equals(other.value);
        public override bool Equals(object obj) =>
            obj != null && obj is WdCharacterCase _wdCharacterCase && this.Equals(_wdCharacterCase);
        public override int GetHashCode() => this.value;

#pragma warning disable RCS1163 // Unused parameter.
#pragma warning disable RCS1059 // Default values should not be passed as arguments.
        private WdCharacterCase(int v) => this.value = v;
        /// <summary>
        /// The only negative name here, sitting below 0 at -1.
        /// </summary>
        public static readonly int wdNextCase = -1;
        public static readonly int wdLowerCase = 0;
        public static readonly int wdUpperCase = 1;
        public static readonly int wdTitleWord = 2;
        /// <summary>
        /// The names skip 3, jumping from 2 to 4, so converting 3 gives an instance that matches no
        /// name.
        /// </summary>
        public static readonly int wdTitleSentence = 4;
        public static readonly int wdToggleCase = 5;
        public static readonly int wdHalfWidth = 6;
        public static readonly int wdFullWidth = 7;
        public static readonly int wdKatakana = 8;
        public static readonly int wdHiragana = 9;
    }
    /// <summary>
    /// Same shared members as the other classes, with a single named field below.
    /// </summary>
    public class WdCharacterCaseHID : IEquatable<WdCharacterCaseHID>
    {
        private readonly int value;
        public static bool operator ==(WdCharacterCaseHID x, WdCharacterCaseHID y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
        public static bool operator !=(WdCharacterCaseHID x, WdCharacterCaseHID y) => !(x == y);
        public static implicit operator int(WdCharacterCaseHID v) => v.value;
        public static implicit operator WdCharacterCaseHID(int v) => new WdCharacterCaseHID(v);
        public virtual bool Equals(WdCharacterCaseHID other) =>
            other != null && this.value.Equals(other.value);
        public override bool Equals(object obj) =>
            obj != null && obj is WdCharacterCaseHID _wdCharacterCaseHID && this.Equals(_wdCharacterCaseHID);
        public override int GetHashCode() => this.value;

#pragma warning disable RCS1163 // Unused parameter.
#pragma warning disable RCS1059 // Default values should not be passed as arguments.
        private WdCharacterCaseHID(int v) => this.value = v;
        /// <summary>
        /// Holds the default 0 like the field of the same name in the border class; even so,
        /// instances of the two classes never compare equal through Equals(object), because the
        /// type pattern differs.
        /// </summary>
        public static readonly int emptyenum;
    }
    /// <summary>
    /// Wraps a summary mode number with the shared members.
    /// </summary>
    public class WdSummaryMode : IEquatable<WdSummaryMode>
    {
        private readonly int value;
        public static bool operator ==(WdSummaryMode x, WdSummaryMode y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
        public static bool operator !=(WdSummaryMode x, WdSummaryMode y) => !(x == y);
        public static implicit operator int(WdSummaryMode v) => v.value;
        public static implicit operator WdSummaryMode(int v) => new WdSummaryMode(v);
        public virtual bool Equals(WdSummaryMode other) =>
            other != null && this.value.Equals(other.value);
        public override bool Equals(object obj) =>
            obj != null && obj is WdSummaryMode _wdSummaryMode && this.Equals(_wdSummaryMode);
        public override int GetHashCode() => this.value;

#pragma warning disable RCS1163 // Unused parameter.
#pragma warning disable RCS1059 // Default values should not be passed as arguments.
        private WdSummaryMode(int v) => this.value = v;
        /// <summary>
        /// Four names cover 0 to 3 contiguously.
        /// </summary>
        public static readonly int wdSummaryModeHighlight = 0;
        public static readonly int wdSummaryModeHideAllButSummary = 1;
        public static readonly int wdSummaryModeInsert = 2;
        public static readonly int wdSummaryModeCreateNew = 3;
    }
    /// <summary>
    /// Wraps a summary length number; conversion and equality work as above.
    /// </summary>
    public class WdSummaryLength : IEquatable<WdSummaryLength>
    {
        private readonly int value;
        public static bool operator ==(WdSummaryLength x, WdSummaryLength y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
        public static bool operator !=(WdSummaryLength x, WdSummaryLength y) => !(x == y);
        public static implicit operator int(WdSummaryLength v) => v.value;
        public static implicit operator WdSummaryLength(int v) => new WdSummaryLength(v);
        public virtual bool Equals(WdSummaryLength other) =>
            other != null && this.value.Equals(other.value);
        public override bool Equals(object obj) =>
            obj != null && obj is WdSummaryLength _wdSummaryLength && this.Equals(_wdSummaryLength);
        public override int GetHashCode() => this.value;

#pragma warning disable RCS1163 // Unused parameter.
#pragma warning disable RCS1059 // Default values should not be passed as arguments.
        private WdSummaryLength(int v) => this.value = v;
        /// <summary>
        /// All eight names are negative, running from -2 down to -9; -1 and 0 have no name.
        /// </summary>
        public static readonly int wd10Sentences = -2;
        public static readonly int wd20Sentences = -3;
        public static readonly int wd100Words = -4;
        public static readonly int wd500Words = -5;
        public static readonly int wd10Percent = -6;
        public static readonly int wd25Percent = -7;
        public static readonly int wd50Percent = -8;
        public static readonly int wd75Percent = -9;
    }
    /// <summary>
    /// Wraps a style number using the same pattern as the classes before it.
    /// </summary>
    public class WdStyleType : IEquatable<WdStyleType>
    {
        private readonly int value;
        public static bool operator ==(WdStyleType x, WdStyleType y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.Equals(y);
        public static bool operator !=(WdStyleType x, WdStyleType y) => !(x == y);
        public static implicit operator int(WdStyleType v) => v.value;
        /// <summary>
        /// As in every class, this conversion allocates a fresh instance each time, so values used
        /// as dictionary keys match by number through GetHashCode and Equals, never by reference.
        /// </summary>
        public static implicit operator WdStyleType(int v) => new WdStyleType(v);
        public virtual bool Equals(WdStyleType other) =>
            other != null && this.value.Equals(other.value);
        public override bool Equals(object obj) =>
            obj != null && obj is WdStyleType _wdStyleType && this.Equals(_wdStyleType);
        public override int GetHashCode() => this.value;

#pragma warning disable RCS1163 // Unused parameter.
#pragma warning disable RCS1059 // Default values should not be passed as arguments.
        private WdStyleType(int v) => this.value = v;
        /// <summary>
        /// Six names cover 1 to 6, with no name for 0, so converting default(int) gives an instance
        /// that matches none of them.
        /// </summary>
        public static readonly int wdStyleTypeParagraph = 1;
        public static readonly int wdStyleTypeCharacter = 2;
        public static readonly int wdStyleTypeTable = 3;
        public static readonly int wdStyleTypeList = 4;
        public static readonly int wdStyleTypeParagraphOnly = 5;
        public static readonly int wdStyleTypeLinked = 6;
    }
}
