/*
 * Wraps a page-border-art code in an immutable class. Ints become instances through one implicit
 * operator and instances become ints through another, so callers can pass either form. Equality,
 * inequality and the hash all rest on the single private int, so two instances built from the same
 * code are interchangeable as keys. The 164 named codes below are plain ints numbered 1 through
 * 164, with no gaps and no zero.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class WdPageBorderArt : IEquatable<WdPageBorderArt>
    {
        /// <summary>
        /// Only the private constructor writes it. Only the conversion to int, the typed Equals and
        /// GetHashCode read it.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Private, so an instance exists only through the int conversion, and none can be built
        /// without a code. No check ties the code to the 1 to 164 range, so 0 or 500 are stored as
        /// given.
        /// </summary>
        private WdPageBorderArt(int v)
        {
            value = v;
        }

        /// <summary>
        /// Returns the stored code, so an instance made from wdArtStars returns 19. A null
        /// reference here throws NullReferenceException, since the field is read directly.
        /// </summary>
        public static implicit operator int(WdPageBorderArt v)
        {
            return v.value;
        }

        /// <summary>
        /// Allocates on every call, so converting wdArtSun twice yields two distinct objects that
        /// are still equal under == and Equals.
        /// </summary>
        public static implicit operator WdPageBorderArt(int v)
        {
            return new WdPageBorderArt(v);
        }

        /// <summary>
        /// A shared reference, including both sides null, gives true, and a null left side gives
        /// false. Only then is Equals called, and it handles a null right side. Example: an
        /// instance from 20 against another from 20 reaches Equals and yields true, while against
        /// null it yields false.
        /// </summary>
        public static bool operator ==(WdPageBorderArt x, WdPageBorderArt y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(x, null))
                return false;
            return x.Equals(y);
        }

        /// <summary>
        /// Inverts ==, so it inherits every null and value rule above.
        /// </summary>
        public static bool operator !=(WdPageBorderArt x, WdPageBorderArt y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Compares the two ints after the null check. The check must come first, because
        /// other.value on a null would throw.
        /// </summary>
        public virtual bool Equals(WdPageBorderArt other)
        {
            return !ReferenceEquals(other, null) && value.Equals(other.value);
        }

        /// <summary>
        /// Objects of other types, boxed ints included, turn into null under as and compare
        /// unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as WdPageBorderArt);
        }

        /// <summary>
        /// The code is its own hash, so the 164 named codes hash to 164 distinct ints, and equal
        /// instances always share a hash.
        /// </summary>
        public override int GetHashCode()
        {
            return value;
        }

        /// <summary>
        /// Numbering starts at 1, so an instance made from the default int 0 equals none of these
        /// names. Each line below adds one to the value on the line above.
        /// </summary>
        public static readonly int wdArtApples = 1;
        public static readonly int wdArtMapleMuffins = 2;
        public static readonly int wdArtCakeSlice = 3;
        public static readonly int wdArtCandyCorn = 4;
        public static readonly int wdArtIceCreamCones = 5;
        public static readonly int wdArtChampagneBottle = 6;
        public static readonly int wdArtPartyGlass = 7;
        public static readonly int wdArtChristmasTree = 8;
        public static readonly int wdArtTrees = 9;
        public static readonly int wdArtPalmsColor = 10;
        public static readonly int wdArtBalloons3Colors = 11;
        public static readonly int wdArtBalloonsHotAir = 12;
        public static readonly int wdArtPartyFavor = 13;
        public static readonly int wdArtConfettiStreamers = 14;
        public static readonly int wdArtHearts = 15;
        public static readonly int wdArtHeartBalloon = 16;
        public static readonly int wdArtStars3D = 17;
        public static readonly int wdArtStarsShadowed = 18;
        public static readonly int wdArtStars = 19;
        /// <summary>
        /// wdArtSun is 20. No value repeats, so a code read back as 20 maps to this name and no
        /// other.
        /// </summary>
        public static readonly int wdArtSun = 20;
        /// <summary>
        /// wdArtEarth2 comes before wdArtEarth1, taking 21 against 22. wdArtFlowersModern2 and
        /// wdArtFlowersModern1 likewise take 44 and 45.
        /// </summary>
        public static readonly int wdArtEarth2 = 21;
        public static readonly int wdArtEarth1 = 22;
        public static readonly int wdArtPeopleHats = 23;
        public static readonly int wdArtSombrero = 24;
        public static readonly int wdArtPencils = 25;
        public static readonly int wdArtPackages = 26;
        public static readonly int wdArtClocks = 27;
        public static readonly int wdArtFirecrackers = 28;
        public static readonly int wdArtRings = 29;
        public static readonly int wdArtMapPins = 30;
        public static readonly int wdArtConfetti = 31;
        public static readonly int wdArtCreaturesButterfly = 32;
        public static readonly int wdArtCreaturesLadyBug = 33;
        public static readonly int wdArtCreaturesFish = 34;
        public static readonly int wdArtBirdsFlight = 35;
        public static readonly int wdArtScaredCat = 36;
        public static readonly int wdArtBats = 37;
        public static readonly int wdArtFlowersRoses = 38;
        public static readonly int wdArtFlowersRedRose = 39;
        public static readonly int wdArtPoinsettias = 40;
        public static readonly int wdArtHolly = 41;
        public static readonly int wdArtFlowersTiny = 42;
        public static readonly int wdArtFlowersPansy = 43;
        public static readonly int wdArtFlowersModern2 = 44;
        public static readonly int wdArtFlowersModern1 = 45;
        public static readonly int wdArtWhiteFlowers = 46;
        public static readonly int wdArtVine = 47;
        public static readonly int wdArtFlowersDaisies = 48;
        public static readonly int wdArtFlowersBlockPrint = 49;
        /// <summary>
        /// An entry's code is its position in the list, so wdArtDecoArchColor, the fiftieth name,
        /// has code 50.
        /// </summary>
        public static readonly int wdArtDecoArchColor = 50;
        public static readonly int wdArtFans = 51;
        public static readonly int wdArtFilm = 52;
        public static readonly int wdArtLightning1 = 53;
        public static readonly int wdArtCompass = 54;
        public static readonly int wdArtDoubleD = 55;
        public static readonly int wdArtClassicalWave = 56;
        public static readonly int wdArtShadowedSquares = 57;
        public static readonly int wdArtTwistedLines1 = 58;
        public static readonly int wdArtWaveline = 59;
        public static readonly int wdArtQuadrants = 60;
        public static readonly int wdArtCheckedBarColor = 61;
        public static readonly int wdArtSwirligig = 62;
        public static readonly int wdArtPushPinNote1 = 63;
        public static readonly int wdArtPushPinNote2 = 64;
        public static readonly int wdArtPumpkin1 = 65;
        public static readonly int wdArtEggsBlack = 66;
        public static readonly int wdArtCup = 67;
        public static readonly int wdArtHeartGray = 68;
        public static readonly int wdArtGingerbreadMan = 69;
        public static readonly int wdArtBabyPacifier = 70;
        public static readonly int wdArtBabyRattle = 71;
        public static readonly int wdArtCabins = 72;
        public static readonly int wdArtHouseFunky = 73;
        public static readonly int wdArtStarsBlack = 74;
        public static readonly int wdArtSnowflakes = 75;
        public static readonly int wdArtSnowflakeFancy = 76;
        public static readonly int wdArtSkyrocket = 77;
        public static readonly int wdArtSeattle = 78;
        public static readonly int wdArtMusicNotes = 79;
        public static readonly int wdArtPalmsBlack = 80;
        public static readonly int wdArtMapleLeaf = 81;
        public static readonly int wdArtPaperClips = 82;
        public static readonly int wdArtShorebirdTracks = 83;
        public static readonly int wdArtPeople = 84;
        public static readonly int wdArtPeopleWaving = 85;
        /// <summary>
        /// The digit in a name does not order its code: wdArtEclipsingSquares2 is 86, while
        /// wdArtEclipsingSquares1, further down, is 101.
        /// </summary>
        public static readonly int wdArtEclipsingSquares2 = 86;
        public static readonly int wdArtHypnotic = 87;
        public static readonly int wdArtDiamondsGray = 88;
        public static readonly int wdArtDecoArch = 89;
        public static readonly int wdArtDecoBlocks = 90;
        public static readonly int wdArtCirclesLines = 91;
        public static readonly int wdArtPapyrus = 92;
        public static readonly int wdArtWoodwork = 93;
        public static readonly int wdArtWeavingBraid = 94;
        public static readonly int wdArtWeavingRibbon = 95;
        public static readonly int wdArtWeavingAngles = 96;
        public static readonly int wdArtArchedScallops = 97;
        public static readonly int wdArtSafari = 98;
        public static readonly int wdArtCelticKnotwork = 99;
        public static readonly int wdArtCrazyMaze = 100;
        public static readonly int wdArtEclipsingSquares1 = 101;
        public static readonly int wdArtBirds = 102;
        public static readonly int wdArtFlowersTeacup = 103;
        public static readonly int wdArtNorthwest = 104;
        public static readonly int wdArtSouthwest = 105;
        /// <summary>
        /// The wdArtTribal names are not numbered by their digit. Tribal 6, 4, 3, 2 and 5 take 106
        /// to 110, and wdArtTribal1 comes later at 130, so a code cannot be derived from the
        /// suffix.
        /// </summary>
        public static readonly int wdArtTribal6 = 106;
        public static readonly int wdArtTribal4 = 107;
        public static readonly int wdArtTribal3 = 108;
        public static readonly int wdArtTribal2 = 109;
        public static readonly int wdArtTribal5 = 110;
        public static readonly int wdArtXIllusions = 111;
        public static readonly int wdArtZanyTriangles = 112;
        public static readonly int wdArtPyramids = 113;
        public static readonly int wdArtPyramidsAbove = 114;
        public static readonly int wdArtConfettiGrays = 115;
        public static readonly int wdArtConfettiOutline = 116;
        public static readonly int wdArtConfettiWhite = 117;
        public static readonly int wdArtMosaic = 118;
        public static readonly int wdArtLightning2 = 119;
        public static readonly int wdArtHeebieJeebies = 120;
        public static readonly int wdArtLightBulb = 121;
        public static readonly int wdArtGradient = 122;
        public static readonly int wdArtTriangleParty = 123;
        public static readonly int wdArtTwistedLines2 = 124;
        public static readonly int wdArtMoons = 125;
        public static readonly int wdArtOvals = 126;
        public static readonly int wdArtDoubleDiamonds = 127;
        public static readonly int wdArtChainLink = 128;
        public static readonly int wdArtTriangles = 129;
        public static readonly int wdArtTribal1 = 130;
        public static readonly int wdArtMarqueeToothed = 131;
        public static readonly int wdArtSharksTeeth = 132;
        public static readonly int wdArtSawtooth = 133;
        public static readonly int wdArtSawtoothGray = 134;
        public static readonly int wdArtPostageStamp = 135;
        public static readonly int wdArtWeavingStrips = 136;
        public static readonly int wdArtZigZag = 137;
        public static readonly int wdArtCrossStitch = 138;
        public static readonly int wdArtGems = 139;
        public static readonly int wdArtCirclesRectangles = 140;
        public static readonly int wdArtCornerTriangles = 141;
        public static readonly int wdArtCreaturesInsects = 142;
        public static readonly int wdArtZigZagStitch = 143;
        public static readonly int wdArtCheckered = 144;
        public static readonly int wdArtCheckedBarBlack = 145;
        public static readonly int wdArtMarquee = 146;
        public static readonly int wdArtBasicWhiteDots = 147;
        public static readonly int wdArtBasicWideMidline = 148;
        public static readonly int wdArtBasicWideOutline = 149;
        public static readonly int wdArtBasicWideInline = 150;
        public static readonly int wdArtBasicThinLines = 151;
        public static readonly int wdArtBasicWhiteDashes = 152;
        public static readonly int wdArtBasicWhiteSquares = 153;
        public static readonly int wdArtBasicBlackSquares = 154;
        public static readonly int wdArtBasicBlackDashes = 155;
        public static readonly int wdArtBasicBlackDots = 156;
        public static readonly int wdArtStarsTop = 157;
        public static readonly int wdArtCertificateBanner = 158;
        public static readonly int wdArtHandmade1 = 159;
        public static readonly int wdArtHandmade2 = 160;
        public static readonly int wdArtTornPaper = 161;
        public static readonly int wdArtTornPaperBlack = 162;
        public static readonly int wdArtCouponCutoutDashes = 163;
        /// <summary>
        /// The last code is 164. An instance can hold any int above it or below 1, but such a value
        /// matches no name here.
        /// </summary>
        public static readonly int wdArtCouponCutoutDots = 164;
    }
}
