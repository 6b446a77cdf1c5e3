/*
 * Gives each of twelve sets of integer codes its own small reference type, so a value carries a
 * named type instead of travelling as a bare int. Every class follows one pattern: a private
 * readonly int, a private constructor reached only through an implicit conversion from int, an
 * implicit conversion back to int, and public static readonly int constants listing the known
 * codes. Equality is by value through ==, !=, both Equals overloads and GetHashCode. Nothing
 * limits a wrapper to its listed constants, so any int converts in.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint {

  /// <summary>
  /// Holds trendline codes. The constants mix small positive values (3 to 6) with large negative
  /// ones (-4132, -4133), so code comparing these values cannot assume a contiguous or ordered
  /// range.
  /// </summary>
  public class XlTrendlineType : System.IEquatable<XlTrendlineType> {

    /// <summary>
    /// This is the only state. It is set once in the constructor and decides both equality and the
    /// hash, so two instances holding 5 are interchangeable for ==, Equals and dictionary lookups.
    /// </summary>
    readonly int value;

    /// <summary>
    /// The field is read directly, so converting a null XlTrendlineType to int throws
    /// NullReferenceException instead of giving a default.
    /// </summary>
    public static implicit operator int(XlTrendlineType v) {
      return v.value;
    }

    /// <summary>
    /// Accepts any int without checking it against the constants below, and allocates a new
    /// instance on every call. Converting 5 twice gives two distinct objects that still compare
    /// equal through == and Equals.
    /// </summary>
    public static implicit operator XlTrendlineType(int v) {
      return new XlTrendlineType(v);
    }

    /// <summary>
    /// These are plain ints, not wrapper instances. They become XlTrendlineType only where the
    /// wrapper type is expected, through the implicit conversion above.
    /// </summary>
    public static readonly int xlExponential =	5;
    public static readonly int xlLinear = -4132;
    public static readonly int xlLogarithmic = -4133;
    public static readonly int xlMovingAvg = 6;
    public static readonly int xlPolynomial = 3;
    public static readonly int xlPower = 4;

    /// <summary>
    /// The cast to object makes the first test a reference comparison instead of a recursive call
    /// to this operator; it covers both the both-null case and the same-instance case. If only x is
    /// null the result is false. Otherwise Equals compares the values, so two separate wrappers of
    /// -4132 return true.
    /// </summary>
    public static bool operator ==(XlTrendlineType x, XlTrendlineType y) {
      if (x == (object)y) {
        return true;
      }

      if ((object)x == null) {
        return false;
      }

      return x.Equals(y);
    }

    /// <summary>
    /// This is defined as the exact negation of ==, so the two operators can never disagree.
    /// </summary>
    public static bool operator !=(XlTrendlineType x, XlTrendlineType y) {
      return !(x == y);
    }

    /// <summary>
    /// The null test goes through the overloaded == above, whose reference check returns true for
    /// null without recursing, so Equals(null) ends as false. Otherwise only the wrapped ints are
    /// compared.
    /// </summary>
    public virtual bool Equals(XlTrendlineType other) {
      if (other == null) {
        return false;
      }

      return value.Equals(other.value);
    }

    /// <summary>
    /// Returns false for null and for any object that is not an XlTrendlineType. That includes a
    /// boxed int of the same value, because the as cast fails before any values are compared.
    /// </summary>
    public override bool Equals(Object obj) {
      if (obj == null) {
        return false;
      }

      XlTrendlineType tmp = obj as XlTrendlineType;

      if ((Object)tmp == null) {
        return false;
      }

      return Equals(tmp);
    }

    /// <summary>
    /// The hash is the wrapped value itself, so equal instances always hash alike. For example, a
    /// wrapper of -4133 hashes to -4133.
    /// </summary>
    public override int GetHashCode() {
      return value;
    }

    /// <summary>
    /// The constructor is private, so outside this class the implicit int conversion is the only
    /// way to get an instance.
    /// </summary>
    XlTrendlineType(int v) {
      value = v;
    }

  }

  /// <summary>
  /// Holds underline style codes and behaves like the trendline wrapper. The values run from -4142
  /// for xlUnderlineStyleNone up to 5. An unlisted int such as 0 still converts and compares
  /// normally.
  /// </summary>
  public class XlUnderlineStyle : System.IEquatable<XlUnderlineStyle> {

    readonly int value;

    public static implicit operator int(XlUnderlineStyle v) {
      return v.value;
    }

    public static implicit operator XlUnderlineStyle(int v) {
      return new XlUnderlineStyle(v);
    }

    public static readonly int xlUnderlineStyleDouble = -4119;
    public static readonly int xlUnderlineStyleDoubleAccounting = 5;
    public static readonly int xlUnderlineStyleNone = -4142;
    public static readonly int xlUnderlineStyleSingle = 2;
    public static readonly int xlUnderlineStyleSingleAccounting = 4;

    public static bool operator ==(XlUnderlineStyle x, XlUnderlineStyle y) {
      if (x == (object)y) {
        return true;
      }

      if ((object)x == null) {
        return false;
      }

      return x.Equals(y);
    }

    public static bool operator !=(XlUnderlineStyle x, XlUnderlineStyle y) {
      return !(x == y);
    }

    public virtual bool Equals(XlUnderlineStyle other) {
      if (other == null) {
        return false;
      }

      return value.Equals(other.value);
    }

    public override bool Equals(Object obj) {
      if (obj == null) {
        return false;
      }

      XlUnderlineStyle tmp = obj as XlUnderlineStyle;

      if ((Object)tmp == null) {
        return false;
      }

      return Equals(tmp);
    }

    public override int GetHashCode() {
      return value;
    }

    XlUnderlineStyle(int v) {
      value = v;
    }

  }

  /// <summary>
  /// Holds vertical alignment codes, all negative (-4160 to -4107). Equality compares the wrapped
  /// int, so a wrapper built from -4108 equals xlVAlignCenter once that constant is converted to
  /// XlVAlign.
  /// </summary>
  public class XlVAlign : System.IEquatable<XlVAlign> {

    readonly int value;

    public static implicit operator int(XlVAlign v) {
      return v.value;
    }

    public static implicit operator XlVAlign(int v) {
      return new XlVAlign(v);
    }

    public static readonly int xlVAlignBottom = -4107;
    public static readonly int xlVAlignCenter = -4108;
    public static readonly int xlVAlignDistributed = -4117;
    public static readonly int xlVAlignJustify = -4130;
    public static readonly int xlVAlignTop = -4160;

    public static bool operator ==(XlVAlign x, XlVAlign y) {
      if (x == (object)y) {
        return true;
      }

      if ((object)x == null) {
        return false;
      }

      return x.Equals(y);
    }

    public static bool operator !=(XlVAlign x, XlVAlign y) {
      return !(x == y);
    }

    public virtual bool Equals(XlVAlign other) {
      if (other == null) {
        return false;
      }

      return value.Equals(other.value);
    }

    public override bool Equals(Object obj) {
      if (obj == null) {
        return false;
      }

      XlVAlign tmp = obj as XlVAlign;

      if ((Object)tmp == null) {
        return false;
      }

      return Equals(tmp);
    }

    public override int GetHashCode() {
      return value;
    }

    XlVAlign(int v) {
      value = v;
    }

  }

  /// <summary>
  /// Holds media resample profile codes 1 through 4. Only ==, != and Equals are defined, so any
  /// larger-or-smaller comparison must go through the int conversion.
  /// </summary>
  public class PpResampleMediaProfile : System.IEquatable<PpResampleMediaProfile> {

    readonly int value;

    public static implicit operator int(PpResampleMediaProfile v) {
      return v.value;
    }

    public static implicit operator PpResampleMediaProfile(int v) {
      return new PpResampleMediaProfile(v);
    }

    public static readonly int ppResampleMediaProfileCustom = 1;
    public static readonly int ppResampleMediaProfileSmall = 2;
    public static readonly int ppResampleMediaProfileSmaller = 3;
    public static readonly int ppResampleMediaProfileSmallest = 4;

    public static bool operator ==(PpResampleMediaProfile x, PpResampleMediaProfile y) {
      if (x == (object)y) {
        return true;
      }

      if ((object)x == null) {
        return false;
      }

      return x.Equals(y);
    }

    public static bool operator !=(PpResampleMediaProfile x, PpResampleMediaProfile y) {
      return !(x == y);
    }

    public virtual bool Equals(PpResampleMediaProfile other) {
      if (other == null) {
        return false;
      }

      return value.Equals(other.value);
    }

    public override bool Equals(Object obj) {
      if (obj == null) {
        return false;
      }

      PpResampleMediaProfile tmp = obj as PpResampleMediaProfile;

      if ((Object)tmp == null) {
        return false;
      }

      return Equals(tmp);
    }

    public override int GetHashCode() {
      return value;
    }

    PpResampleMediaProfile(int v) {
      value = v;
    }

  }

  /// <summary>
  /// Holds media task status codes 0 through 4. Because the wrapper is a reference type, an unset
  /// field of this type is null, not ppMediaTaskStatusNone, and converting that null to int throws
  /// instead of giving 0.
  /// </summary>
  public class PpMediaTaskStatus : System.IEquatable<PpMediaTaskStatus> {

    readonly int value;

    public static implicit operator int(PpMediaTaskStatus v) {
      return v.value;
    }

    public static implicit operator PpMediaTaskStatus(int v) {
      return new PpMediaTaskStatus(v);
    }

    public static readonly int ppMediaTaskStatusNone = 0;
    public static readonly int ppMediaTaskStatusInProgress = 1;
    public static readonly int ppMediaTaskStatusQueued = 2;
    public static readonly int ppMediaTaskStatusDone = 3;
    public static readonly int ppMediaTaskStatusFailed = 4;

    public static bool operator ==(PpMediaTaskStatus x, PpMediaTaskStatus y) {
      if (x == (object)y) {
        return true;
      }

      if ((object)x == null) {
        return false;
      }

      return x.Equals(y);
    }

    public static bool operator !=(PpMediaTaskStatus x, PpMediaTaskStatus y) {
      return !(x == y);
    }

    public virtual bool Equals(PpMediaTaskStatus other) {
      if (other == null) {
        return false;
      }

      return value.Equals(other.value);
    }

    public override bool Equals(Object obj) {
      if (obj == null) {
        return false;
      }

      PpMediaTaskStatus tmp = obj as PpMediaTaskStatus;

      if ((Object)tmp == null) {
        return false;
      }

      return Equals(tmp);
    }

    public override int GetHashCode() {
      return value;
    }

    PpMediaTaskStatus(int v) {
      value = v;
    }

  }

  /// <summary>
  /// Holds player state codes 0 through 3. ppPlaying has the value 0, so a wrapper converted from a
  /// zero-initialised int equals ppPlaying.
  /// </summary>
  public class PpPlayerState : System.IEquatable<PpPlayerState> {

    readonly int value;

    public static implicit operator int(PpPlayerState v) {
      return v.value;
    }

    public static implicit operator PpPlayerState(int v) {
      return new PpPlayerState(v);
    }

    public static readonly int ppPlaying = 0;
    public static readonly int ppPaused = 1;
    public static readonly int ppStopped = 2;
    public static readonly int ppNotReady = 3;

    public static bool operator ==(PpPlayerState x, PpPlayerState y) {
      if (x == (object)y) {
        return true;
      }

      if ((object)x == null) {
        return false;
      }

      return x.Equals(y);
    }

    public static bool operator !=(PpPlayerState x, PpPlayerState y) {
      return !(x == y);
    }

    public virtual bool Equals(PpPlayerState other) {
      if (other == null) {
        return false;
      }

      return value.Equals(other.value);
    }

    public override bool Equals(Object obj) {
      if (obj == null) {
        return false;
      }

      PpPlayerState tmp = obj as PpPlayerState;

      if ((Object)tmp == null) {
        return false;
      }

      return Equals(tmp);
    }

    public override int GetHashCode() {
      return value;
    }

    PpPlayerState(int v) {
      value = v;
    }

  }

  /// <summary>
  /// Holds two coordinate selector codes, 1 and 2. No constant is 0, so a wrapper converted from 0
  /// matches neither.
  /// </summary>
  public class XlPieSliceLocation : System.IEquatable<XlPieSliceLocation> {

    readonly int value;

    public static implicit operator int(XlPieSliceLocation v) {
      return v.value;
    }

    public static implicit operator XlPieSliceLocation(int v) {
      return new XlPieSliceLocation(v);
    }

    public static readonly int xlHorizontalCoordinate = 1;
    public static readonly int xlVerticalCoordinate = 2;

    public static bool operator ==(XlPieSliceLocation x, XlPieSliceLocation y) {
      if (x == (object)y) {
        return true;
      }

      if ((object)x == null) {
        return false;
      }

      return x.Equals(y);
    }

    public static bool operator !=(XlPieSliceLocation x, XlPieSliceLocation y) {
      return !(x == y);
    }

    public virtual bool Equals(XlPieSliceLocation other) {
      if (other == null) {
        return false;
      }

      return value.Equals(other.value);
    }

    public override bool Equals(Object obj) {
      if (obj == null) {
        return false;
      }

      XlPieSliceLocation tmp = obj as XlPieSliceLocation;

      if ((Object)tmp == null) {
        return false;
      }

      return Equals(tmp);
    }

    public override int GetHashCode() {
      return value;
    }

    XlPieSliceLocation(int v) {
      value = v;
    }

  }

  /// <summary>
  /// Holds nine point codes numbered 1 through 9 in declaration order. Because the values are
  /// consecutive, code can loop as ints from xlOuterCounterClockwisePoint to
  /// xlInnerCounterClockwisePoint and convert each one to XlPieSliceIndex.
  /// </summary>
  public class XlPieSliceIndex : System.IEquatable<XlPieSliceIndex> {

    readonly int value;

    public static implicit operator int(XlPieSliceIndex v) {
      return v.value;
    }

    public static implicit operator XlPieSliceIndex(int v) {
      return new XlPieSliceIndex(v);
    }

    public static readonly int xlOuterCounterClockwisePoint = 1;
    public static readonly int xlOuterCenterPoint = 2;
    public static readonly int xlOuterClockwisePoint = 3;
    public static readonly int xlMidClockwiseRadiusPoint = 4;
    public static readonly int xlCenterPoint = 5;
    public static readonly int xlMidCounterClockwiseRadiusPoint = 6;
    public static readonly int xlInnerClockwisePoint = 7;
    public static readonly int xlInnerCenterPoint = 8;
    public static readonly int xlInnerCounterClockwisePoint = 9;

    public static bool operator ==(XlPieSliceIndex x, XlPieSliceIndex y) {
      if (x == (object)y) {
        return true;
      }

      if ((object)x == null) {
        return false;
      }

      return x.Equals(y);
    }

    public static bool operator !=(XlPieSliceIndex x, XlPieSliceIndex y) {
      return !(x == y);
    }

    public virtual bool Equals(XlPieSliceIndex other) {
      if (other == null) {
        return false;
      }

      return value.Equals(other.value);
    }

    public override bool Equals(Object obj) {
      if (obj == null) {
        return false;
      }

      XlPieSliceIndex tmp = obj as XlPieSliceIndex;

      if ((Object)tmp == null) {
        return false;
      }

      return Equals(tmp);
    }

    public override int GetHashCode() {
      return value;
    }

    XlPieSliceIndex(int v) {
      value = v;
    }

  }
  /// <summary>
  /// Holds close reason codes 0 to 2. Because == and != go through Equals, checking a received
  /// reason against ppProtectedViewCloseEdit (1) works even when the two wrappers are different
  /// instances.
  /// </summary>
  public class PpProtectedViewCloseReason : System.IEquatable<PpProtectedViewCloseReason> {

    readonly int value;

    public static implicit operator int(PpProtectedViewCloseReason v) {
      return v.value;
    }
    public static implicit operator PpProtectedViewCloseReason(int v) {
      return new PpProtectedViewCloseReason(v);
    }

    public static readonly int ppProtectedViewCloseNormal = 0;
    public static readonly int ppProtectedViewCloseEdit = 1;
    public static readonly int ppProtectedViewCloseForced = 2;


    public static bool operator ==(PpProtectedViewCloseReason x, PpProtectedViewCloseReason y) {
      if (x == (object)y) {
        return true;
      }

      if ((object)x == null) {
        return false;
      }

      return x.Equals(y);
    }
    public static bool operator !=(PpProtectedViewCloseReason x, PpProtectedViewCloseReason y) {
      return !(x == y);
    }

    public virtual bool Equals(PpProtectedViewCloseReason other) {
      if (other == null) {
        return false;
      }

      return value.Equals(other.value);
    }

    public override bool Equals(Object obj) {
      if (obj == null) {
        return false;
      }

      PpProtectedViewCloseReason tmp = obj as PpProtectedViewCloseReason;

      if ((Object)tmp == null) {
        return false;
      }

      return Equals(tmp);
    }

    public override int GetHashCode() {
      return value;
    }
 
    PpProtectedViewCloseReason(int v) {
      value = v;
    }
  }
  /// <summary>
  /// Holds category label level codes, and only negative ones are listed (-3, -2, -1). Other ints,
  /// such as 0 or a positive level number, still convert and keep their value through the round
  /// trip to int.
  /// </summary>
  public class XlCategoryLabelLevel : System.IEquatable<XlCategoryLabelLevel> {

    readonly int value;

    public static implicit operator int(XlCategoryLabelLevel v) {
      return v.value;
    }
    public static implicit operator XlCategoryLabelLevel(int v) {
      return new XlCategoryLabelLevel(v);
    }

    public static readonly int xlCategoryLabelLevelNone = -3;
    public static readonly int xlCategoryLabelLevelCustom = -2;
    public static readonly int xlCategoryLabelLevelAll = -1;


    public static bool operator ==(XlCategoryLabelLevel x, XlCategoryLabelLevel y) {
      if (x == (object)y) {
        return true;
      }

      if ((object)x == null) {
        return false;
      }

      return x.Equals(y);
    }
    public static bool operator !=(XlCategoryLabelLevel x, XlCategoryLabelLevel y) {
      return !(x == y);
    }

    public virtual bool Equals(XlCategoryLabelLevel other) {
      if (other == null) {
        return false;
      }

      return value.Equals(other.value);
    }

    public override bool Equals(Object obj) {
      if (obj == null) {
        return false;
      }

      XlCategoryLabelLevel tmp = obj as XlCategoryLabelLevel;

      if ((Object)tmp == null) {
        return false;
      }

      return Equals(tmp);
    }

    public override int GetHashCode() {
      return value;
    }
 
    XlCategoryLabelLevel(int v) {
      value = v;
    }
  }
  /// <summary>
  /// Holds the same three negative codes as XlCategoryLabelLevel, but the two are unrelated types.
  /// Neither converts directly to the other, and Equals(object) between them returns false even
  /// when both hold -1, because the as cast fails.
  /// </summary>
  public class XlSeriesNameLevel : System.IEquatable<XlSeriesNameLevel> {

    readonly int value;

    public static implicit operator int(XlSeriesNameLevel v) {
      return v.value;
    }
    public static implicit operator XlSeriesNameLevel(int v) {
      return new XlSeriesNameLevel(v);
    }

    public static readonly int xlSeriesNameLevelNone = -3;
    public static readonly int xlSeriesNameLevelCustom = -2;
    public static readonly int xlSeriesNameLevelAll = -1;


    public static bool operator ==(XlSeriesNameLevel x, XlSeriesNameLevel y) {
      if (x == (object)y) {
        return true;
      }

      if ((object)x == null) {
        return false;
      }

      return x.Equals(y);
    }
    public static bool operator !=(XlSeriesNameLevel x, XlSeriesNameLevel y) {
      return !(x == y);
    }

    public virtual bool Equals(XlSeriesNameLevel other) {
      if (other == null) {
        return false;
      }

      return value.Equals(other.value);
    }

    public override bool Equals(Object obj) {
      if (obj == null) {
        return false;
      }

      XlSeriesNameLevel tmp = obj as XlSeriesNameLevel;

      if ((Object)tmp == null) {
        return false;
      }

      return Equals(tmp);
    }

    public override int GetHashCode() {
      return value;
    }
 
    XlSeriesNameLevel(int v) {
      value = v;
    }
  }
  /// <summary>
  /// Holds guide orientation codes: ppHorizontalGuide is 1 and ppVerticalGuide is 2. Because the
  /// hash is by value, these wrappers can key a dictionary, and a freshly converted 2 finds an
  /// entry stored under another instance of 2.
  /// </summary>
  public class PpGuideOrientation : System.IEquatable<PpGuideOrientation> {

    readonly int value;

    public static implicit operator int(PpGuideOrientation v) {
      return v.value;
    }
    public static implicit operator PpGuideOrientation(int v) {
      return new PpGuideOrientation(v);
    }

    public static readonly int ppHorizontalGuide = 1;
    public static readonly int ppVerticalGuide = 2;


    public static bool operator ==(PpGuideOrientation x, PpGuideOrientation y) {
      if (x == (object)y) {
        return true;
      }

      if ((object)x == null) {
        return false;
      }

      return x.Equals(y);
    }
    public static bool operator !=(PpGuideOrientation x, PpGuideOrientation y) {
      return !(x == y);
    }

    public virtual bool Equals(PpGuideOrientation other) {
      if (other == null) {
        return false;
      }

      return value.Equals(other.value);
    }

    public override bool Equals(Object obj) {
      if (obj == null) {
        return false;
      }

      PpGuideOrientation tmp = obj as PpGuideOrientation;

      if ((Object)tmp == null) {
        return false;
      }

      return Equals(tmp);
    }

    public override int GetHashCode() {
      return value;
    }
 
    /// <summary>
    /// The value is stored without a range check, so a wrapper converted from 3 holds 3 and equals
    /// neither listed constant.
    /// </summary>
    PpGuideOrientation(int v) {
      value = v;
    }
  }

}
