namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System;

    /// <summary>
    /// Represents the XlRgbColor constants.
    /// </summary>
    public class XlRgbColor : IEquatable<XlRgbColor>
    {
        /// <summary>
        /// The rgbAliceBlue constant.
        /// </summary>
        public static readonly int rgbAliceBlue = 16775408;

        /// <summary>
        /// The rgbAntiqueWhite constant.
        /// </summary>
        public static readonly int rgbAntiqueWhite = 14150650;

        /// <summary>
        /// The rgbAqua constant.
        /// </summary>
        public static readonly int rgbAqua = 16776960;

        /// <summary>
        /// The rgbAquamarine  constant.
        /// </summary>
        public static readonly int rgbAquamarine = 13959039;

        /// <summary>
        /// The rgbAzure constant.
        /// </summary>
        public static readonly int rgbAzure = 16777200;

        /// <summary>
        /// The rgbBeige constant.
        /// </summary>
        public static readonly int rgbBeige = 14480885;

        /// <summary>
        /// The rgbBisque constant.
        /// </summary>
        public static readonly int rgbBisque = 12903679;

        /// <summary>
        /// The rgbBlack constant.
        /// </summary>
        public static readonly int rgbBlack = 0;

        /// <summary>
        /// The rgbBlanchedAlmond constant.
        /// </summary>
        public static readonly int rgbBlanchedAlmond = 13495295;

        /// <summary>
        /// The rgbBlue constant.
        /// </summary>
        public static readonly int rgbBlue = 16711680;

        /// <summary>
        /// The rgbBlueViolet constant.
        /// </summary>
        public static readonly int rgbBlueViolet = 14822282;

        /// <summary>
        /// The rgbBrown constant.
        /// </summary>
        public static readonly int rgbBrown = 2763429;

        /// <summary>
        /// The rgbBurlyWood constant.
        /// </summary>
        public static readonly int rgbBurlyWood = 8894686;

        /// <summary>
        /// The rgbCadetBlue constant.
        /// </summary>
        public static readonly int rgbCadetBlue = 10526303;

        /// <summary>
        /// The rgbChartreuse constant.
        /// </summary>
        public static readonly int rgbChartreuse = 65407;

        /// <summary>
        /// The rgbCoral constant.
        /// </summary>
        public static readonly int rgbCoral = 5275647;

        /// <summary>
        /// The rgbCornflowerBlue constant.
        /// </summary>
        public static readonly int rgbCornflowerBlue = 15570276;

        /// <summary>
        /// The rgbCornsilk constant.
        /// </summary>
        public static readonly int rgbCornsilk = 14481663;

        /// <summary>
        /// The rgbCrimson constant.
        /// </summary>
        public static readonly int rgbCrimson = 3937500;

        /// <summary>
        /// The rgbDarkBlue constant.
        /// </summary>
        public static readonly int rgbDarkBlue = 9109504;

        /// <summary>
        /// The rgbDarkCyan constant.
        /// </summary>
        public static readonly int rgbDarkCyan = 9145088;

        /// <summary>
        /// The rgbDarkGoldenrod constant.
        /// </summary>
        public static readonly int rgbDarkGoldenrod = 755384;

        /// <summary>
        /// The rgbDarkGreen constant.
        /// </summary>
        public static readonly int rgbDarkGreen = 25600;

        /// <summary>
        /// The rgbDarkGray constant.
        /// </summary>
        public static readonly int rgbDarkGray = 11119017;

        /// <summary>
        /// The rgbDarkGrey constant.
        /// </summary>
        public static readonly int rgbDarkGrey = 11119017;

        /// <summary>
        /// The rgbDarkKhaki constant.
        /// </summary>
        public static readonly int rgbDarkKhaki = 7059389;

        /// <summary>
        /// The rgbDarkMagenta constant.
        /// </summary>
        public static readonly int rgbDarkMagenta = 9109643;

        /// <summary>
        /// The rgbDarkOliveGreen constant.
        /// </summary>
        public static readonly int rgbDarkOliveGreen = 3107669;

        /// <summary>
        /// The rgbDarkOrange constant.
        /// </summary>
        public static readonly int rgbDarkOrange = 36095;

        /// <summary>
        /// The rgbDarkOrchid constant.
        /// </summary>
        public static readonly int rgbDarkOrchid = 13382297;

        /// <summary>
        /// The rgbDarkRed constant.
        /// </summary>
        public static readonly int rgbDarkRed = 139;

        /// <summary>
        /// The rgbDarkSalmon constant.
        /// </summary>
        public static readonly int rgbDarkSalmon = 8034025;

        /// <summary>
        /// The rgbDarkSeaGreen constant.
        /// </summary>
        public static readonly int rgbDarkSeaGreen = 9419919;

        /// <summary>
        /// The rgbDarkSlateBlue constant.
        /// </summary>
        public static readonly int rgbDarkSlateBlue = 9125192;

        /// <summary>
        /// The rgbDarkSlateGray constant.
        /// </summary>
        public static readonly int rgbDarkSlateGray = 5197615;

        /// <summary>
        /// The rgbDarkSlateGrey constant.
        /// </summary>
        public static readonly int rgbDarkSlateGrey = 5197615;

        /// <summary>
        /// The rgbDarkTurquoise constant.
        /// </summary>
        public static readonly int rgbDarkTurquoise = 13749760;

        /// <summary>
        /// The rgbDarkViolet constant.
        /// </summary>
        public static readonly int rgbDarkViolet = 13828244;

        /// <summary>
        /// The rgbDeepPink constant.
        /// </summary>
        public static readonly int rgbDeepPink = 9639167;

        /// <summary>
        /// The rgbDeepSkyBlue constant.
        /// </summary>
        public static readonly int rgbDeepSkyBlue = 16760576;

        /// <summary>
        /// The rgbDimGray constant.
        /// </summary>
        public static readonly int rgbDimGray = 6908265;

        /// <summary>
        /// The rgbDimGrey constant.
        /// </summary>
        public static readonly int rgbDimGrey = 6908265;

        /// <summary>
        /// The rgbDodgerBlue constant.
        /// </summary>
        public static readonly int rgbDodgerBlue = 16748574;

        /// <summary>
        /// The rgbFireBrick constant.
        /// </summary>
        public static readonly int rgbFireBrick = 2237106;

        /// <summary>
        /// The rgbFloralWhite constant.
        /// </summary>
        public static readonly int rgbFloralWhite = 15792895;

        /// <summary>
        /// The rgbForestGreen constant.
        /// </summary>
        public static readonly int rgbForestGreen = 2263842;

        /// <summary>
        /// The rgbFuchsia constant.
        /// </summary>
        public static readonly int rgbFuchsia = 16711935;

        /// <summary>
        /// The rgbGainsboro constant.
        /// </summary>
        public static readonly int rgbGainsboro = 14474460;

        /// <summary>
        /// The rgbGhostWhite constant.
        /// </summary>
        public static readonly int rgbGhostWhite = 16775416;

        /// <summary>
        /// The rgbGold constant.
        /// </summary>
        public static readonly int rgbGold = 55295;

        /// <summary>
        /// The rgbGoldenrod constant.
        /// </summary>
        public static readonly int rgbGoldenrod = 2139610;

        /// <summary>
        /// The rgbGray constant.
        /// </summary>
        public static readonly int rgbGray = 8421504;

        /// <summary>
        /// The rgbGreen constant.
        /// </summary>
        public static readonly int rgbGreen = 32768;

        /// <summary>
        /// The rgbGrey constant.
        /// </summary>
        public static readonly int rgbGrey = 8421504;

        /// <summary>
        /// The rgbGreenYellow constant.
        /// </summary>
        public static readonly int rgbGreenYellow = 3145645;

        /// <summary>
        /// The rgbHoneydew constant.
        /// </summary>
        public static readonly int rgbHoneydew = 15794160;

        /// <summary>
        /// The rgbHotPink constant.
        /// </summary>
        public static readonly int rgbHotPink = 11823615;

        /// <summary>
        /// The rgbIndianRed constant.
        /// </summary>
        public static readonly int rgbIndianRed = 6053069;

        /// <summary>
        /// The rgbIndigo constant.
        /// </summary>
        public static readonly int rgbIndigo = 8519755;

        /// <summary>
        /// The rgbIvory constant.
        /// </summary>
        public static readonly int rgbIvory = 15794175;

        /// <summary>
        /// The rgbKhaki constant.
        /// </summary>
        public static readonly int rgbKhaki = 9234160;

        /// <summary>
        /// The rgbLavender constant.
        /// </summary>
        public static readonly int rgbLavender = 16443110;

        /// <summary>
        /// The rgbLavenderBlush constant.
        /// </summary>
        public static readonly int rgbLavenderBlush = 16118015;

        /// <summary>
        /// The rgbLawnGreen constant.
        /// </summary>
        public static readonly int rgbLawnGreen = 64636;

        /// <summary>
        /// The rgbLemonChiffon constant.
        /// </summary>
        public static readonly int rgbLemonChiffon = 13499135;

        /// <summary>
        /// The rgbLightBlue constant.
        /// </summary>
        public static readonly int rgbLightBlue = 15128749;

        /// <summary>
        /// The rgbLightCoral constant.
        /// </summary>
        public static readonly int rgbLightCoral = 8421616;

        /// <summary>
        /// The rgbLightCyan constant.
        /// </summary>
        public static readonly int rgbLightCyan = 9145088;

        /// <summary>
        /// The rgbLightGoldenrodYellow constant.
        /// </summary>
        public static readonly int rgbLightGoldenrodYellow = 13826810;

        /// <summary>
        /// The rgbLightGray constant.
        /// </summary>
        public static readonly int rgbLightGray = 13882323;

        /// <summary>
        /// The rgbLightGreen constant.
        /// </summary>
        public static readonly int rgbLightGreen = 9498256;

        /// <summary>
        /// The rgbLightGrey constant.
        /// </summary>
        public static readonly int rgbLightGrey = 13882323;

        /// <summary>
        /// The rgbLightPink constant.
        /// </summary>
        public static readonly int rgbLightPink = 12695295;

        /// <summary>
        /// The rgbLightSalmon constant.
        /// </summary>
        public static readonly int rgbLightSalmon = 8036607;

        /// <summary>
        /// The rgbLightSeaGreen constant.
        /// </summary>
        public static readonly int rgbLightSeaGreen = 11186720;

        /// <summary>
        /// The rgbLightSkyBlue constant.
        /// </summary>
        public static readonly int rgbLightSkyBlue = 16436871;

        /// <summary>
        /// The rgbLightSlateGray constant.
        /// </summary>
        public static readonly int rgbLightSlateGray = 10061943;

        /// <summary>
        /// The rgbLightSlateGrey constant.
        /// </summary>
        public static readonly int rgbLightSlateGrey = 10061943;

        /// <summary>
        /// The rgbLightSteelBlue constant.
        /// </summary>
        public static readonly int rgbLightSteelBlue = 14599344;

        /// <summary>
        /// The rgbLightYellow constant.
        /// </summary>
        public static readonly int rgbLightYellow = 14745599;

        /// <summary>
        /// The rgbLime constant.
        /// </summary>
        public static readonly int rgbLime = 65280;

        /// <summary>
        /// The rgbLimeGreen constant.
        /// </summary>
        public static readonly int rgbLimeGreen = 3329330;

        /// <summary>
        /// The rgbLinen constant.
        /// </summary>
        public static readonly int rgbLinen = 15134970;

        /// <summary>
        /// The rgbMaroon constant.
        /// </summary>
        public static readonly int rgbMaroon = 128;

        /// <summary>
        /// The rgbMediumAquamarine constant.
        /// </summary>
        public static readonly int rgbMediumAquamarine = 11206502;

        /// <summary>
        /// The rgbMediumBlue constant.
        /// </summary>
        public static readonly int rgbMediumBlue = 13434880;

        /// <summary>
        /// The rgbMediumOrchid constant.
        /// </summary>
        public static readonly int rgbMediumOrchid = 13850042;

        /// <summary>
        /// The rgbMediumPurple constant.
        /// </summary>
        public static readonly int rgbMediumPurple = 14381203;

        /// <summary>
        /// The rgbMediumSeaGreen constant.
        /// </summary>
        public static readonly int rgbMediumSeaGreen = 7451452;

        /// <summary>
        /// The rgbMediumSlateBlue constant.
        /// </summary>
        public static readonly int rgbMediumSlateBlue = 15624315;

        /// <summary>
        /// The rgbMediumSpringGreen constant.
        /// </summary>
        public static readonly int rgbMediumSpringGreen = 10156544;

        /// <summary>
        /// The rgbMediumTurquoise constant.
        /// </summary>
        public static readonly int rgbMediumTurquoise = 13422920;

        /// <summary>
        /// The rgbMediumVioletRed constant.
        /// </summary>
        public static readonly int rgbMediumVioletRed = 8721863;

        /// <summary>
        /// The rgbMidnightBlue constant.
        /// </summary>
        public static readonly int rgbMidnightBlue = 7346457;

        /// <summary>
        /// The rgbMintCream constant.
        /// </summary>
        public static readonly int rgbMintCream = 16449525;

        /// <summary>
        /// The rgbMistyRose constant.
        /// </summary>
        public static readonly int rgbMistyRose = 14804223;

        /// <summary>
        /// The rgbMoccasin constant.
        /// </summary>
        public static readonly int rgbMoccasin = 11920639;

        /// <summary>
        /// The rgbNavajoWhite constant.
        /// </summary>
        public static readonly int rgbNavajoWhite = 11394815;

        /// <summary>
        /// The rgbNavy constant.
        /// </summary>
        public static readonly int rgbNavy = 8388608;

        /// <summary>
        /// The rgbNavyBlue constant.
        /// </summary>
        public static readonly int rgbNavyBlue = 8388608;

        /// <summary>
        /// The rgbOldLace constant.
        /// </summary>
        public static readonly int rgbOldLace = 15136253;

        /// <summary>
        /// The rgbOlive constant.
        /// </summary>
        public static readonly int rgbOlive = 32896;

        /// <summary>
        /// The rgbOliveDrab constant.
        /// </summary>
        public static readonly int rgbOliveDrab = 2330219;

        /// <summary>
        /// The rgbOrange constant.
        /// </summary>
        public static readonly int rgbOrange = 42495;

        /// <summary>
        /// The rgbOrangeRed constant.
        /// </summary>
        public static readonly int rgbOrangeRed = 17919;

        /// <summary>
        /// The rgbOrchid constant.
        /// </summary>
        public static readonly int rgbOrchid = 14053594;

        /// <summary>
        /// The rgbPaleGoldenrod constant.
        /// </summary>
        public static readonly int rgbPaleGoldenrod = 7071982;

        /// <summary>
        /// The rgbPaleGreen constant.
        /// </summary>
        public static readonly int rgbPaleGreen = 10025880;

        /// <summary>
        /// The rgbPaleTurquoise constant.
        /// </summary>
        public static readonly int rgbPaleTurquoise = 15658671;

        /// <summary>
        /// The rgbPaleVioletRed constant.
        /// </summary>
        public static readonly int rgbPaleVioletRed = 9662683;

        /// <summary>
        /// The rgbPapayaWhip constant.
        /// </summary>
        public static readonly int rgbPapayaWhip = 14020607;

        /// <summary>
        /// The rgbPeachPuff constant.
        /// </summary>
        public static readonly int rgbPeachPuff = 12180223;

        /// <summary>
        /// The rgbPeru constant.
        /// </summary>
        public static readonly int rgbPeru = 4163021;

        /// <summary>
        /// The rgbPink constant.
        /// </summary>
        public static readonly int rgbPink = 13353215;

        /// <summary>
        /// The rgbPlum constant.
        /// </summary>
        public static readonly int rgbPlum = 14524637;

        /// <summary>
        /// The rgbPowderBlue constant.
        /// </summary>
        public static readonly int rgbPowderBlue = 15130800;

        /// <summary>
        /// The rgbPurple constant.
        /// </summary>
        public static readonly int rgbPurple = 8388736;

        /// <summary>
        /// The rgbRed constant.
        /// </summary>
        public static readonly int rgbRed = 255;

        /// <summary>
        /// The rgbRosyBrown constant.
        /// </summary>
        public static readonly int rgbRosyBrown = 9408444;

        /// <summary>
        /// The rgbRoyalBlue constant.
        /// </summary>
        public static readonly int rgbRoyalBlue = 14772545;

        /// <summary>
        /// The rgbSalmon constant.
        /// </summary>
        public static readonly int rgbSalmon = 7504122;

        /// <summary>
        /// The rgbSandyBrown constant.
        /// </summary>
        public static readonly int rgbSandyBrown = 6333684;

        /// <summary>
        /// The rgbSeaGreen constant.
        /// </summary>
        public static readonly int rgbSeaGreen = 5737262;

        /// <summary>
        /// The rgbSeashell constant.
        /// </summary>
        public static readonly int rgbSeashell = 15660543;

        /// <summary>
        /// The rgbSienna constant.
        /// </summary>
        public static readonly int rgbSienna = 2970272;

        /// <summary>
        /// The rgbSilver constant.
        /// </summary>
        public static readonly int rgbSilver = 12632256;

        /// <summary>
        /// The rgbSkyBlue constant.
        /// </summary>
        public static readonly int rgbSkyBlue = 15453831;

        /// <summary>
        /// The rgbSlateBlue constant.
        /// </summary>
        public static readonly int rgbSlateBlue = 13458026;

        /// <summary>
        /// The rgbSlateGray constant.
        /// </summary>
        public static readonly int rgbSlateGray = 9470064;

        /// <summary>
        /// The rgbSlateGrey constant.
        /// </summary>
        public static readonly int rgbSlateGrey = 9470064;

        /// <summary>
        /// The rgbSnow constant.
        /// </summary>
        public static readonly int rgbSnow = 16448255;

        /// <summary>
        /// The rgbSpringGreen constant.
        /// </summary>
        public static readonly int rgbSpringGreen = 8388352;

        /// <summary>
        /// The rgbSteelBlue constant.
        /// </summary>
        public static readonly int rgbSteelBlue = 11829830;

        /// <summary>
        /// The rgbTan constant.
        /// </summary>
        public static readonly int rgbTan = 9221330;

        /// <summary>
        /// The rgbTeal constant.
        /// </summary>
        public static readonly int rgbTeal = 8421376;

        /// <summary>
        /// The rgbThistle constant.
        /// </summary>
        public static readonly int rgbThistle = 14204888;

        /// <summary>
        /// The rgbTomato constant.
        /// </summary>
        public static readonly int rgbTomato = 4678655;

        /// <summary>
        /// The rgbTurquoise constant.
        /// </summary>
        public static readonly int rgbTurquoise = 13688896;

        /// <summary>
        /// The rgbYellow constant.
        /// </summary>
        public static readonly int rgbYellow = 65535;

        /// <summary>
        /// The rgbYellowGreen constant.
        /// </summary>
        public static readonly int rgbYellowGreen = 3329434;

        /// <summary>
        /// The rgbViolet constant.
        /// </summary>
        public static readonly int rgbViolet = 15631086;

        /// <summary>
        /// The rgbWheat constant.
        /// </summary>
        public static readonly int rgbWheat = 11788021;

        /// <summary>
        /// The rgbWhite constant.
        /// </summary>
        public static readonly int rgbWhite = 16777215;

        /// <summary>
        /// The rgbWhiteSmoke constant.
        /// </summary>
        public static readonly int rgbWhiteSmoke = 16119285;

        /// <summary>
        /// The actual value.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Throws NullReferenceException when the colour wrapper is null.
        /// </summary>
        public static implicit operator int(XlRgbColor v) => v.value;

        /// <summary>
        /// Any int is accepted, not only the named colours. The number packs red in the low byte,
        /// then green, then blue, so red + green × 256 + blue × 65536. For example rgbRed is 255,
        /// rgbLime is 255 × 256 = 65280, and rgbBlue is 255 × 65536 = 16711680.
        /// </summary>
        public static implicit operator XlRgbColor(int v) => new XlRgbColor(v);

        /// <summary>
        /// Compares only the packed number. Names that share a number, such as rgbGray and rgbGrey,
        /// or rgbNavy and rgbNavyBlue, therefore produce equal wrappers. A colour read back can't
        /// tell which of those names was used.
        /// </summary>
        public static bool operator ==(XlRgbColor x, XlRgbColor y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && x.Equals(y));

        /// <summary>
        /// The exact negation of ==.
        /// </summary>
        public static bool operator !=(XlRgbColor x, XlRgbColor y) => !(x == y);

        /// <summary>
        /// Null gives false. Otherwise two colours are equal exactly when their packed integers
        /// match.
        /// </summary>
        public virtual bool Equals(XlRgbColor other) =>
            (other is object) && value.Equals(other.value);

        /// <summary>
        /// Only XlRgbColor instances can be equal. A boxed int with the same packed colour is not.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is object) && (obj is XlRgbColor z) && Equals(z);

        /// <summary>
        /// Uses the packed colour as the hash. rgbBlack hashes to 0 and rgbWhite to 16777215.
        /// </summary>
        public override int GetHashCode() => value;

        /// <summary>
        /// Private, so colours are only created through the implicit int conversion, with no range
        /// check.
        /// </summary>
        private XlRgbColor(int v) => value = v;
    }
}
