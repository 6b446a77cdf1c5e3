/*
 * Wraps families of integer codes in small classes, one class per family, each holding a single
 * immutable int. The named codes are public static readonly ints, not instances. A caller gets a
 * wrapper only through the implicit conversion from int, and that conversion builds a new object
 * each time; the implicit conversion back to int hands the stored code on. Equality and hashing
 * look at the stored int alone, so two separate wrappers with the same code are equal and hash
 * alike. Wrappers of different classes never compare equal, even when their ints match. No class
 * checks an incoming int against its named codes, so any int can be wrapped.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    #pragma warning disable 1591

    /// <summary>
    /// Chart-gallery code wrapper whose named codes run from 21 to 23. As with every class here, an
    /// int outside that set still wraps without complaint, because no code compares it against the
    /// named fields.
    /// </summary>
    public class XlChartGallery : System.IEquatable<XlChartGallery>
    {
        /// <summary>
        /// The only instance state. It is set once, by the private constructor. Because it is
        /// readonly, a wrapper's code cannot change after creation, and GetHashCode relies on that
        /// to keep a wrapper in the same dictionary bucket.
        /// </summary>
        private readonly int value;
        /// <summary>
        /// The named codes are plain ints, not XlChartGallery objects. Assigning xlBuiltIn to an
        /// XlChartGallery variable runs the implicit conversion and allocates a wrapper holding 21.
        /// Being static readonly rather than const, they cannot serve as switch case labels or
        /// attribute arguments.
        /// </summary>
        public static readonly int xlBuiltIn = 21;
        public static readonly int xlUserDefined = 22;
        public static readonly int xlAnyGallery = 23;

        /// <summary>
        /// Private, so outside code can only create a wrapper through the implicit int conversion.
        /// </summary>
        private XlChartGallery(int v) { this.value = v; }
        /// <summary>
        /// Reads v.value directly, so converting a null XlChartGallery reference to int throws
        /// NullReferenceException instead of producing some default code.
        /// </summary>
        public static implicit operator int(XlChartGallery v)
        {
            return v.value;
        }
        /// <summary>
        /// Allocates on every call. Converting 22 twice gives two distinct objects: ReferenceEquals
        /// is false for them, while == and Equals report them equal.
        /// </summary>
        public static implicit operator XlChartGallery(int v)
        {
            return new XlChartGallery(v);
        }
        /// <summary>
        /// Trace of the four cases: both null returns true from ReferenceEquals; null x with
        /// non-null y returns false; non-null x with null y reaches x.Equals(null), which is false;
        /// two non-null wrappers both holding 21 compare by value and give true.
        /// </summary>
        public static bool operator ==(XlChartGallery x, XlChartGallery y)
        {
            // Handles the same instance and the both-null case without reading value.
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            // Needed before calling x.Equals, which would throw on a null x. Only x is checked
            // here; a null y is dealt with inside Equals.
            if (x is null)
            {
                return false;
            }
            return x.Equals(y);
        }
        /// <summary>
        /// Written as the negation of ==, so the two operators always give opposite answers.
        /// </summary>
        public static bool operator !=(XlChartGallery x, XlChartGallery y)
        {
            return !(x == y);
        }
        /// <summary>
        /// other != null calls the overloaded != above, not a plain reference test. For a null
        /// other, != reduces to ReferenceEquals(null, null), so this returns false. For a non-null
        /// other, != calls this method once more with null, gets false, and stops, so the recursion
        /// is exactly one level deep.
        /// </summary>
        public virtual bool Equals(XlChartGallery other)
        {
            return other != null && this.value.Equals(other.value);
        }
        /// <summary>
        /// The pattern test rejects wrappers of other classes, so an XlChartGallery holding 21 is
        /// never equal to another class's wrapper holding 21. Here obj != null is an ordinary
        /// object reference test, because obj is typed as object.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj != null && obj is XlChartGallery xlChartGallery && Equals(xlChartGallery);
        }
        /// <summary>
        /// Returns the code itself, so wrappers that are equal also hash alike, as the
        /// Equals/GetHashCode contract requires. xlAnyGallery hashes to 23.
        /// </summary>
        public override int GetHashCode()
        {
            return this.value;
        }
    }

    /// <summary>
    /// Wrapper for picture-placement codes 1 to 7.
    /// </summary>
    public class XlChartPicturePlacement : System.IEquatable<XlChartPicturePlacement>
    {
        private readonly int value;
        public static readonly int xlSides = 1;
        public static readonly int xlEnd = 2;
        /// <summary>
        /// 3 equals xlSides | xlEnd (1 | 2). Likewise xlFrontSides 5 is 4 | 1, xlFrontEnd 6 is 4 |
        /// 2, and xlAllFaces 7 is 1 | 2 | 4.
        /// </summary>
        public static readonly int xlEndSides = 3;
        public static readonly int xlFront = 4;
        public static readonly int xlFrontSides = 5;
        public static readonly int xlFrontEnd = 6;
        /// <summary>
        /// The class defines no bitwise operators, so combining placements goes through int. For
        /// example, (int)front | (int)sides gives 5, and converting 5 back yields a wrapper equal
        /// to one built from xlFrontSides.
        /// </summary>
        public static readonly int xlAllFaces = 7;

        /// <summary>
        /// Only reachable through the implicit conversion from int; the stored value is never
        /// range-checked, so 0 or 99 wrap as readily as 1 to 7.
        /// </summary>
        private XlChartPicturePlacement(int v) { this.value = v; }
        public static implicit operator int(XlChartPicturePlacement v)
        {
            return v.value;
        }
        /// <summary>
        /// A fresh allocation per call, so code that converts inside a loop creates one object per
        /// pass.
        /// </summary>
        public static implicit operator XlChartPicturePlacement(int v)
        {
            return new XlChartPicturePlacement(v);
        }
        /// <summary>
        /// Compares by stored code once both references are known, so two wrappers of 6 made
        /// separately are equal here.
        /// </summary>
        public static bool operator ==(XlChartPicturePlacement x, XlChartPicturePlacement y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            if (x is null)
            {
                return false;
            }
            return x.Equals(y);
        }
        public static bool operator !=(XlChartPicturePlacement x, XlChartPicturePlacement y)
        {
            return !(x == y);
        }
        /// <summary>
        /// Virtual, so a derived class can replace value equality. Equals(object) dispatches to
        /// this method, so such an override changes both.
        /// </summary>
        public virtual bool Equals(XlChartPicturePlacement other)
        {
            return other != null && this.value.Equals(other.value);
        }
        public override bool Equals(object obj)
        {
            return obj != null && obj is XlChartPicturePlacement xlChartPicturePlacement && Equals(xlChartPicturePlacement);
        }
        /// <summary>
        /// Hash equals the placement code, e.g. 7 for xlAllFaces.
        /// </summary>
        public override int GetHashCode()
        {
            return this.value;
        }
    }

    /// <summary>
    /// Wrapper with one named code, 1. Every other int still converts into a valid-looking wrapper.
    /// </summary>
    public class XlDataLabelSeparator : System.IEquatable<XlDataLabelSeparator>
    {
        private readonly int value;
        public static readonly int xlDataLabelSeparatorDefault = 1;

        private XlDataLabelSeparator(int v) { this.value = v; }
        public static implicit operator int(XlDataLabelSeparator v)
        {
            return v.value;
        }
        /// <summary>
        /// No check against xlDataLabelSeparatorDefault: any int, negative ones included, becomes a
        /// wrapper.
        /// </summary>
        public static implicit operator XlDataLabelSeparator(int v)
        {
            return new XlDataLabelSeparator(v);
        }
        /// <summary>
        /// Null on both sides yields true; a single null side yields false.
        /// </summary>
        public static bool operator ==(XlDataLabelSeparator x, XlDataLabelSeparator y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            if (x is null)
            {
                return false;
            }
            return x.Equals(y);
        }
        public static bool operator !=(XlDataLabelSeparator x, XlDataLabelSeparator y)
        {
            return !(x == y);
        }
        public virtual bool Equals(XlDataLabelSeparator other)
        {
            return other != null && this.value.Equals(other.value);
        }
        public override bool Equals(object obj)
        {
            // Returns false for null, for non-wrapper objects, and for wrappers of other classes,
            // before any value comparison.
            return obj != null && obj is XlDataLabelSeparator xlDataLabelSeparator && Equals(xlDataLabelSeparator);
        }
        public override int GetHashCode()
        {
            return this.value;
        }
    }

    /// <summary>
    /// Fill-pattern codes, mixing small positive numbers, negatives near -4100, and 4000 and 4001
    /// for the two gradients. Many equal the fill names in XlConstants; xlPatternChecker 9 matches
    /// XlConstants.xlChecker. Because Equals(object) checks the runtime class, an XlPattern and an
    /// XlConstants holding 9 are not equal. Comparing them needs both converted to int first.
    /// </summary>
    public class XlPattern : System.IEquatable<XlPattern>
    {
        private readonly int value;
        /// <summary>
        /// -4105 also appears as XlConstants.xlAutomatic, XlColorIndex.xlColorIndexAutomatic and
        /// XlMarkerStyle.xlMarkerStyleAutomatic.
        /// </summary>
        public static readonly int xlPatternAutomatic = -4105;
        public static readonly int xlPatternChecker = 9;
        public static readonly int xlPatternCrissCross = 16;
        public static readonly int xlPatternDown = -4121;
        public static readonly int xlPatternGray16 = 17;
        public static readonly int xlPatternGray25 = -4124;
        public static readonly int xlPatternGray50 = -4125;
        public static readonly int xlPatternGray75 = -4126;
        public static readonly int xlPatternGray8 = 18;
        public static readonly int xlPatternGrid = 15;
        public static readonly int xlPatternHorizontal = -4128;
        public static readonly int xlPatternLightDown = 13;
        public static readonly int xlPatternLightHorizontal = 11;
        public static readonly int xlPatternLightUp = 14;
        public static readonly int xlPatternLightVertical = 12;
        /// <summary>
        /// -4142 recurs as the none code in XlConstants, XlUnderlineStyle, XlColorIndex,
        /// XlMarkerStyle and XlDataLabelsType.
        /// </summary>
        public static readonly int xlPatternNone = -4142;
        public static readonly int xlPatternSemiGray75 = 10;
        public static readonly int xlPatternSolid = 1;
        public static readonly int xlPatternUp = -4162;
        public static readonly int xlPatternVertical = -4166;
        /// <summary>
        /// 4000 and 4001 sit far from the other pattern codes. Code that assumes pattern codes fall
        /// in a narrow range would miss these two.
        /// </summary>
        public static readonly int xlPatternLinearGradient = 4000;
        public static readonly int xlPatternRectangularGradient = 4001;

        /// <summary>
        /// Stores whatever int arrives; -4105 and 4000 are handled no differently from 1.
        /// </summary>
        private XlPattern(int v) { this.value = v; }
        public static implicit operator int(XlPattern v)
        {
            return v.value;
        }
        /// <summary>
        /// Implicit, so an int expression can be passed wherever an XlPattern parameter is
        /// expected, without a cast.
        /// </summary>
        public static implicit operator XlPattern(int v)
        {
            return new XlPattern(v);
        }
        /// <summary>
        /// Pairs of wrapper objects are compared by code, so xlPatternGray50 (-4125) converted
        /// twice compares equal.
        /// </summary>
        public static bool operator ==(XlPattern x, XlPattern y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            if (x is null)
            {
                return false;
            }
            return x.Equals(y);
        }
        public static bool operator !=(XlPattern x, XlPattern y)
        {
            return !(x == y);
        }
        /// <summary>
        /// Two non-null wrappers are equal exactly when their ints are equal; there is no lookup
        /// against the named list.
        /// </summary>
        public virtual bool Equals(XlPattern other)
        {
            return other != null && this.value.Equals(other.value);
        }
        public override bool Equals(object obj)
        {
            return obj != null && obj is XlPattern xlPattern && Equals(xlPattern);
        }
        /// <summary>
        /// Negative codes hash to themselves; xlPatternNone hashes to -4142.
        /// </summary>
        public override int GetHashCode()
        {
            return this.value;
        }
    }

    /// <summary>
    /// Two named codes: xlScreen 1 and xlPrinter 2.
    /// </summary>
    public class XlPictureAppearance : System.IEquatable<XlPictureAppearance>
    {
        private readonly int value;
        /// <summary>
        /// Declared ahead of xlScreen although larger. Declaration order carries no meaning,
        /// because fields are read by name.
        /// </summary>
        public static readonly int xlPrinter = 2;
        public static readonly int xlScreen = 1;

        private XlPictureAppearance(int v) { this.value = v; }
        public static implicit operator int(XlPictureAppearance v)
        {
            return v.value;
        }
        /// <summary>
        /// Any int wraps, so 3 produces a wrapper that is not equal to either named code.
        /// </summary>
        public static implicit operator XlPictureAppearance(int v)
        {
            return new XlPictureAppearance(v);
        }
        /// <summary>
        /// Identity short-circuits first, then null on the left, then value comparison through
        /// Equals.
        /// </summary>
        public static bool operator ==(XlPictureAppearance x, XlPictureAppearance y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            if (x is null)
            {
                return false;
            }
            return x.Equals(y);
        }
        public static bool operator !=(XlPictureAppearance x, XlPictureAppearance y)
        {
            return !(x == y);
        }
        public virtual bool Equals(XlPictureAppearance other)
        {
            // Reaches the value comparison only after the overloaded != has ruled out null.
            return other != null && this.value.Equals(other.value);
        }
        public override bool Equals(object obj)
        {
            return obj != null && obj is XlPictureAppearance xlPictureAppearance && Equals(xlPictureAppearance);
        }
        public override int GetHashCode()
        {
            return this.value;
        }
    }

    /// <summary>
    /// Copy-format codes: 2 for bitmap and -4147 for picture.
    /// </summary>
    public class XlCopyPictureFormat : System.IEquatable<XlCopyPictureFormat>
    {
        private readonly int value;
        public static readonly int xlBitmap = 2;
        /// <summary>
        /// -4147 matches XlMarkerStyle.xlMarkerStylePicture. The two wrappers are still never equal
        /// to each other, because Equals(object) checks the runtime class.
        /// </summary>
        public static readonly int xlPicture = -4147;

        private XlCopyPictureFormat(int v) { this.value = v; }
        public static implicit operator int(XlCopyPictureFormat v)
        {
            return v.value;
        }
        public static implicit operator XlCopyPictureFormat(int v)
        {
            // Each conversion creates a new object, so reference identity between copies cannot be
            // relied on; use == or Equals.
            return new XlCopyPictureFormat(v);
        }
        public static bool operator ==(XlCopyPictureFormat x, XlCopyPictureFormat y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            if (x is null)
            {
                return false;
            }
            // Delegates to the typed Equals, so both paths apply the same comparison.
            return x.Equals(y);
        }
        public static bool operator !=(XlCopyPictureFormat x, XlCopyPictureFormat y)
        {
            return !(x == y);
        }
        public virtual bool Equals(XlCopyPictureFormat other)
        {
            return other != null && this.value.Equals(other.value);
        }
        public override bool Equals(object obj)
        {
            return obj != null && obj is XlCopyPictureFormat xlCopyPictureFormat && Equals(xlCopyPictureFormat);
        }
        public override int GetHashCode()
        {
            // Hash is the code, so xlPicture hashes to -4147.
            return this.value;
        }
    }

    /// <summary>
    /// Colour wrapper whose named values are packed ints. Several names share a number, for example
    /// the Gray and Grey spellings, and Navy and NavyBlue. Because equality
    /// uses the value alone, colours with the same number cannot be told apart after wrapping.
    /// </summary>
    public class XlRgbColor : System.IEquatable<XlRgbColor>
    {
        /// <summary>
        /// One packed colour number per wrapper. Equality and hashing use only this number.
        /// </summary>
        private readonly int value;
        public static readonly int xlAliceBlue = 16775408;
        public static readonly int xlAntiqueWhite = 14150650;
        public static readonly int xlAqua = 16776960;
        public static readonly int xlAquamarine = 13959039;
        public static readonly int xlAzure = 16777200;
        public static readonly int xlBeige = 14480885;
        public static readonly int xlBisque = 12903679;
        /// <summary>
        /// Zero is a real code. A wrapper built from xlBlack is a non-null object, so comparing it
        /// with a null XlRgbColor reference through == returns false.
        /// </summary>
        public static readonly int xlBlack = 0;
        public static readonly int xlBlanchedAlmond = 13495295;
        public static readonly int xlBlue = 16711680;
        public static readonly int xlBlueViolet = 14822282;
        public static readonly int xlBrown = 2763429;
        public static readonly int xlBurlyWood = 8894686;
        public static readonly int xlCadetBlue = 10526303;
        public static readonly int xlChartreuse = 65407;
        public static readonly int xlCoral = 5275647;
        public static readonly int xlCornflowerBlue = 15570276;
        public static readonly int xlCornsilk = 14481663;
        public static readonly int xlCrimson = 3937500;
        public static readonly int xlDarkBlue = 9109504;
        public static readonly int xlDarkCyan = 9145088;
        public static readonly int xlDarkGoldenrod = 755384;
        public static readonly int xlDarkGreen = 25600;
        public static readonly int xlDarkGray = 11119017;
        public static readonly int xlDarkGrey = 11119017;
        public static readonly int xlDarkKhaki = 7059389;
        public static readonly int xlDarkMagenta = 9109643;
        public static readonly int xlDarkOliveGreen = 3107669;
        public static readonly int xlDarkOrange = 36095;
        public static readonly int xlDarkOrchid = 13382297;
        public static readonly int xlDarkRed = 139;
        public static readonly int xlDarkSalmon = 8034025;
        public static readonly int xlDarkSeaGreen = 9419919;
        public static readonly int xlDarkSlateBlue = 9125192;
        public static readonly int xlDarkSlateGray = 5197615;
        public static readonly int xlDarkSlateGrey = 5197615;
        public static readonly int xlDarkTurquoise = 13749760;
        public static readonly int xlDarkViolet = 13828244;
        public static readonly int xlDeepPink = 9639167;
        public static readonly int xlDeepSkyBlue = 16760576;
        public static readonly int xlDimGray = 6908265;
        public static readonly int xlDimGrey = 6908265;
        public static readonly int xlDodgerBlue = 16748574;
        public static readonly int xlFireBrick = 2237106;
        public static readonly int xlFloralWhite = 15792895;
        public static readonly int xlForestGreen = 2263842;
        public static readonly int xlFuchsia = 16711935;
        public static readonly int xlGainsboro = 14474460;
        public static readonly int xlGhostWhite = 16775416;
        public static readonly int xlGold = 55295;
        public static readonly int xlGoldenrod = 2139610;
        public static readonly int xlGray = 8421504;
        public static readonly int xlGreen = 32768;
        public static readonly int xlGrey = 8421504;
        public static readonly int xlGreenYellow = 3145645;
        public static readonly int xlHoneydew = 15794160;
        public static readonly int xlHotPink = 11823615;
        public static readonly int xlIndianRed = 6053069;
        public static readonly int xlIndigo = 8519755;
        public static readonly int xlIvory = 15794175;
        public static readonly int xlKhaki = 9234160;
        public static readonly int xlLavender = 16443110;
        public static readonly int xlLavenderBlush = 16118015;
        public static readonly int xlLawnGreen = 64636;
        public static readonly int xlLemonChiffon = 13499135;
        public static readonly int xlLightBlue = 15128749;
        public static readonly int xlLightCoral = 8421616;
        /// <summary>
        /// xlLightCyan is 16777184 (0xFFFFE0): full blue and green with red at 224, distinct from
        /// xlDarkCyan (9145088).
        /// </summary>
        public static readonly int xlLightCyan = 16777184;
        public static readonly int xlLightGoldenrodYellow = 13826810;
        public static readonly int xlLightGray = 13882323;
        public static readonly int xlLightGreen = 9498256;
        public static readonly int xlLightGrey = 13882323;
        public static readonly int xlLightPink = 12695295;
        public static readonly int xlLightSalmon = 8036607;
        public static readonly int xlLightSeaGreen = 11186720;
        public static readonly int xlLightSkyBlue = 16436871;
        public static readonly int xlLightSlateGray = 10061943;
        public static readonly int xlLightSlateGrey = 10061943;
        public static readonly int xlLightSteelBlue = 14599344;
        public static readonly int xlLightYellow = 14745599;
        public static readonly int xlLime = 65280;
        public static readonly int xlLimeGreen = 3329330;
        public static readonly int xlLinen = 15134970;
        public static readonly int xlMaroon = 128;
        public static readonly int xlMediumAquamarine = 11206502;
        public static readonly int xlMediumBlue = 13434880;
        public static readonly int xlMediumOrchid = 13850042;
        public static readonly int xlMediumPurple = 14381203;
        public static readonly int xlMediumSeaGreen = 7451452;
        public static readonly int xlMediumSlateBlue = 15624315;
        public static readonly int xlMediumSpringGreen = 10156544;
        public static readonly int xlMediumTurquoise = 13422920;
        public static readonly int xlMediumVioletRed = 8721863;
        public static readonly int xlMidnightBlue = 7346457;
        public static readonly int xlMintCream = 16449525;
        public static readonly int xlMistyRose = 14804223;
        public static readonly int xlMoccasin = 11920639;
        public static readonly int xlNavajoWhite = 11394815;
        public static readonly int xlNavy = 8388608;
        public static readonly int xlNavyBlue = 8388608;
        public static readonly int xlOldLace = 15136253;
        public static readonly int xlOlive = 32896;
        public static readonly int xlOliveDrab = 2330219;
        public static readonly int xlOrange = 42495;
        public static readonly int xlOrangeRed = 17919;
        public static readonly int xlOrchid = 14053594;
        public static readonly int xlPaleGoldenrod = 7071982;
        public static readonly int xlPaleGreen = 10025880;
        public static readonly int xlPaleTurquoise = 15658671;
        public static readonly int xlPaleVioletRed = 9662683;
        public static readonly int xlPapayaWhip = 14020607;
        public static readonly int xlPeachPuff = 12180223;
        public static readonly int xlPeru = 4163021;
        public static readonly int xlPink = 13353215;
        public static readonly int xlPlum = 14524637;
        public static readonly int xlPowderBlue = 15130800;
        public static readonly int xlPurple = 8388736;
        public static readonly int xlRed = 255;
        public static readonly int xlRosyBrown = 9408444;
        public static readonly int xlRoyalBlue = 14772545;
        public static readonly int xlSalmon = 7504122;
        public static readonly int xlSandyBrown = 6333684;
        public static readonly int xlSeaGreen = 5737262;
        public static readonly int xlSeashell = 15660543;
        public static readonly int xlSienna = 2970272;
        public static readonly int xlSilver = 12632256;
        public static readonly int xlSkyBlue = 15453831;
        public static readonly int xlSlateBlue = 13458026;
        public static readonly int xlSlateGray = 9470064;
        public static readonly int xlSlateGrey = 9470064;
        public static readonly int xlSnow = 16448255;
        public static readonly int xlSpringGreen = 8388352;
        public static readonly int xlSteelBlue = 11829830;
        public static readonly int xlTan = 9221330;
        public static readonly int xlTeal = 8421376;
        public static readonly int xlThistle = 14204888;
        public static readonly int xlTomato = 4678655;
        public static readonly int xlTurquoise = 13688896;
        public static readonly int xlYellow = 65535;
        public static readonly int xlYellowGreen = 3329434;
        public static readonly int xlViolet = 15631086;
        public static readonly int xlWheat = 11788021;
        /// <summary>
        /// The largest named value. Every named colour fits in a positive int, so nothing here
        /// relies on the sign bit.
        /// </summary>
        public static readonly int xlWhite = 16777215;
        public static readonly int xlWhiteSmoke = 16119285;

        /// <summary>
        /// No range check, so negative ints or values above xlWhite also wrap.
        /// </summary>
        private XlRgbColor(int v) { this.value = v; }
        public static implicit operator int(XlRgbColor v)
        {
            return v.value;
        }
        /// <summary>
        /// Lets a colour constant, or any int, be assigned straight to an XlRgbColor variable; each
        /// assignment allocates.
        /// </summary>
        public static implicit operator XlRgbColor(int v)
        {
            return new XlRgbColor(v);
        }
        /// <summary>
        /// Two wrappers created from xlNavy and xlNavyBlue compare equal here, because only the
        /// stored number is compared.
        /// </summary>
        public static bool operator ==(XlRgbColor x, XlRgbColor y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            if (x is null)
            {
                return false;
            }
            return x.Equals(y);
        }
        public static bool operator !=(XlRgbColor x, XlRgbColor y)
        {
            return !(x == y);
        }
        public virtual bool Equals(XlRgbColor other)
        {
            // Value comparison through int.Equals, once null has been excluded by the overloaded
            // !=.
            return other != null && this.value.Equals(other.value);
        }
        public override bool Equals(object obj)
        {
            return obj != null && obj is XlRgbColor xlRgbColor && Equals(xlRgbColor);
        }
        /// <summary>
        /// Returns the colour number, e.g. 255 for xlRed. Names that share a number therefore share
        /// a hash as well as equality.
        /// </summary>
        public override int GetHashCode()
        {
            return this.value;
        }
    }

    /// <summary>
    /// A mixed set of codes covering alignment, chart type, fill pattern, marker shape and label
    /// content. Many names share a number: 1 is held by xlBelow, xlBoth, xlFixedValue, xlGeneral,
    /// xlSolid and xlSquare. 2 is held by xlBar, xlCorner, xlDiamond, xlInside, xlMaximum,
    /// xlPercent, xlPlusValues, xlShowValue, xlSingle and xlTransparent. A wrapper holding 2 cannot
    /// tell which of these ten names produced it.
    /// </summary>
    public class XlConstants : System.IEquatable<XlConstants>
    {
        private readonly int value;
        public static readonly int xlAutomatic = -4105;
        public static readonly int xlCombination = -4111;
        public static readonly int xlCustom = -4114;
        public static readonly int xlBar = 2;
        public static readonly int xlColumn = 3;
        public static readonly int xl3DBar = -4099;
        public static readonly int xl3DSurface = -4103;
        /// <summary>
        /// -1 is the only code here between -4100 and 0 other than 0 itself.
        /// </summary>
        public static readonly int xlDefaultAutoFormat = -1;
        public static readonly int xlNone = -4142;
        /// <summary>
        /// xlAbove is 0, and xlBelow and xlBoth are both 1, so those two are indistinguishable once
        /// wrapped.
        /// </summary>
        public static readonly int xlAbove = 0;
        public static readonly int xlBelow = 1;
        public static readonly int xlBoth = 1;
        public static readonly int xlBottom = -4107;
        public static readonly int xlCenter = -4108;
        public static readonly int xlChecker = 9;
        public static readonly int xlCircle = 8;
        public static readonly int xlCorner = 2;
        public static readonly int xlCrissCross = 16;
        public static readonly int xlCross = 4;
        public static readonly int xlDiamond = 2;
        public static readonly int xlDistributed = -4117;
        public static readonly int xlFill = 5;
        public static readonly int xlFixedValue = 1;
        public static readonly int xlGeneral = 1;
        public static readonly int xlGray16 = 17;
        public static readonly int xlGray25 = -4124;
        public static readonly int xlGray50 = -4125;
        public static readonly int xlGray75 = -4126;
        public static readonly int xlGray8 = 18;
        public static readonly int xlGrid = 15;
        public static readonly int xlHigh = -4127;
        public static readonly int xlInside = 2;
        public static readonly int xlJustify = -4130;
        public static readonly int xlLeft = -4131;
        public static readonly int xlLightDown = 13;
        public static readonly int xlLightHorizontal = 11;
        public static readonly int xlLightUp = 14;
        public static readonly int xlLightVertical = 12;
        public static readonly int xlLow = -4134;
        public static readonly int xlMaximum = 2;
        /// <summary>
        /// xlMinimum 4 is larger than xlMaximum 2, so ordering by int does not follow these names.
        /// </summary>
        public static readonly int xlMinimum = 4;
        public static readonly int xlMinusValues = 3;
        public static readonly int xlNextToAxis = 4;
        public static readonly int xlOpaque = 3;
        public static readonly int xlOutside = 3;
        public static readonly int xlPercent = 2;
        public static readonly int xlPlus = 9;
        public static readonly int xlPlusValues = 2;
        public static readonly int xlRight = -4152;
        public static readonly int xlScale = 3;
        public static readonly int xlSemiGray75 = 10;
        public static readonly int xlShowLabel = 4;
        public static readonly int xlShowLabelAndPercent = 5;
        public static readonly int xlShowPercent = 3;
        public static readonly int xlShowValue = 2;
        public static readonly int xlSingle = 2;
        public static readonly int xlSolid = 1;
        public static readonly int xlSquare = 1;
        public static readonly int xlStar = 5;
        public static readonly int xlStError = 4;
        public static readonly int xlTop = -4160;
        public static readonly int xlTransparent = 2;
        public static readonly int xlTriangle = 3;

        /// <summary>
        /// Any of the many codes, or any other int, becomes a wrapper here.
        /// </summary>
        private XlConstants(int v) { this.value = v; }
        public static implicit operator int(XlConstants v)
        {
            return v.value;
        }
        /// <summary>
        /// Converting xlSquare and xlSolid gives two objects, and == reports them equal because
        /// both hold 1.
        /// </summary>
        public static implicit operator XlConstants(int v)
        {
            return new XlConstants(v);
        }
        public static bool operator ==(XlConstants x, XlConstants y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            if (x is null)
            {
                return false;
            }
            return x.Equals(y);
        }
        public static bool operator !=(XlConstants x, XlConstants y)
        {
            return !(x == y);
        }
        public virtual bool Equals(XlConstants other)
        {
            // Equality reduces to comparing ints, which is why the shared codes listed above
            // compare equal.
            return other != null && this.value.Equals(other.value);
        }
        public override bool Equals(object obj)
        {
            return obj != null && obj is XlConstants xlConstants && Equals(xlConstants);
        }
        public override int GetHashCode()
        {
            // Hash equals the code, so all ten names holding 2 land in the same hash bucket.
            return this.value;
        }
    }

    /// <summary>
    /// Three reading-order codes, -5002 to -5004. They do not overlap with any other code in this
    /// file.
    /// </summary>
    public class XlReadingOrder : System.IEquatable<XlReadingOrder>
    {
        private readonly int value;
        public static readonly int xlContext = -5002;
        public static readonly int xlLTR = -5003;
        /// <summary>
        /// Values fall as the declaration order advances: xlContext -5002, xlLTR -5003, xlRTL
        /// -5004.
        /// </summary>
        public static readonly int xlRTL = -5004;

        private XlReadingOrder(int v) { this.value = v; }
        public static implicit operator int(XlReadingOrder v)
        {
            return v.value;
        }
        /// <summary>
        /// Builds a wrapper without checking that the int is one of the three codes.
        /// </summary>
        public static implicit operator XlReadingOrder(int v)
        {
            return new XlReadingOrder(v);
        }
        public static bool operator ==(XlReadingOrder x, XlReadingOrder y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            if (x is null)
            {
                return false;
            }
            // Non-null x defers to Equals, which compares the stored ints.
            return x.Equals(y);
        }
        public static bool operator !=(XlReadingOrder x, XlReadingOrder y)
        {
            return !(x == y);
        }
        public virtual bool Equals(XlReadingOrder other)
        {
            return other != null && this.value.Equals(other.value);
        }
        public override bool Equals(object obj)
        {
            return obj != null && obj is XlReadingOrder xlReadingOrder && Equals(xlReadingOrder);
        }
        public override int GetHashCode()
        {
            return this.value;
        }
    }

    /// <summary>
    /// Border-weight codes; three are small positives, and xlMedium is negative.
    /// </summary>
    public class XlBorderWeight : System.IEquatable<XlBorderWeight>
    {
        private readonly int value;
        public static readonly int xlHairline = 1;
        /// <summary>
        /// -4138 sorts below xlHairline 1. Numeric comparison of weights does not rank them from
        /// thin to thick; xlThin 2 and xlThick 4 are also out of line with it.
        /// </summary>
        public static readonly int xlMedium = -4138;
        public static readonly int xlThick = 4;
        public static readonly int xlThin = 2;

        private XlBorderWeight(int v) { this.value = v; }
        public static implicit operator int(XlBorderWeight v)
        {
            return v.value;
        }
        /// <summary>
        /// Allocates a new wrapper per conversion, including for the named weights.
        /// </summary>
        public static implicit operator XlBorderWeight(int v)
        {
            return new XlBorderWeight(v);
        }
        public static bool operator ==(XlBorderWeight x, XlBorderWeight y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            if (x is null)
            {
                return false;
            }
            return x.Equals(y);
        }
        public static bool operator !=(XlBorderWeight x, XlBorderWeight y)
        {
            return !(x == y);
        }
        public virtual bool Equals(XlBorderWeight other)
        {
            // Compares the two stored ints once other is known to be non-null.
            return other != null && this.value.Equals(other.value);
        }
        public override bool Equals(object obj)
        {
            return obj != null && obj is XlBorderWeight xlBorderWeight && Equals(xlBorderWeight);
        }
        public override int GetHashCode()
        {
            return this.value;
        }
    }

    /// <summary>
    /// Legend-position codes. Bottom, left, right and top reuse XlConstants' xlBottom, xlLeft,
    /// xlRight and xlTop (-4107, -4131, -4152, -4160), and corner reuses xlCorner 2.
    /// </summary>
    public class XlLegendPosition : System.IEquatable<XlLegendPosition>
    {
        private readonly int value;
        public static readonly int xlLegendPositionBottom = -4107;
        public static readonly int xlLegendPositionCorner = 2;
        public static readonly int xlLegendPositionLeft = -4131;
        public static readonly int xlLegendPositionRight = -4152;
        public static readonly int xlLegendPositionTop = -4160;
        /// <summary>
        /// -4161 has no counterpart in XlConstants; it is one below xlLegendPositionTop.
        /// </summary>
        public static readonly int xlLegendPositionCustom = -4161;

        private XlLegendPosition(int v) { this.value = v; }
        public static implicit operator int(XlLegendPosition v)
        {
            return v.value;
        }
        /// <summary>
        /// Any int, including values not listed above, produces a wrapper.
        /// </summary>
        public static implicit operator XlLegendPosition(int v)
        {
            return new XlLegendPosition(v);
        }
        public static bool operator ==(XlLegendPosition x, XlLegendPosition y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            if (x is null)
            {
                return false;
            }
            // Two wrappers both holding -4107 are equal, whichever field they came from.
            return x.Equals(y);
        }
        public static bool operator !=(XlLegendPosition x, XlLegendPosition y)
        {
            return !(x == y);
        }
        public virtual bool Equals(XlLegendPosition other)
        {
            return other != null && this.value.Equals(other.value);
        }
        public override bool Equals(object obj)
        {
            return obj != null && obj is XlLegendPosition xlLegendPosition && Equals(xlLegendPosition);
        }
        public override int GetHashCode()
        {
            // Returns the code, so the negative position codes hash to themselves.
            return this.value;
        }
    }

    /// <summary>
    /// Underline-style codes, mixing -4119 and -4142 with small positives.
    /// </summary>
    public class XlUnderlineStyle : System.IEquatable<XlUnderlineStyle>
    {
        private readonly int value;
        public static readonly int xlUnderlineStyleDouble = -4119;
        public static readonly int xlUnderlineStyleDoubleAccounting = 5;
        public static readonly int xlUnderlineStyleNone = -4142;
        /// <summary>
        /// 2 also appears as XlConstants.xlSingle, yet wrappers of the two classes are not equal
        /// because their runtime classes differ.
        /// </summary>
        public static readonly int xlUnderlineStyleSingle = 2;
        public static readonly int xlUnderlineStyleSingleAccounting = 4;

        private XlUnderlineStyle(int v) { this.value = v; }
        public static implicit operator int(XlUnderlineStyle v)
        {
            return v.value;
        }
        /// <summary>
        /// No validation: 3, which no underline name uses, still wraps.
        /// </summary>
        public static implicit operator XlUnderlineStyle(int v)
        {
            return new XlUnderlineStyle(v);
        }
        public static bool operator ==(XlUnderlineStyle x, XlUnderlineStyle y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            if (x is null)
            {
                return false;
            }
            // A null y reaches x.Equals(null), which returns false.
            return x.Equals(y);
        }
        public static bool operator !=(XlUnderlineStyle x, XlUnderlineStyle y)
        {
            return !(x == y);
        }
        public virtual bool Equals(XlUnderlineStyle other)
        {
            return other != null && this.value.Equals(other.value);
        }
        public override bool Equals(object obj)
        {
            return obj != null && obj is XlUnderlineStyle xlUnderlineStyle && Equals(xlUnderlineStyle);
        }
        public override int GetHashCode()
        {
            return this.value;
        }
    }

    /// <summary>
    /// Only the automatic and none codes are named. Any other int still wraps, since no check
    /// restricts the stored value.
    /// </summary>
    public class XlColorIndex : System.IEquatable<XlColorIndex>
    {
        private readonly int value;
        public static readonly int xlColorIndexAutomatic = -4105;
        public static readonly int xlColorIndexNone = -4142;

        private XlColorIndex(int v) { this.value = v; }
        public static implicit operator int(XlColorIndex v)
        {
            return v.value;
        }
        /// <summary>
        /// Accepts any int, so the class carries positive codes as readily as the two named
        /// negatives.
        /// </summary>
        public static implicit operator XlColorIndex(int v)
        {
            return new XlColorIndex(v);
        }
        public static bool operator ==(XlColorIndex x, XlColorIndex y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            if (x is null)
            {
                return false;
            }
            // Value comparison for two non-null wrappers.
            return x.Equals(y);
        }
        public static bool operator !=(XlColorIndex x, XlColorIndex y)
        {
            return !(x == y);
        }
        public virtual bool Equals(XlColorIndex other)
        {
            return other != null && this.value.Equals(other.value);
        }
        public override bool Equals(object obj)
        {
            return obj != null && obj is XlColorIndex xlColorIndex && Equals(xlColorIndex);
        }
        public override int GetHashCode()
        {
            // Hash equals the stored code; xlColorIndexNone gives -4142.
            return this.value;
        }
    }

    /// <summary>
    /// Marker-shape codes. Circle 8, diamond 2, plus 9, square 1, star 5 and triangle 3 match the
    /// same-named shapes in XlConstants, but wrappers of the two classes never compare equal
    /// without converting to int.
    /// </summary>
    public class XlMarkerStyle : System.IEquatable<XlMarkerStyle>
    {
        private readonly int value;
        public static readonly int xlMarkerStyleAutomatic = -4105;
        public static readonly int xlMarkerStyleCircle = 8;
        /// <summary>
        /// Dash -4115, dot -4118 and x -4168 join the shared automatic and none codes as the
        /// negative entries.
        /// </summary>
        public static readonly int xlMarkerStyleDash = -4115;
        public static readonly int xlMarkerStyleDiamond = 2;
        public static readonly int xlMarkerStyleDot = -4118;
        public static readonly int xlMarkerStyleNone = -4142;
        /// <summary>
        /// -4147 is the same number as XlCopyPictureFormat.xlPicture.
        /// </summary>
        public static readonly int xlMarkerStylePicture = -4147;
        public static readonly int xlMarkerStylePlus = 9;
        public static readonly int xlMarkerStyleSquare = 1;
        public static readonly int xlMarkerStyleStar = 5;
        public static readonly int xlMarkerStyleTriangle = 3;
        public static readonly int xlMarkerStyleX = -4168;

        private XlMarkerStyle(int v) { this.value = v; }
        public static implicit operator int(XlMarkerStyle v)
        {
            return v.value;
        }
        public static implicit operator XlMarkerStyle(int v)
        {
            // Each conversion allocates; compare markers with == or Equals, not ReferenceEquals.
            return new XlMarkerStyle(v);
        }
        public static bool operator ==(XlMarkerStyle x, XlMarkerStyle y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            if (x is null)
            {
                return false;
            }
            return x.Equals(y);
        }
        public static bool operator !=(XlMarkerStyle x, XlMarkerStyle y)
        {
            return !(x == y);
        }
        public virtual bool Equals(XlMarkerStyle other)
        {
            // The two-step null test through the overloaded operators ends in a plain int
            // comparison.
            return other != null && this.value.Equals(other.value);
        }
        public override bool Equals(object obj)
        {
            return obj != null && obj is XlMarkerStyle xlMarkerStyle && Equals(xlMarkerStyle);
        }
        public override int GetHashCode()
        {
            return this.value;
        }
    }

    /// <summary>
    /// Two codes: rows 1 and columns 2.
    /// </summary>
    public class XlRowCol : System.IEquatable<XlRowCol>
    {
        private readonly int value;
        public static readonly int xlColumns = 2;
        public static readonly int xlRows = 1;

        private XlRowCol(int v) { this.value = v; }
        public static implicit operator int(XlRowCol v)
        {
            return v.value;
        }
        public static implicit operator XlRowCol(int v)
        {
            // Converting 0 or 3 also succeeds, yielding a wrapper equal to neither named code.
            return new XlRowCol(v);
        }
        public static bool operator ==(XlRowCol x, XlRowCol y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            if (x is null)
            {
                return false;
            }
            // Equality by stored int, after the identity and null checks.
            return x.Equals(y);
        }
        public static bool operator !=(XlRowCol x, XlRowCol y)
        {
            return !(x == y);
        }
        public virtual bool Equals(XlRowCol other)
        {
            return other != null && this.value.Equals(other.value);
        }
        public override bool Equals(object obj)
        {
            return obj != null && obj is XlRowCol xlRowCol && Equals(xlRowCol);
        }
        public override int GetHashCode()
        {
            return this.value;
        }
    }

    /// <summary>
    /// Label-content codes. 2 to 5 match XlConstants' xlShowValue, xlShowPercent, xlShowLabel and
    /// xlShowLabelAndPercent, and none reuses -4142.
    /// </summary>
    public class XlDataLabelsType : System.IEquatable<XlDataLabelsType>
    {
        private readonly int value;
        public static readonly int xlDataLabelsShowNone = -4142;
        public static readonly int xlDataLabelsShowValue = 2;
        public static readonly int xlDataLabelsShowPercent = 3;
        public static readonly int xlDataLabelsShowLabel = 4;
        public static readonly int xlDataLabelsShowLabelAndPercent = 5;
        /// <summary>
        /// 6 has no same-valued show-name in XlConstants.
        /// </summary>
        public static readonly int xlDataLabelsShowBubbleSizes = 6;

        private XlDataLabelsType(int v) { this.value = v; }
        public static implicit operator int(XlDataLabelsType v)
        {
            return v.value;
        }
        public static implicit operator XlDataLabelsType(int v)
        {
            // Any int, named or not, becomes a wrapper, since no validation runs.
            return new XlDataLabelsType(v);
        }
        public static bool operator ==(XlDataLabelsType x, XlDataLabelsType y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            if (x is null)
            {
                return false;
            }
            // Two non-null wrappers both holding 4 are equal even though they are separate
            // objects.
            return x.Equals(y);
        }
        public static bool operator !=(XlDataLabelsType x, XlDataLabelsType y)
        {
            return !(x == y);
        }
        public virtual bool Equals(XlDataLabelsType other)
        {
            return other != null && this.value.Equals(other.value);
        }
        public override bool Equals(object obj)
        {
            return obj != null && obj is XlDataLabelsType xlDataLabelsType && Equals(xlDataLabelsType);
        }
        public override int GetHashCode()
        {
            // Hash equals the label code, e.g. 6 for bubble sizes.
            return this.value;
        }
    }
}
