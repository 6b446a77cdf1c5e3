/*
 * Defines eighteen enumeration-like classes. Each one wraps a single private readonly int and
 * publishes its named values as static readonly int fields. An instance can only be made through
 * the implicit int-to-wrapper conversion, which calls the private constructor. The reverse
 * implicit conversion hands the stored int back, so a wrapper and an int can be swapped at
 * assignment. Equality follows the same chain in every class: == first checks reference identity
 * and null, then calls the typed Equals, which compares the stored ints. Equals(object) accepts
 * only the same wrapper class, and GetHashCode returns the int itself, so equal wrappers hash
 * alike.
 */
#pragma warning disable CS0108 // Suppress missing new keyword warning
#pragma warning disable CS1591 // Suppress XML docs not declared warnings

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    /// <summary>
    /// Wraps an animation-direction code. The named values run without gaps from 0 to 44, but the
    /// wrapper accepts any int, in range or not.
    /// </summary>
    public class MsoAnimDirection :
        System.IEquatable<TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimDirection>
    {
        /// <summary>
        /// The only state of an instance. It is set once in the constructor, and ==, both Equals
        /// overloads and GetHashCode read nothing else.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Private, so the implicit conversion from int is the only way in. No range check is made,
        /// so 45 or -1 produce a wrapper that no constant below names.
        /// </summary>
        private MsoAnimDirection(int v)
        {
            this.value = v;
        }


        /// <summary>
        /// Dereferences v, so converting a null MsoAnimDirection reference to int throws
        /// NullReferenceException instead of yielding 0.
        /// </summary>
        public static implicit operator int(MsoAnimDirection v)
        {
            return v.value;
        }

        /// <summary>
        /// Allocates a new object on every conversion. Converting 2 twice gives two distinct
        /// instances that are equal under == and Equals but not under ReferenceEquals.
        /// </summary>
        public static implicit operator MsoAnimDirection(int v)
        {
            return new MsoAnimDirection(v);
        }

        /// <summary>
        /// Trace: x = 2 and y = 2 as separate objects give x != (object)y true, x not null, so the
        /// result is x.Equals(y), which is true. With x and y the same object, or both null, the
        /// reference test fails and the method returns true.
        /// </summary>
        public static bool operator ==(MsoAnimDirection x, MsoAnimDirection y)
        {
            // Casting y to object makes this a plain reference comparison rather than a call back
            // into the user-defined operators, which would recurse.
            if (x != (object)y)
            {
                // The is-null pattern bypasses the overloaded operators. A null x with a non-null
                // y yields false; a non-null x with a null y falls through to Equals, which also
                // yields false.
                if (x is null)
                    return false;
                else
                    return x.Equals(y);
            }

            return true;
        }

        /// <summary>
        /// Defined as the exact negation of ==, so the two operators cannot disagree. The typed
        /// Equals relies on this when it tests other != null.
        /// </summary>
        public static bool operator !=(MsoAnimDirection x, MsoAnimDirection y)
        {
            return !(x == y);
        }


        /// <summary>
        /// other != null goes through the overloaded != and ==. For a non-null other that test
        /// reduces to a reference check against null and returns true, so the ints are compared.
        /// For a null other it returns false without touching other.value.
        /// </summary>
        public virtual bool Equals(
            TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimDirection other)
        {
            if (other != null)
                return this.value.Equals(other.value);
            else
                return false;
        }

        /// <summary>
        /// Only another MsoAnimDirection passes the pattern test. A boxed int 2 returns false,
        /// because pattern matching does not apply the user-defined conversion, and so does a
        /// wrapper of a different class holding the same int.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                if (obj is TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimDirection v)
                    return this.Equals(v);
            }

            return false;
        }

        /// <summary>
        /// Returns the wrapped int unchanged, so a wrapper of 3 hashes to 3. This keeps the hash
        /// consistent with Equals, which also compares only that int.
        /// </summary>
        public override int GetHashCode()
        {
            return this.value;
        }


        /// <summary>
        /// These are static readonly ints, not const, so they cannot be used as case labels in a
        /// switch. Assigning one to a MsoAnimDirection variable goes through the implicit
        /// conversion and creates a new wrapper.
        /// </summary>
        public static readonly int msoAnimDirectionNone = 0;

        public static readonly int msoAnimDirectionUp = 1;

        public static readonly int msoAnimDirectionRight = 2;

        public static readonly int msoAnimDirectionDown = 3;

        public static readonly int msoAnimDirectionLeft = 4;

        /// <summary>
        /// Sits in the same contiguous run as its neighbours, between 4 and 6. Nothing in this
        /// class applies it to other values.
        /// </summary>
        public static readonly int msoAnimDirectionOrdinalMask = 5;

        public static readonly int msoAnimDirectionUpLeft = 6;

        public static readonly int msoAnimDirectionUpRight = 7;

        public static readonly int msoAnimDirectionDownRight = 8;

        public static readonly int msoAnimDirectionDownLeft = 9;

        public static readonly int msoAnimDirectionTop = 10;

        public static readonly int msoAnimDirectionBottom = 11;

        public static readonly int msoAnimDirectionTopLeft = 12;

        public static readonly int msoAnimDirectionTopRight = 13;

        public static readonly int msoAnimDirectionBottomRight = 14;

        public static readonly int msoAnimDirectionBottomLeft = 15;

        public static readonly int msoAnimDirectionHorizontal = 16;

        public static readonly int msoAnimDirectionVertical = 17;

        public static readonly int msoAnimDirectionAcross = 18;

        public static readonly int msoAnimDirectionIn = 19;

        /// <summary>
        /// Together with the In value just above, this is one of several pairs that take adjacent
        /// numbers, here 19 and 20.
        /// </summary>
        public static readonly int msoAnimDirectionOut = 20;

        public static readonly int msoAnimDirectionClockwise = 21;

        public static readonly int msoAnimDirectionCounterclockwise = 22;

        public static readonly int msoAnimDirectionHorizontalIn = 23;

        public static readonly int msoAnimDirectionHorizontalOut = 24;

        public static readonly int msoAnimDirectionVerticalIn = 25;

        public static readonly int msoAnimDirectionVerticalOut = 26;

        public static readonly int msoAnimDirectionSlightly = 27;

        public static readonly int msoAnimDirectionCenter = 28;

        public static readonly int msoAnimDirectionInSlightly = 29;

        public static readonly int msoAnimDirectionInCenter = 30;

        public static readonly int msoAnimDirectionInBottom = 31;

        public static readonly int msoAnimDirectionOutSlightly = 32;

        public static readonly int msoAnimDirectionOutCenter = 33;

        public static readonly int msoAnimDirectionOutBottom = 34;

        public static readonly int msoAnimDirectionFontBold = 35;

        public static readonly int msoAnimDirectionFontItalic = 36;

        public static readonly int msoAnimDirectionFontUnderline = 37;

        public static readonly int msoAnimDirectionFontStrikethrough = 38;

        public static readonly int msoAnimDirectionFontShadow = 39;

        public static readonly int msoAnimDirectionFontAllCaps = 40;

        public static readonly int msoAnimDirectionInstant = 41;

        public static readonly int msoAnimDirectionGradual = 42;

        public static readonly int msoAnimDirectionCycleClockwise = 43;

        /// <summary>
        /// The highest named direction, 44. Any larger int still converts but has no name here.
        /// </summary>
        public static readonly int msoAnimDirectionCycleCounterclockwise = 44;
    }

    /// <summary>
    /// Wraps an animation-type code. Same conversions and equality chain as MsoAnimDirection; the
    /// named values are -2 and 0 through 8, which leaves -1 unnamed.
    /// </summary>
    public class MsoAnimType :
        System.IEquatable<TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimType>
    {
        private readonly int value;

        private MsoAnimType(int v)
        {
            this.value = v;
        }


        /// <summary>
        /// As in every class here, a null wrapper reference throws here on dereference rather than
        /// converting.
        /// </summary>
        public static implicit operator int(MsoAnimType v)
        {
            return v.value;
        }

        public static implicit operator MsoAnimType(int v)
        {
            return new MsoAnimType(v);
        }

        /// <summary>
        /// Reference-then-value comparison. For example, two separately converted wrappers of 5 are
        /// equal, while a wrapper of 5 and a null reference are not.
        /// </summary>
        public static bool operator ==(MsoAnimType x, MsoAnimType y)
        {
            if (x != (object)y)
            {
                if (x is null)
                    return false;
                else
                    return x.Equals(y);
            }

            return true;
        }

        public static bool operator !=(MsoAnimType x, MsoAnimType y)
        {
            return !(x == y);
        }


        public virtual bool Equals(
            TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimType other)
        {
            if (other != null)
                return this.value.Equals(other.value);
            else
                return false;
        }

        /// <summary>
        /// A boxed MsoAnimDirection holding 3 does not equal a MsoAnimType holding 3, because the
        /// type pattern rejects it before any value comparison.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                if (obj is TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimType v)
                    return this.Equals(v);
            }

            return false;
        }

        public override int GetHashCode()
        {
            return this.value;
        }


        /// <summary>
        /// The only negative value in this class. Since GetHashCode returns the int, a wrapper of
        /// it hashes to -2.
        /// </summary>
        public static readonly int msoAnimTypeMixed = -2;

        public static readonly int msoAnimTypeNone = 0;

        public static readonly int msoAnimTypeMotion = 1;

        public static readonly int msoAnimTypeColor = 2;

        public static readonly int msoAnimTypeScale = 3;

        public static readonly int msoAnimTypeRotation = 4;

        public static readonly int msoAnimTypeProperty = 5;

        public static readonly int msoAnimTypeCommand = 6;

        public static readonly int msoAnimTypeFilter = 7;

        /// <summary>
        /// The highest named type, 8. The run 0 to 8 has no gaps.
        /// </summary>
        public static readonly int msoAnimTypeSet = 8;
    }

    /// <summary>
    /// Wraps an additive-mode code with two named values, 1 and 2. A wrapper converted from 0 is
    /// accepted but equals neither constant.
    /// </summary>
    public class MsoAnimAdditive :
        System.IEquatable<TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimAdditive>
    {
        private readonly int value;

        private MsoAnimAdditive(int v)
        {
            this.value = v;
        }


        public static implicit operator int(MsoAnimAdditive v)
        {
            return v.value;
        }

        /// <summary>
        /// Any int converts. Code that branches on the two named values needs its own handling for
        /// anything else.
        /// </summary>
        public static implicit operator MsoAnimAdditive(int v)
        {
            return new MsoAnimAdditive(v);
        }

        public static bool operator ==(MsoAnimAdditive x, MsoAnimAdditive y)
        {
            if (x != (object)y)
            {
                if (x is null)
                    return false;
                else
                    return x.Equals(y);
            }

            return true;
        }

        public static bool operator !=(MsoAnimAdditive x, MsoAnimAdditive y)
        {
            return !(x == y);
        }


        public virtual bool Equals(
            TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimAdditive other)
        {
            if (other != null)
                return this.value.Equals(other.value);
            else
                return false;
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                if (obj is TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimAdditive v)
                    return this.Equals(v);
            }

            return false;
        }

        public override int GetHashCode()
        {
            return this.value;
        }


        /// <summary>
        /// Lowest named value. No constant here is named for 0.
        /// </summary>
        public static readonly int msoAnimAdditiveAddBase = 1;

        public static readonly int msoAnimAdditiveAddSum = 2;
    }

    /// <summary>
    /// Wraps an accumulate-mode code with the same two numbers as MsoAnimAdditive. Equality does
    /// not cross the two classes: Equals(object) between an additive 1 and an accumulate 1 is
    /// false, while their int conversions compare as 1 == 1.
    /// </summary>
    public class MsoAnimAccumulate :
        System.IEquatable<TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimAccumulate>
    {
        private readonly int value;

        private MsoAnimAccumulate(int v)
        {
            this.value = v;
        }


        public static implicit operator int(MsoAnimAccumulate v)
        {
            return v.value;
        }

        public static implicit operator MsoAnimAccumulate(int v)
        {
            return new MsoAnimAccumulate(v);
        }

        /// <summary>
        /// The object cast on the first line is what keeps this from calling itself through !=.
        /// </summary>
        public static bool operator ==(MsoAnimAccumulate x, MsoAnimAccumulate y)
        {
            if (x != (object)y)
            {
                if (x is null)
                    return false;
                else
                    return x.Equals(y);
            }

            return true;
        }

        public static bool operator !=(MsoAnimAccumulate x, MsoAnimAccumulate y)
        {
            return !(x == y);
        }


        public virtual bool Equals(
            TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimAccumulate other)
        {
            if (other != null)
                return this.value.Equals(other.value);
            else
                return false;
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                if (obj is TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimAccumulate v)
                    return this.Equals(v);
            }

            return false;
        }

        public override int GetHashCode()
        {
            return this.value;
        }


        /// <summary>
        /// Shares the number 1 with msoAnimAdditiveAddBase. Only the wrapper class tells them apart
        /// once converted.
        /// </summary>
        public static readonly int msoAnimAccumulateNone = 1;

        public static readonly int msoAnimAccumulateAlways = 2;
    }

    /// <summary>
    /// Wraps an animated-property code. The named values fall into three separate bands: 0 to 8,
    /// 100 to 117, and 1000 to 1015.
    /// </summary>
    public class MsoAnimProperty :
        System.IEquatable<TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimProperty>
    {
        private readonly int value;

        private MsoAnimProperty(int v)
        {
            this.value = v;
        }


        public static implicit operator int(MsoAnimProperty v)
        {
            return v.value;
        }

        /// <summary>
        /// Numbers that fall in the gaps between bands, such as 50 or 500, convert without error
        /// and match no constant.
        /// </summary>
        public static implicit operator MsoAnimProperty(int v)
        {
            return new MsoAnimProperty(v);
        }

        public static bool operator ==(MsoAnimProperty x, MsoAnimProperty y)
        {
            if (x != (object)y)
            {
                if (x is null)
                    return false;
                else
                    return x.Equals(y);
            }

            return true;
        }

        public static bool operator !=(MsoAnimProperty x, MsoAnimProperty y)
        {
            return !(x == y);
        }


        public virtual bool Equals(
            TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimProperty other)
        {
            if (other != null)
                return this.value.Equals(other.value);
            else
                return false;
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                if (obj is TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimProperty v)
                    return this.Equals(v);
            }

            return false;
        }

        /// <summary>
        /// Hashes by the raw int, so values from different bands, such as 8 and 100, never collide.
        /// </summary>
        public override int GetHashCode()
        {
            return this.value;
        }


        /// <summary>
        /// The first band, 0 to 8, holds the names without a Text or Shape prefix.
        /// </summary>
        public static readonly int msoAnimNone = 0;

        public static readonly int msoAnimX = 1;

        public static readonly int msoAnimY = 2;

        public static readonly int msoAnimWidth = 3;

        public static readonly int msoAnimHeight = 4;

        public static readonly int msoAnimOpacity = 5;

        public static readonly int msoAnimRotation = 6;

        public static readonly int msoAnimColor = 7;

        public static readonly int msoAnimVisibility = 8;

        /// <summary>
        /// The second band starts at 100 and holds every msoAnimText name, up to 117.
        /// </summary>
        public static readonly int msoAnimTextFontBold = 100;

        public static readonly int msoAnimTextFontColor = 101;

        public static readonly int msoAnimTextFontEmboss = 102;

        public static readonly int msoAnimTextFontItalic = 103;

        public static readonly int msoAnimTextFontName = 104;

        public static readonly int msoAnimTextFontShadow = 105;

        public static readonly int msoAnimTextFontSize = 106;

        public static readonly int msoAnimTextFontSubscript = 107;

        public static readonly int msoAnimTextFontSuperscript = 108;

        public static readonly int msoAnimTextFontUnderline = 109;

        public static readonly int msoAnimTextFontStrikeThrough = 110;

        /// <summary>
        /// The bullet-related names continue this band from 111 to 117, directly after the font
        /// names that end at 110.
        /// </summary>
        public static readonly int msoAnimTextBulletCharacter = 111;

        public static readonly int msoAnimTextBulletFontName = 112;

        public static readonly int msoAnimTextBulletNumber = 113;

        public static readonly int msoAnimTextBulletColor = 114;

        public static readonly int msoAnimTextBulletRelativeSize = 115;

        public static readonly int msoAnimTextBulletStyle = 116;

        public static readonly int msoAnimTextBulletType = 117;

        /// <summary>
        /// The third band starts at 1000 and holds every msoAnimShape name, up to 1015.
        /// </summary>
        public static readonly int msoAnimShapePictureContrast = 1000;

        public static readonly int msoAnimShapePictureBrightness = 1001;

        public static readonly int msoAnimShapePictureGamma = 1002;

        public static readonly int msoAnimShapePictureGrayscale = 1003;

        public static readonly int msoAnimShapeFillOn = 1004;

        public static readonly int msoAnimShapeFillColor = 1005;

        public static readonly int msoAnimShapeFillOpacity = 1006;

        public static readonly int msoAnimShapeFillBackColor = 1007;

        public static readonly int msoAnimShapeLineOn = 1008;

        public static readonly int msoAnimShapeLineColor = 1009;

        public static readonly int msoAnimShapeShadowOn = 1010;

        public static readonly int msoAnimShapeShadowType = 1011;

        public static readonly int msoAnimShapeShadowColor = 1012;

        public static readonly int msoAnimShapeShadowOpacity = 1013;

        public static readonly int msoAnimShapeShadowOffsetX = 1014;

        /// <summary>
        /// The highest named property, 1015. It closes the last band.
        /// </summary>
        public static readonly int msoAnimShapeShadowOffsetY = 1015;
    }

    /// <summary>
    /// Wraps an alert-level code with two named values, 1 and 2. There is no name for 0.
    /// </summary>
    public class PpAlertLevel :
        System.IEquatable<TorvoTor.PerfectIt.Interop.PowerPoint.PpAlertLevel>
    {
        private readonly int value;

        private PpAlertLevel(int v)
        {
            this.value = v;
        }


        public static implicit operator int(PpAlertLevel v)
        {
            return v.value;
        }

        /// <summary>
        /// Any int becomes a wrapper. Values other than 1 and 2 pass through unnamed.
        /// </summary>
        public static implicit operator PpAlertLevel(int v)
        {
            return new PpAlertLevel(v);
        }

        public static bool operator ==(PpAlertLevel x, PpAlertLevel y)
        {
            if (x != (object)y)
            {
                if (x is null)
                    return false;
                else
                    return x.Equals(y);
            }

            return true;
        }

        public static bool operator !=(PpAlertLevel x, PpAlertLevel y)
        {
            return !(x == y);
        }


        public virtual bool Equals(
            TorvoTor.PerfectIt.Interop.PowerPoint.PpAlertLevel other)
        {
            if (other != null)
                return this.value.Equals(other.value);
            else
                return false;
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                if (obj is TorvoTor.PerfectIt.Interop.PowerPoint.PpAlertLevel v)
                    return this.Equals(v);
            }

            return false;
        }

        public override int GetHashCode()
        {
            return this.value;
        }


        /// <summary>
        /// The lower of the two named levels.
        /// </summary>
        public static readonly int ppAlertsNone = 1;

        public static readonly int ppAlertsAll = 2;
    }

    /// <summary>
    /// Wraps a revision-info code with named values 0, 1 and 2, with no gaps.
    /// </summary>
    public class PpRevisionInfo :
        System.IEquatable<TorvoTor.PerfectIt.Interop.PowerPoint.PpRevisionInfo>
    {
        private readonly int value;

        private PpRevisionInfo(int v)
        {
            this.value = v;
        }


        public static implicit operator int(PpRevisionInfo v)
        {
            return v.value;
        }

        public static implicit operator PpRevisionInfo(int v)
        {
            return new PpRevisionInfo(v);
        }

        /// <summary>
        /// Equality follows the same path as in the classes above: first identity and null, then
        /// the wrapped ints.
        /// </summary>
        public static bool operator ==(PpRevisionInfo x, PpRevisionInfo y)
        {
            if (x != (object)y)
            {
                if (x is null)
                    return false;
                else
                    return x.Equals(y);
            }

            return true;
        }

        public static bool operator !=(PpRevisionInfo x, PpRevisionInfo y)
        {
            return !(x == y);
        }


        public virtual bool Equals(
            TorvoTor.PerfectIt.Interop.PowerPoint.PpRevisionInfo other)
        {
            if (other != null)
                return this.value.Equals(other.value);
            else
                return false;
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                if (obj is TorvoTor.PerfectIt.Interop.PowerPoint.PpRevisionInfo v)
                    return this.Equals(v);
            }

            return false;
        }

        public override int GetHashCode()
        {
            return this.value;
        }


        /// <summary>
        /// Zero is named in this class, unlike in PpAlertLevel, so a wrapper made from 0 equals
        /// this constant.
        /// </summary>
        public static readonly int ppRevisionInfoNone = 0;

        public static readonly int ppRevisionInfoBaseline = 1;

        public static readonly int ppRevisionInfoMerged = 2;
    }

    /// <summary>
    /// Wraps an animation-command type with named values 0, 1 and 2.
    /// </summary>
    public class MsoAnimCommandType :
        System.IEquatable<TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimCommandType>
    {
        private readonly int value;

        private MsoAnimCommandType(int v)
        {
            this.value = v;
        }


        public static implicit operator int(MsoAnimCommandType v)
        {
            return v.value;
        }

        public static implicit operator MsoAnimCommandType(int v)
        {
            return new MsoAnimCommandType(v);
        }

        public static bool operator ==(MsoAnimCommandType x, MsoAnimCommandType y)
        {
            if (x != (object)y)
            {
                if (x is null)
                    return false;
                else
                    return x.Equals(y);
            }

            return true;
        }

        public static bool operator !=(MsoAnimCommandType x, MsoAnimCommandType y)
        {
            return !(x == y);
        }


        public virtual bool Equals(
            TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimCommandType other)
        {
            if (other != null)
                return this.value.Equals(other.value);
            else
                return false;
        }

        /// <summary>
        /// A boxed int 1 does not match here, because the pattern requires a MsoAnimCommandType
        /// instance.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                if (obj is TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimCommandType v)
                    return this.Equals(v);
            }

            return false;
        }

        public override int GetHashCode()
        {
            return this.value;
        }


        /// <summary>
        /// The zero value has a name in this class.
        /// </summary>
        public static readonly int msoAnimCommandTypeEvent = 0;

        public static readonly int msoAnimCommandTypeCall = 1;

        public static readonly int msoAnimCommandTypeVerb = 2;
    }

    /// <summary>
    /// Wraps a filter-effect type. The nineteen named values run without gaps from 0 to 18.
    /// </summary>
    public class MsoAnimFilterEffectType :
        System.IEquatable<TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimFilterEffectType>
    {
        private readonly int value;

        private MsoAnimFilterEffectType(int v)
        {
            this.value = v;
        }


        public static implicit operator int(MsoAnimFilterEffectType v)
        {
            return v.value;
        }

        public static implicit operator MsoAnimFilterEffectType(int v)
        {
            return new MsoAnimFilterEffectType(v);
        }

        /// <summary>
        /// Each conversion from int creates a new instance, so this operator compares values rather
        /// than relying on shared instances.
        /// </summary>
        public static bool operator ==(MsoAnimFilterEffectType x, MsoAnimFilterEffectType y)
        {
            if (x != (object)y)
            {
                if (x is null)
                    return false;
                else
                    return x.Equals(y);
            }

            return true;
        }

        public static bool operator !=(MsoAnimFilterEffectType x, MsoAnimFilterEffectType y)
        {
            return !(x == y);
        }


        public virtual bool Equals(
            TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimFilterEffectType other)
        {
            if (other != null)
                return this.value.Equals(other.value);
            else
                return false;
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                if (obj is TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimFilterEffectType v)
                    return this.Equals(v);
            }

            return false;
        }

        public override int GetHashCode()
        {
            return this.value;
        }


        /// <summary>
        /// Zero has the None name here. The rest run from 1 to 18 in alphabetical order of their
        /// names.
        /// </summary>
        public static readonly int msoAnimFilterEffectTypeNone = 0;

        public static readonly int msoAnimFilterEffectTypeBarn = 1;

        public static readonly int msoAnimFilterEffectTypeBlinds = 2;

        public static readonly int msoAnimFilterEffectTypeBox = 3;

        public static readonly int msoAnimFilterEffectTypeCheckerboard = 4;

        public static readonly int msoAnimFilterEffectTypeCircle = 5;

        public static readonly int msoAnimFilterEffectTypeDiamond = 6;

        public static readonly int msoAnimFilterEffectTypeDissolve = 7;

        public static readonly int msoAnimFilterEffectTypeFade = 8;

        public static readonly int msoAnimFilterEffectTypeImage = 9;

        public static readonly int msoAnimFilterEffectTypePixelate = 10;

        public static readonly int msoAnimFilterEffectTypePlus = 11;

        public static readonly int msoAnimFilterEffectTypeRandomBar = 12;

        public static readonly int msoAnimFilterEffectTypeSlide = 13;

        public static readonly int msoAnimFilterEffectTypeStretch = 14;

        public static readonly int msoAnimFilterEffectTypeStrips = 15;

        public static readonly int msoAnimFilterEffectTypeWedge = 16;

        public static readonly int msoAnimFilterEffectTypeWheel = 17;

        /// <summary>
        /// The highest named effect type, 18.
        /// </summary>
        public static readonly int msoAnimFilterEffectTypeWipe = 18;
    }

    /// <summary>
    /// Wraps a filter-effect subtype. The twenty-seven named values run without gaps from 0 to 26.
    /// </summary>
    public class MsoAnimFilterEffectSubtype :
        System.IEquatable<TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimFilterEffectSubtype>
    {
        private readonly int value;

        private MsoAnimFilterEffectSubtype(int v)
        {
            this.value = v;
        }


        /// <summary>
        /// A null subtype reference throws on this conversion, as in every class here.
        /// </summary>
        public static implicit operator int(MsoAnimFilterEffectSubtype v)
        {
            return v.value;
        }

        public static implicit operator MsoAnimFilterEffectSubtype(int v)
        {
            return new MsoAnimFilterEffectSubtype(v);
        }

        public static bool operator ==(MsoAnimFilterEffectSubtype x, MsoAnimFilterEffectSubtype y)
        {
            if (x != (object)y)
            {
                if (x is null)
                    return false;
                else
                    return x.Equals(y);
            }

            return true;
        }

        public static bool operator !=(MsoAnimFilterEffectSubtype x, MsoAnimFilterEffectSubtype y)
        {
            return !(x == y);
        }


        public virtual bool Equals(
            TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimFilterEffectSubtype other)
        {
            if (other != null)
                return this.value.Equals(other.value);
            else
                return false;
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                if (obj is TorvoTor.PerfectIt.Interop.PowerPoint.MsoAnimFilterEffectSubtype v)
                    return this.Equals(v);
            }

            return false;
        }

        public override int GetHashCode()
        {
            return this.value;
        }


        public static readonly int msoAnimFilterEffectSubtypeNone = 0;

        /// <summary>
        /// The In/Out and Vertical/Horizontal combinations take 1 to 4. The bare Horizontal and
        /// Vertical come after them at 5 and 6.
        /// </summary>
        public static readonly int msoAnimFilterEffectSubtypeInVertical = 1;

        public static readonly int msoAnimFilterEffectSubtypeOutVertical = 2;

        public static readonly int msoAnimFilterEffectSubtypeInHorizontal = 3;

        public static readonly int msoAnimFilterEffectSubtypeOutHorizontal = 4;

        public static readonly int msoAnimFilterEffectSubtypeHorizontal = 5;

        public static readonly int msoAnimFilterEffectSubtypeVertical = 6;

        public static readonly int msoAnimFilterEffectSubtypeIn = 7;

        public static readonly int msoAnimFilterEffectSubtypeOut = 8;

        public static readonly int msoAnimFilterEffectSubtypeAcross = 9;

        public static readonly int msoAnimFilterEffectSubtypeFromLeft = 10;

        public static readonly int msoAnimFilterEffectSubtypeFromRight = 11;

        public static readonly int msoAnimFilterEffectSubtypeFromTop = 12;

        public static readonly int msoAnimFilterEffectSubtypeFromBottom = 13;

        public static readonly int msoAnimFilterEffectSubtypeDownLeft = 14;

        public static readonly int msoAnimFilterEffectSubtypeUpLeft = 15;

        public static readonly int msoAnimFilterEffectSubtypeDownRight = 16;

        public static readonly int msoAnimFilterEffectSubtypeUpRight = 17;

        /// <summary>
        /// The five Spokes values take consecutive numbers 18 to 22. The digit in a name does not
        /// give its offset: Spokes8 is 22, not 18 + 7.
        /// </summary>
        public static readonly int msoAnimFilterEffectSubtypeSpokes1 = 18;

        public static readonly int msoAnimFilterEffectSubtypeSpokes2 = 19;

        public static readonly int msoAnimFilterEffectSubtypeSpokes3 = 20;

        public static readonly int msoAnimFilterEffectSubtypeSpokes4 = 21;

        public static readonly int msoAnimFilterEffectSubtypeSpokes8 = 22;

        public static readonly int msoAnimFilterEffectSubtypeLeft = 23;

        public static readonly int msoAnimFilterEffectSubtypeRight = 24;

        public static readonly int msoAnimFilterEffectSubtypeDown = 25;

        /// <summary>
        /// The highest named subtype, 26.
        /// </summary>
        public static readonly int msoAnimFilterEffectSubtypeUp = 26;
    }

    /// <summary>
    /// Wraps a document-information removal code. The named values are sparse (1, 4, 8, 10, 11, 13
    /// to 17 and 99) and are not distinct bits. For example, 10 | 1 gives 11, the same as
    /// ppRDIInkAnnotations, so a combined number cannot be told apart from a single constant.
    /// </summary>
    public class PpRemoveDocInfoType :
        System.IEquatable<TorvoTor.PerfectIt.Interop.PowerPoint.PpRemoveDocInfoType>
    {
        private readonly int value;

        private PpRemoveDocInfoType(int v)
        {
            this.value = v;
        }


        public static implicit operator int(PpRemoveDocInfoType v)
        {
            return v.value;
        }

        public static implicit operator PpRemoveDocInfoType(int v)
        {
            return new PpRemoveDocInfoType(v);
        }

        /// <summary>
        /// Compares the wrapped ints exactly. 10 and 11 are distinct values here, even though they
        /// differ in only the lowest bit.
        /// </summary>
        public static bool operator ==(PpRemoveDocInfoType x, PpRemoveDocInfoType y)
        {
            if (x != (object)y)
            {
                if (x is null)
                    return false;
                else
                    return x.Equals(y);
            }

            return true;
        }

        public static bool operator !=(PpRemoveDocInfoType x, PpRemoveDocInfoType y)
        {
            return !(x == y);
        }


        public virtual bool Equals(
            TorvoTor.PerfectIt.Interop.PowerPoint.PpRemoveDocInfoType other)
        {
            if (other != null)
                return this.value.Equals(other.value);
            else
                return false;
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                if (obj is TorvoTor.PerfectIt.Interop.PowerPoint.PpRemoveDocInfoType v)
                    return this.Equals(v);
            }

            return false;
        }

        public override int GetHashCode()
        {
            return this.value;
        }


        /// <summary>
        /// The lowest named value, 1. Numbers 2, 3, 5, 6, 7, 9 and 12 are not named.
        /// </summary>
        public static readonly int ppRDIComments = 1;

        public static readonly int ppRDIRemovePersonalInformation = 4;

        public static readonly int ppRDIDocumentProperties = 8;

        public static readonly int ppRDIDocumentWorkspace = 10;

        public static readonly int ppRDIInkAnnotations = 11;

        public static readonly int ppRDIPublishPath = 13;

        public static readonly int ppRDIDocumentServerProperties = 14;

        public static readonly int ppRDIDocumentManagementPolicy = 15;

        public static readonly int ppRDIContentType = 16;

        public static readonly int ppRDISlideUpdateInformation = 17;

        /// <summary>
        /// Not built from the others: OR-ing all the other values gives 31, and summing them gives
        /// a different number again, while this field holds 99.
        /// </summary>
        public static readonly int ppRDIAll = 99;
    }

    /// <summary>
    /// Wraps a check-in version kind with named values 0, 1 and 2.
    /// </summary>
    public class PpCheckInVersionType :
        System.IEquatable<TorvoTor.PerfectIt.Interop.PowerPoint.PpCheckInVersionType>
    {
        private readonly int value;

        private PpCheckInVersionType(int v)
        {
            this.value = v;
        }


        public static implicit operator int(PpCheckInVersionType v)
        {
            return v.value;
        }

        public static implicit operator PpCheckInVersionType(int v)
        {
            return new PpCheckInVersionType(v);
        }

        /// <summary>
        /// Same identity, null and value test as the classes above. Two wrappers of 2 compare
        /// equal.
        /// </summary>
        public static bool operator ==(PpCheckInVersionType x, PpCheckInVersionType y)
        {
            if (x != (object)y)
            {
                if (x is null)
                    return false;
                else
                    return x.Equals(y);
            }

            return true;
        }

        public static bool operator !=(PpCheckInVersionType x, PpCheckInVersionType y)
        {
            return !(x == y);
        }


        public virtual bool Equals(
            TorvoTor.PerfectIt.Interop.PowerPoint.PpCheckInVersionType other)
        {
            if (other != null)
                return this.value.Equals(other.value);
            else
                return false;
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                if (obj is TorvoTor.PerfectIt.Interop.PowerPoint.PpCheckInVersionType v)
                    return this.Equals(v);
            }

            return false;
        }

        public override int GetHashCode()
        {
            return this.value;
        }


        /// <summary>
        /// Zero is named here as the minor kind.
        /// </summary>
        public static readonly int ppCheckInMinorVersion = 0;

        public static readonly int ppCheckInMajorVersion = 1;

        /// <summary>
        /// The highest named kind, 2.
        /// </summary>
        public static readonly int ppCheckInOverwriteVersion = 2;
    }

    /// <summary>
    /// Wraps a click-state code whose only named values are negative, -2 and -1. Zero and positive
    /// ints convert but are not named by this class.
    /// </summary>
    public class MsoClickState :
        System.IEquatable<TorvoTor.PerfectIt.Interop.PowerPoint.MsoClickState>
    {
        private readonly int value;

        private MsoClickState(int v)
        {
            this.value = v;
        }


        public static implicit operator int(MsoClickState v)
        {
            return v.value;
        }

        public static implicit operator MsoClickState(int v)
        {
            return new MsoClickState(v);
        }

        /// <summary>
        /// Works the same for negative values. Two wrappers of -1 are equal because Equals compares
        /// the ints directly.
        /// </summary>
        public static bool operator ==(MsoClickState x, MsoClickState y)
        {
            if (x != (object)y)
            {
                if (x is null)
                    return false;
                else
                    return x.Equals(y);
            }

            return true;
        }

        public static bool operator !=(MsoClickState x, MsoClickState y)
        {
            return !(x == y);
        }


        public virtual bool Equals(
            TorvoTor.PerfectIt.Interop.PowerPoint.MsoClickState other)
        {
            if (other != null)
                return this.value.Equals(other.value);
            else
                return false;
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                if (obj is TorvoTor.PerfectIt.Interop.PowerPoint.MsoClickState v)
                    return this.Equals(v);
            }

            return false;
        }

        /// <summary>
        /// Negative values hash to themselves. A wrapper of -2 has hash code -2.
        /// </summary>
        public override int GetHashCode()
        {
            return this.value;
        }


        /// <summary>
        /// The lower of the two named values. It is declared before -1.
        /// </summary>
        public static readonly int msoClickStateAfterAllAnimations = -2;

        public static readonly int msoClickStateBeforeAutomaticAnimations = -1;
    }

    /// <summary>
    /// Wraps a fixed-format output type with named values 1 and 2.
    /// </summary>
    public class PpFixedFormatType :
        System.IEquatable<TorvoTor.PerfectIt.Interop.PowerPoint.PpFixedFormatType>
    {
        private readonly int value;

        private PpFixedFormatType(int v)
        {
            this.value = v;
        }


        public static implicit operator int(PpFixedFormatType v)
        {
            return v.value;
        }

        /// <summary>
        /// A wrapper made from 0 or 3 is accepted and matches neither named type.
        /// </summary>
        public static implicit operator PpFixedFormatType(int v)
        {
            return new PpFixedFormatType(v);
        }

        public static bool operator ==(PpFixedFormatType x, PpFixedFormatType y)
        {
            if (x != (object)y)
            {
                if (x is null)
                    return false;
                else
                    return x.Equals(y);
            }

            return true;
        }

        public static bool operator !=(PpFixedFormatType x, PpFixedFormatType y)
        {
            return !(x == y);
        }


        public virtual bool Equals(
            TorvoTor.PerfectIt.Interop.PowerPoint.PpFixedFormatType other)
        {
            if (other != null)
                return this.value.Equals(other.value);
            else
                return false;
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                if (obj is TorvoTor.PerfectIt.Interop.PowerPoint.PpFixedFormatType v)
                    return this.Equals(v);
            }

            return false;
        }

        public override int GetHashCode()
        {
            return this.value;
        }


        /// <summary>
        /// Holds 1, the same number as ppFixedFormatIntentScreen in the next class. Only the
        /// wrapper class distinguishes them.
        /// </summary>
        public static readonly int ppFixedFormatTypeXPS = 1;

        public static readonly int ppFixedFormatTypePDF = 2;
    }

    /// <summary>
    /// Wraps a fixed-format intent with named values 1 and 2. A PpFixedFormatType and a
    /// PpFixedFormatIntent both holding 1 are not equal under Equals(object), because the type
    /// pattern rejects the other class.
    /// </summary>
    public class PpFixedFormatIntent :
        System.IEquatable<TorvoTor.PerfectIt.Interop.PowerPoint.PpFixedFormatIntent>
    {
        private readonly int value;

        private PpFixedFormatIntent(int v)
        {
            this.value = v;
        }


        public static implicit operator int(PpFixedFormatIntent v)
        {
            return v.value;
        }

        public static implicit operator PpFixedFormatIntent(int v)
        {
            return new PpFixedFormatIntent(v);
        }

        public static bool operator ==(PpFixedFormatIntent x, PpFixedFormatIntent y)
        {
            if (x != (object)y)
            {
                if (x is null)
                    return false;
                else
                    return x.Equals(y);
            }

            return true;
        }

        public static bool operator !=(PpFixedFormatIntent x, PpFixedFormatIntent y)
        {
            return !(x == y);
        }


        public virtual bool Equals(
            TorvoTor.PerfectIt.Interop.PowerPoint.PpFixedFormatIntent other)
        {
            if (other != null)
                return this.value.Equals(other.value);
            else
                return false;
        }

        /// <summary>
        /// Returns false for the matching PpFixedFormatType value too, as well as for a boxed int
        /// 1.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                if (obj is TorvoTor.PerfectIt.Interop.PowerPoint.PpFixedFormatIntent v)
                    return this.Equals(v);
            }

            return false;
        }

        public override int GetHashCode()
        {
            return this.value;
        }


        /// <summary>
        /// The lower of the two intents, 1.
        /// </summary>
        public static readonly int ppFixedFormatIntentScreen = 1;

        public static readonly int ppFixedFormatIntentPrint = 2;
    }

    /// <summary>
    /// Wraps a background mode. The named values are -4105, 3 and 2, declared in that order rather
    /// than sorted.
    /// </summary>
    public class XlBackground :
        System.IEquatable<TorvoTor.PerfectIt.Interop.PowerPoint.XlBackground>
    {
        private readonly int value;

        private XlBackground(int v)
        {
            this.value = v;
        }


        public static implicit operator int(XlBackground v)
        {
            return v.value;
        }

        public static implicit operator XlBackground(int v)
        {
            return new XlBackground(v);
        }

        /// <summary>
        /// The reference check comes first, so comparing a wrapper with itself returns true without
        /// reading the int.
        /// </summary>
        public static bool operator ==(XlBackground x, XlBackground y)
        {
            if (x != (object)y)
            {
                if (x is null)
                    return false;
                else
                    return x.Equals(y);
            }

            return true;
        }

        public static bool operator !=(XlBackground x, XlBackground y)
        {
            return !(x == y);
        }


        public virtual bool Equals(
            TorvoTor.PerfectIt.Interop.PowerPoint.XlBackground other)
        {
            if (other != null)
                return this.value.Equals(other.value);
            else
                return false;
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                if (obj is TorvoTor.PerfectIt.Interop.PowerPoint.XlBackground v)
                    return this.Equals(v);
            }

            return false;
        }

        public override int GetHashCode()
        {
            return this.value;
        }


        /// <summary>
        /// The only negative value here. It converts and hashes as -4105, like any other int.
        /// </summary>
        public static readonly int xlBackgroundAutomatic = -4105;

        public static readonly int xlBackgroundOpaque = 3;

        /// <summary>
        /// Declared after 3 although it is smaller. Declaration order has no effect, since each
        /// field is read independently.
        /// </summary>
        public static readonly int xlBackgroundTransparent = 2;
    }

    /// <summary>
    /// Wraps a chart-gallery selector with three consecutive named values, 21 to 23.
    /// </summary>
    public class XlChartGallery :
        System.IEquatable<TorvoTor.PerfectIt.Interop.PowerPoint.XlChartGallery>
    {
        private readonly int value;

        private XlChartGallery(int v)
        {
            this.value = v;
        }


        public static implicit operator int(XlChartGallery v)
        {
            return v.value;
        }

        public static implicit operator XlChartGallery(int v)
        {
            return new XlChartGallery(v);
        }

        /// <summary>
        /// Compares wrapped ints, so a wrapper of 21 equals any other wrapper of 21 of this class.
        /// </summary>
        public static bool operator ==(XlChartGallery x, XlChartGallery y)
        {
            if (x != (object)y)
            {
                if (x is null)
                    return false;
                else
                    return x.Equals(y);
            }

            return true;
        }

        public static bool operator !=(XlChartGallery x, XlChartGallery y)
        {
            return !(x == y);
        }


        public virtual bool Equals(
            TorvoTor.PerfectIt.Interop.PowerPoint.XlChartGallery other)
        {
            if (other != null)
                return this.value.Equals(other.value);
            else
                return false;
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                if (obj is TorvoTor.PerfectIt.Interop.PowerPoint.XlChartGallery v)
                    return this.Equals(v);
            }

            return false;
        }

        public override int GetHashCode()
        {
            return this.value;
        }


        /// <summary>
        /// The lowest value is 21 rather than 0 or 1. A wrapper converted from 0 matches none of
        /// the three.
        /// </summary>
        public static readonly int xlBuiltIn = 21;

        public static readonly int xlUserDefined = 22;

        /// <summary>
        /// The highest named selector, 23.
        /// </summary>
        public static readonly int xlAnyGallery = 23;
    }

    /// <summary>
    /// Wraps a picture-placement code with named values 1 to 7. Arithmetically these cover every
    /// combination of the bits 1, 2 and 4.
    /// </summary>
    public class XlChartPicturePlacement :
        System.IEquatable<
            TorvoTor.PerfectIt.Interop.PowerPoint.XlChartPicturePlacement>
    {
        private readonly int value;

        private XlChartPicturePlacement(int v)
        {
            this.value = v;
        }


        public static implicit operator int(XlChartPicturePlacement v)
        {
            return v.value;
        }

        /// <summary>
        /// Any int converts, including 0 and 8, which no constant here names.
        /// </summary>
        public static implicit operator XlChartPicturePlacement(int v)
        {
            return new XlChartPicturePlacement(v);
        }

        public static bool operator ==(XlChartPicturePlacement x, XlChartPicturePlacement y)
        {
            if (x != (object)y)
            {
                if (x is null)
                    return false;
                else
                    return x.Equals(y);
            }

            return true;
        }

        /// <summary>
        /// Defined in terms of ==, so inequality follows the same null and identity rules.
        /// </summary>
        public static bool operator !=(XlChartPicturePlacement x, XlChartPicturePlacement y)
        {
            return !(x == y);
        }


        public virtual bool Equals(
            TorvoTor.PerfectIt.Interop.PowerPoint.XlChartPicturePlacement other)
        {
            if (other != null)
                return this.value.Equals(other.value);
            else
                return false;
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                if (obj is TorvoTor.PerfectIt.Interop.PowerPoint.XlChartPicturePlacement v)
                    return this.Equals(v);
            }

            return false;
        }

        public override int GetHashCode()
        {
            return this.value;
        }


        /// <summary>
        /// The lowest bit, 1. Three of the later values that include it are 3, 5 and 7.
        /// </summary>
        public static readonly int xlSides = 1;

        public static readonly int xlEnd = 2;

        /// <summary>
        /// Equals 1 | 2, the values of xlSides and xlEnd, and the name joins those two.
        /// </summary>
        public static readonly int xlEndSides = 3;

        public static readonly int xlFront = 4;

        /// <summary>
        /// Equals 4 | 1, the values of xlFront and xlSides.
        /// </summary>
        public static readonly int xlFrontSides = 5;

        /// <summary>
        /// Equals 4 | 2, the values of xlFront and xlEnd.
        /// </summary>
        public static readonly int xlFrontEnd = 6;

        /// <summary>
        /// Equals 1 | 2 | 4, the union of the three single-bit values above. It is the highest
        /// named placement.
        /// </summary>
        public static readonly int xlAllFaces = 7;
    }

}
