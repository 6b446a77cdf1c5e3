/*
 * Wraps integer codes in small reference types, one per option set, so a code such as 3 can travel
 * as a typed object and turn back into an int without a cast. Every class has the same shape. A
 * private int field is set once by a private constructor. An implicit conversion from int builds a
 * fresh instance, and one back to int reads the field. Equality and hashing use that int, and
 * public static readonly int fields name the codes. The named fields are plain ints rather than
 * instances, so they become wrapper objects only through the implicit conversion.
 */
using System;
using Microsoft.Win32;
using Microsoft.Vbe.Interop;

namespace TorvoTor.PerfectIt.Interop.Word
{
/// <summary>
/// Wrapper for the removal codes listed below. Two instances built from the same int are equal
/// under ==, Equals and GetHashCode, even though each conversion produces a separate object.
/// Nothing checks an int against the named codes, so any int, including one that no field names,
/// yields a valid instance.
/// </summary>
public class WdRemoveDocInfoType: IEquatable<WdRemoveDocInfoType> {

  /// <summary>
  /// The only state of an instance. It is readonly, so an instance never changes after
  /// construction, which keeps its hash code stable while it sits in a dictionary or hash set.
  /// </summary>
  private readonly int value;
  /// <summary>
  /// Reads the field directly, so converting a null reference throws NullReferenceException instead
  /// of yielding 0. A caller holding a wrapper that may be null has to test it before converting.
  /// </summary>
  public static implicit operator int(WdRemoveDocInfoType v) { return v.value; }
  /// <summary>
  /// The only way to create an instance, since the constructor is private. There is no range check,
  /// so 12 or -5 convert as readily as the named codes, and every call returns a new object even
  /// for the same int.
  /// </summary>
  public static implicit operator WdRemoveDocInfoType(int v) { return new WdRemoveDocInfoType(v); }
  /// <summary>
  /// Casting y to object makes the first test reference equality, so it returns true for the same
  /// object or for two nulls without calling this operator again. Otherwise a non-null x defers to
  /// the typed Equals, and a null x with a non-null y gives false. Example: two instances made from
  /// 2 are different objects, so the first test fails and Equals compares 2 with 2, giving true.
  /// </summary>
  public static bool operator ==(WdRemoveDocInfoType x, WdRemoveDocInfoType y) { return x == (object)y || ( (object)x != null && x.Equals(y)); }
  /// <summary>
  /// Defined as the negation of ==, so the two operators always disagree with each other, including
  /// when either operand is null.
  /// </summary>
  public static bool operator !=(WdRemoveDocInfoType x, WdRemoveDocInfoType y) { return ! (x == y); }
  /// <summary>
  /// Compares only the stored ints. A null argument gives false before its field is read, so this
  /// never throws.
  /// </summary>
  public virtual bool Equals(WdRemoveDocInfoType other) { return (object)other != null && value.Equals(other.value); }
  /// <summary>
  /// The type pattern rejects anything that is not this wrapper, so a boxed int fails even when it
  /// holds the same code. An instance made from 1 compared with (object)1 returns false, so the int
  /// must be converted to the wrapper first.
  /// </summary>
  public override bool Equals(object obj) { return obj != null && obj is WdRemoveDocInfoType a && Equals(a); }
  /// <summary>
  /// Returns the code itself. This agrees with Equals because equal instances hold equal ints, and
  /// distinct named codes give distinct hash codes.
  /// </summary>
  public override int GetHashCode() { return value; }

  /// <summary>
  /// Private, so instances arise only through the implicit conversion from int.
  /// </summary>
  private WdRemoveDocInfoType(int v) { value = v; }

  /// <summary>
  /// The named codes are static readonly rather than const. They are read at run time and cannot
  /// appear in switch case labels or attribute arguments, which require compile-time constants.
  /// </summary>
  public static readonly int wdRDIComments = 1;

  public static readonly int wdRDIRevisions = 2;

  public static readonly int wdRDIVersions = 3;

  public static readonly int wdRDIRemovePersonalInformation = 4;

  public static readonly int wdRDIEmailHeader = 5;

  public static readonly int wdRDIRoutingSlip = 6;

  public static readonly int wdRDISendForReview = 7;

  public static readonly int wdRDIDocumentProperties = 8;

  public static readonly int wdRDITemplate = 9;

  public static readonly int wdRDIDocumentWorkspace = 10;

  public static readonly int wdRDIInkAnnotations = 11;

  /// <summary>
  /// The sequence skips 12 and 13 here. Those ints still convert to instances, but no field names
  /// them.
  /// </summary>
  public static readonly int wdRDIDocumentServerProperties = 14;

  public static readonly int wdRDIDocumentManagementPolicy = 15;

  public static readonly int wdRDIContentType = 16;

  public static readonly int wdRDITaskpaneWebExtensions = 17;

  /// <summary>
  /// Stands apart from the run above at 99 rather than continuing at 18. Converting 99 gives an
  /// instance equal to any other instance made from 99.
  /// </summary>
  public static readonly int wdRDIAll = 99;

}



/// <summary>
/// Same wrapper pattern as the class above, here for three codes numbered 0 through 2 with no gaps.
/// </summary>
public class WdCheckInVersionType: IEquatable<WdCheckInVersionType> {

  private readonly int value;
  public static implicit operator int(WdCheckInVersionType v) { return v.value; }
  public static implicit operator WdCheckInVersionType(int v) { return new WdCheckInVersionType(v); }
  public static bool operator ==(WdCheckInVersionType x, WdCheckInVersionType y) { return x == (object)y || ( (object)x != null && x.Equals(y)); }
  public static bool operator !=(WdCheckInVersionType x, WdCheckInVersionType y) { return ! (x == y); }
  public virtual bool Equals(WdCheckInVersionType other) { return (object)other != null && value.Equals(other.value); }
  public override bool Equals(object obj) { return obj != null && obj is WdCheckInVersionType a && Equals(a); }
  public override int GetHashCode() { return value; }

  private WdCheckInVersionType(int v) { value = v; }

  /// <summary>
  /// Has no initializer, so it holds the int default of 0. The same applies to every code field in
  /// this file that lacks an initializer.
  /// </summary>
  public static readonly int wdCheckInMinorVersion;

  public static readonly int wdCheckInMajorVersion = 1;

  public static readonly int wdCheckInOverwriteVersion = 2;

}



/// <summary>
/// Same wrapper pattern. Its eight codes run without gaps from 0 to 7, so any int in that range
/// maps to exactly one named field.
/// </summary>
public class WdMoveToTextMark: IEquatable<WdMoveToTextMark> {

  private readonly int value;
  public static implicit operator int(WdMoveToTextMark v) { return v.value; }
  public static implicit operator WdMoveToTextMark(int v) { return new WdMoveToTextMark(v); }
  public static bool operator ==(WdMoveToTextMark x, WdMoveToTextMark y) { return x == (object)y || ( (object)x != null && x.Equals(y)); }
  public static bool operator !=(WdMoveToTextMark x, WdMoveToTextMark y) { return ! (x == y); }
  public virtual bool Equals(WdMoveToTextMark other) { return (object)other != null && value.Equals(other.value); }
  public override bool Equals(object obj) { return obj != null && obj is WdMoveToTextMark a && Equals(a); }
  public override int GetHashCode() { return value; }

  private WdMoveToTextMark(int v) { value = v; }

  /// <summary>
  /// Implicitly 0, the first code of this sequence.
  /// </summary>
  public static readonly int wdMoveToTextMarkNone;

  public static readonly int wdMoveToTextMarkBold = 1;

  public static readonly int wdMoveToTextMarkItalic = 2;

  public static readonly int wdMoveToTextMarkUnderline = 3;

  public static readonly int wdMoveToTextMarkDoubleUnderline = 4;

  public static readonly int wdMoveToTextMarkColorOnly = 5;

  public static readonly int wdMoveToTextMarkStrikeThrough = 6;

  public static readonly int wdMoveToTextMarkDoubleStrikeThrough = 7;

}



/// <summary>
/// Same pattern with eleven codes from 0 through 10. Names shared with the previous class carry
/// different numbers here: Bold is 1 there and 6 here. A code therefore belongs to one wrapper, and
/// Equals(object) between the two classes is false even for equal ints, because the type pattern
/// rejects the other class.
/// </summary>
public class WdMoveFromTextMark: IEquatable<WdMoveFromTextMark> {

  private readonly int value;
  public static implicit operator int(WdMoveFromTextMark v) { return v.value; }
  public static implicit operator WdMoveFromTextMark(int v) { return new WdMoveFromTextMark(v); }
  public static bool operator ==(WdMoveFromTextMark x, WdMoveFromTextMark y) { return x == (object)y || ( (object)x != null && x.Equals(y)); }
  public static bool operator !=(WdMoveFromTextMark x, WdMoveFromTextMark y) { return ! (x == y); }
  public virtual bool Equals(WdMoveFromTextMark other) { return (object)other != null && value.Equals(other.value); }
  public override bool Equals(object obj) { return obj != null && obj is WdMoveFromTextMark a && Equals(a); }
  public override int GetHashCode() { return value; }

  private WdMoveFromTextMark(int v) { value = v; }

  /// <summary>
  /// Implicitly 0, the first code of this sequence.
  /// </summary>
  public static readonly int wdMoveFromTextMarkHidden;

  public static readonly int wdMoveFromTextMarkDoubleStrikeThrough = 1;

  public static readonly int wdMoveFromTextMarkStrikeThrough = 2;

  public static readonly int wdMoveFromTextMarkCaret = 3;

  public static readonly int wdMoveFromTextMarkPound = 4;

  /// <summary>
  /// None sits at 5 here, whereas the previous class uses 0 for its None. Code that moves values
  /// between the two types cannot reuse the int unchanged.
  /// </summary>
  public static readonly int wdMoveFromTextMarkNone = 5;

  public static readonly int wdMoveFromTextMarkBold = 6;

  public static readonly int wdMoveFromTextMarkItalic = 7;

  public static readonly int wdMoveFromTextMarkUnderline = 8;

  public static readonly int wdMoveFromTextMarkDoubleUnderline = 9;

  public static readonly int wdMoveFromTextMarkColorOnly = 10;

}



/// <summary>
/// Same pattern, but its codes start at 1. The int 0 still converts to an instance, yet no field
/// names it, and converting an instance made from 0 back gives 0.
/// </summary>
public class WdOMathFunctionType: IEquatable<WdOMathFunctionType> {

  private readonly int value;
  public static implicit operator int(WdOMathFunctionType v) { return v.value; }
  public static implicit operator WdOMathFunctionType(int v) { return new WdOMathFunctionType(v); }
  public static bool operator ==(WdOMathFunctionType x, WdOMathFunctionType y) { return x == (object)y || ( (object)x != null && x.Equals(y)); }
  public static bool operator !=(WdOMathFunctionType x, WdOMathFunctionType y) { return ! (x == y); }
  public virtual bool Equals(WdOMathFunctionType other) { return (object)other != null && value.Equals(other.value); }
  public override bool Equals(object obj) { return obj != null && obj is WdOMathFunctionType a && Equals(a); }
  public override int GetHashCode() { return value; }

  private WdOMathFunctionType(int v) { value = v; }

  public static readonly int wdOMathFunctionAcc = 1;

  public static readonly int wdOMathFunctionBar = 2;

  public static readonly int wdOMathFunctionBox = 3;

  public static readonly int wdOMathFunctionBorderBox = 4;

  public static readonly int wdOMathFunctionDelim = 5;

  public static readonly int wdOMathFunctionEqArray = 6;

  public static readonly int wdOMathFunctionFrac = 7;

  public static readonly int wdOMathFunctionFunc = 8;

  public static readonly int wdOMathFunctionGroupChar = 9;

  public static readonly int wdOMathFunctionLimLow = 10;

  public static readonly int wdOMathFunctionLimUpp = 11;

  public static readonly int wdOMathFunctionMat = 12;

  public static readonly int wdOMathFunctionNary = 13;

  public static readonly int wdOMathFunctionPhantom = 14;

  public static readonly int wdOMathFunctionScrPre = 15;

  public static readonly int wdOMathFunctionRad = 16;

  public static readonly int wdOMathFunctionScrSub = 17;

  public static readonly int wdOMathFunctionScrSubSup = 18;

  public static readonly int wdOMathFunctionScrSup = 19;

  public static readonly int wdOMathFunctionText = 20;

  public static readonly int wdOMathFunctionNormalText = 21;

  /// <summary>
  /// The last code, 22. The codes from 1 to 22 have no gaps, so each int in that range matches
  /// exactly one field.
  /// </summary>
  public static readonly int wdOMathFunctionLiteralText = 22;

}



/// <summary>
/// Three codes, 0 to 2. This class and the next are separate types with identical numbering, so an
/// instance of one never equals an instance of the other under Equals(object), even when both hold
/// the same int.
/// </summary>
public class WdOMathHorizAlignType: IEquatable<WdOMathHorizAlignType> {

  private readonly int value;
  public static implicit operator int(WdOMathHorizAlignType v) { return v.value; }
  public static implicit operator WdOMathHorizAlignType(int v) { return new WdOMathHorizAlignType(v); }
  public static bool operator ==(WdOMathHorizAlignType x, WdOMathHorizAlignType y) { return x == (object)y || ( (object)x != null && x.Equals(y)); }
  public static bool operator !=(WdOMathHorizAlignType x, WdOMathHorizAlignType y) { return ! (x == y); }
  public virtual bool Equals(WdOMathHorizAlignType other) { return (object)other != null && value.Equals(other.value); }
  public override bool Equals(object obj) { return obj != null && obj is WdOMathHorizAlignType a && Equals(a); }
  public override int GetHashCode() { return value; }

  private WdOMathHorizAlignType(int v) { value = v; }

  /// <summary>
  /// Implicitly 0.
  /// </summary>
  public static readonly int wdOMathHorizAlignCenter;

  public static readonly int wdOMathHorizAlignLeft = 1;

  public static readonly int wdOMathHorizAlignRight = 2;

}



/// <summary>
/// Uses the same numbering, 0 to 2, as the class above but stays a distinct type. Both convert to
/// the same plain int, so the types are interchangeable only through an int.
/// </summary>
public class WdOMathVertAlignType: IEquatable<WdOMathVertAlignType> {

  private readonly int value;
  public static implicit operator int(WdOMathVertAlignType v) { return v.value; }
  public static implicit operator WdOMathVertAlignType(int v) { return new WdOMathVertAlignType(v); }
  public static bool operator ==(WdOMathVertAlignType x, WdOMathVertAlignType y) { return x == (object)y || ( (object)x != null && x.Equals(y)); }
  public static bool operator !=(WdOMathVertAlignType x, WdOMathVertAlignType y) { return ! (x == y); }
  public virtual bool Equals(WdOMathVertAlignType other) { return (object)other != null && value.Equals(other.value); }
  public override bool Equals(object obj) { return obj != null && obj is WdOMathVertAlignType a && Equals(a); }
  public override int GetHashCode() { return value; }

  private WdOMathVertAlignType(int v) { value = v; }

  /// <summary>
  /// Implicitly 0.
  /// </summary>
  public static readonly int wdOMathVertAlignCenter;

  public static readonly int wdOMathVertAlignTop = 1;

  public static readonly int wdOMathVertAlignBottom = 2;

}



/// <summary>
/// Same pattern for four codes, 0 to 3, with no gaps.
/// </summary>
public class WdOMathFracType: IEquatable<WdOMathFracType> {

  private readonly int value;
  public static implicit operator int(WdOMathFracType v) { return v.value; }
  public static implicit operator WdOMathFracType(int v) { return new WdOMathFracType(v); }
  public static bool operator ==(WdOMathFracType x, WdOMathFracType y) { return x == (object)y || ( (object)x != null && x.Equals(y)); }
  public static bool operator !=(WdOMathFracType x, WdOMathFracType y) { return ! (x == y); }
  public virtual bool Equals(WdOMathFracType other) { return (object)other != null && value.Equals(other.value); }
  public override bool Equals(object obj) { return obj != null && obj is WdOMathFracType a && Equals(a); }
  public override int GetHashCode() { return value; }

  private WdOMathFracType(int v) { value = v; }

  /// <summary>
  /// Implicitly 0, the first code of this sequence.
  /// </summary>
  public static readonly int wdOMathFracBar;

  public static readonly int wdOMathFracNoBar = 1;

  public static readonly int wdOMathFracSkw = 2;

  public static readonly int wdOMathFracLin = 3;

}



/// <summary>
/// Same pattern for five codes, 0 to 4. All are in a single run.
/// </summary>
public class WdOMathSpacingRule: IEquatable<WdOMathSpacingRule> {

  private readonly int value;
  public static implicit operator int(WdOMathSpacingRule v) { return v.value; }
  public static implicit operator WdOMathSpacingRule(int v) { return new WdOMathSpacingRule(v); }
  public static bool operator ==(WdOMathSpacingRule x, WdOMathSpacingRule y) { return x == (object)y || ( (object)x != null && x.Equals(y)); }
  public static bool operator !=(WdOMathSpacingRule x, WdOMathSpacingRule y) { return ! (x == y); }
  public virtual bool Equals(WdOMathSpacingRule other) { return (object)other != null && value.Equals(other.value); }
  public override bool Equals(object obj) { return obj != null && obj is WdOMathSpacingRule a && Equals(a); }
  public override int GetHashCode() { return value; }

  private WdOMathSpacingRule(int v) { value = v; }

  /// <summary>
  /// Implicitly 0, the first code of this sequence.
  /// </summary>
  public static readonly int wdOMathSpacingSingle;

  public static readonly int wdOMathSpacing1pt5 = 1;

  public static readonly int wdOMathSpacingDouble = 2;

  public static readonly int wdOMathSpacingExactly = 3;

  public static readonly int wdOMathSpacingMultiple = 4;

}



/// <summary>
/// Same pattern with only two codes, 0 and 1. Any other int still converts but matches neither
/// field.
/// </summary>
public class WdOMathType: IEquatable<WdOMathType> {

  private readonly int value;
  public static implicit operator int(WdOMathType v) { return v.value; }
  public static implicit operator WdOMathType(int v) { return new WdOMathType(v); }
  public static bool operator ==(WdOMathType x, WdOMathType y) { return x == (object)y || ( (object)x != null && x.Equals(y)); }
  public static bool operator !=(WdOMathType x, WdOMathType y) { return ! (x == y); }
  public virtual bool Equals(WdOMathType other) { return (object)other != null && value.Equals(other.value); }
  public override bool Equals(object obj) { return obj != null && obj is WdOMathType a && Equals(a); }
  public override int GetHashCode() { return value; }

  private WdOMathType(int v) { value = v; }

  /// <summary>
  /// Implicitly 0.
  /// </summary>
  public static readonly int wdOMathDisplay;

  public static readonly int wdOMathInline = 1;

}



/// <summary>
/// Same pattern with two codes, 0 and 1.
/// </summary>
public class WdOMathShapeType: IEquatable<WdOMathShapeType> {

  private readonly int value;
  public static implicit operator int(WdOMathShapeType v) { return v.value; }
  public static implicit operator WdOMathShapeType(int v) { return new WdOMathShapeType(v); }
  public static bool operator ==(WdOMathShapeType x, WdOMathShapeType y) { return x == (object)y || ( (object)x != null && x.Equals(y)); }
  public static bool operator !=(WdOMathShapeType x, WdOMathShapeType y) { return ! (x == y); }
  public virtual bool Equals(WdOMathShapeType other) { return (object)other != null && value.Equals(other.value); }
  public override bool Equals(object obj) { return obj != null && obj is WdOMathShapeType a && Equals(a); }
  public override int GetHashCode() { return value; }

  private WdOMathShapeType(int v) { value = v; }

  /// <summary>
  /// Implicitly 0.
  /// </summary>
  public static readonly int wdOMathShapeCentered;

  public static readonly int wdOMathShapeMatch = 1;

}



/// <summary>
/// Codes start at 1 and jump from 4 to 7. The ints 0, 5 and 6 convert to instances that no field
/// names.
/// </summary>
public class WdOMathJc: IEquatable<WdOMathJc> {

  private readonly int value;
  public static implicit operator int(WdOMathJc v) { return v.value; }
  public static implicit operator WdOMathJc(int v) { return new WdOMathJc(v); }
  public static bool operator ==(WdOMathJc x, WdOMathJc y) { return x == (object)y || ( (object)x != null && x.Equals(y)); }
  public static bool operator !=(WdOMathJc x, WdOMathJc y) { return ! (x == y); }
  public virtual bool Equals(WdOMathJc other) { return (object)other != null && value.Equals(other.value); }
  public override bool Equals(object obj) { return obj != null && obj is WdOMathJc a && Equals(a); }
  public override int GetHashCode() { return value; }

  private WdOMathJc(int v) { value = v; }

  public static readonly int wdOMathJcCenterGroup = 1;

  public static readonly int wdOMathJcCenter = 2;

  public static readonly int wdOMathJcLeft = 3;

  public static readonly int wdOMathJcRight = 4;

  /// <summary>
  /// Follows 4 directly in this list even though its value is 7.
  /// </summary>
  public static readonly int wdOMathJcInline = 7;

}



/// <summary>
/// Same pattern with three codes, 0 to 2.
/// </summary>
public class WdOMathBreakBin: IEquatable<WdOMathBreakBin> {

  private readonly int value;
  public static implicit operator int(WdOMathBreakBin v) { return v.value; }
  public static implicit operator WdOMathBreakBin(int v) { return new WdOMathBreakBin(v); }
  public static bool operator ==(WdOMathBreakBin x, WdOMathBreakBin y) { return x == (object)y || ( (object)x != null && x.Equals(y)); }
  public static bool operator !=(WdOMathBreakBin x, WdOMathBreakBin y) { return ! (x == y); }
  public virtual bool Equals(WdOMathBreakBin other) { return (object)other != null && value.Equals(other.value); }
  public override bool Equals(object obj) { return obj != null && obj is WdOMathBreakBin a && Equals(a); }
  public override int GetHashCode() { return value; }

  private WdOMathBreakBin(int v) { value = v; }

  /// <summary>
  /// Implicitly 0.
  /// </summary>
  public static readonly int wdOMathBreakBinBefore;

  public static readonly int wdOMathBreakBinAfter = 1;

  public static readonly int wdOMathBreakBinRepeat = 2;

}



/// <summary>
/// Same pattern with three codes, 0 to 2, numbered like the class above but kept as a separate
/// type.
/// </summary>
public class WdOMathBreakSub: IEquatable<WdOMathBreakSub> {

  private readonly int value;
  public static implicit operator int(WdOMathBreakSub v) { return v.value; }
  public static implicit operator WdOMathBreakSub(int v) { return new WdOMathBreakSub(v); }
  public static bool operator ==(WdOMathBreakSub x, WdOMathBreakSub y) { return x == (object)y || ( (object)x != null && x.Equals(y)); }
  public static bool operator !=(WdOMathBreakSub x, WdOMathBreakSub y) { return ! (x == y); }
  public virtual bool Equals(WdOMathBreakSub other) { return (object)other != null && value.Equals(other.value); }
  public override bool Equals(object obj) { return obj != null && obj is WdOMathBreakSub a && Equals(a); }
  public override int GetHashCode() { return value; }

  private WdOMathBreakSub(int v) { value = v; }

  /// <summary>
  /// Implicitly 0.
  /// </summary>
  public static readonly int wdOMathBreakSubMinusMinus;

  public static readonly int wdOMathBreakSubPlusMinus = 1;

  public static readonly int wdOMathBreakSubMinusPlus = 2;

}



/// <summary>
/// Same pattern with three codes, 0 to 2.
/// </summary>
public class WdReadingLayoutMargin: IEquatable<WdReadingLayoutMargin> {

  private readonly int value;
  public static implicit operator int(WdReadingLayoutMargin v) { return v.value; }
  public static implicit operator WdReadingLayoutMargin(int v) { return new WdReadingLayoutMargin(v); }
  public static bool operator ==(WdReadingLayoutMargin x, WdReadingLayoutMargin y) { return x == (object)y || ( (object)x != null && x.Equals(y)); }
  public static bool operator !=(WdReadingLayoutMargin x, WdReadingLayoutMargin y) { return ! (x == y); }
  public virtual bool Equals(WdReadingLayoutMargin other) { return (object)other != null && value.Equals(other.value); }
  public override bool Equals(object obj) { return obj != null && obj is WdReadingLayoutMargin a && Equals(a); }
  public override int GetHashCode() { return value; }

  private WdReadingLayoutMargin(int v) { value = v; }

  /// <summary>
  /// Implicitly 0, so a wrapper converted from the int default matches this field.
  /// </summary>
  public static readonly int wdAutomaticMargin;

  public static readonly int wdSuppressMargin = 1;

  public static readonly int wdFullMargin = 2;

}



/// <summary>
/// Same pattern with ten codes, 0 through 9, in one unbroken run.
/// </summary>
public class WdContentControlType: IEquatable<WdContentControlType> {

  private readonly int value;
  public static implicit operator int(WdContentControlType v) { return v.value; }
  public static implicit operator WdContentControlType(int v) { return new WdContentControlType(v); }
  public static bool operator ==(WdContentControlType x, WdContentControlType y) { return x == (object)y || ( (object)x != null && x.Equals(y)); }
  public static bool operator !=(WdContentControlType x, WdContentControlType y) { return ! (x == y); }
  public virtual bool Equals(WdContentControlType other) { return (object)other != null && value.Equals(other.value); }
  public override bool Equals(object obj) { return obj != null && obj is WdContentControlType a && Equals(a); }
  public override int GetHashCode() { return value; }

  private WdContentControlType(int v) { value = v; }

  /// <summary>
  /// Implicitly 0, the first of the ten codes.
  /// </summary>
  public static readonly int wdContentControlRichText;

  public static readonly int wdContentControlText = 1;

  public static readonly int wdContentControlPicture = 2;

  public static readonly int wdContentControlComboBox = 3;

  public static readonly int wdContentControlDropdownList = 4;

  public static readonly int wdContentControlBuildingBlockGallery = 5;

  public static readonly int wdContentControlDate = 6;

  public static readonly int wdContentControlGroup = 7;

  public static readonly int wdContentControlCheckBox = 8;

  /// <summary>
  /// The highest code, 9. Converting 10 or more still succeeds but yields an unnamed value.
  /// </summary>
  public static readonly int wdContentControlRepeatingSection = 9;

}



/// <summary>
/// Same pattern with three codes, 0 to 2.
/// </summary>
public class WdCompareDestination: IEquatable<WdCompareDestination> {

  private readonly int value;
  public static implicit operator int(WdCompareDestination v) { return v.value; }
  public static implicit operator WdCompareDestination(int v) { return new WdCompareDestination(v); }
  public static bool operator ==(WdCompareDestination x, WdCompareDestination y) { return x == (object)y || ( (object)x != null && x.Equals(y)); }
  public static bool operator !=(WdCompareDestination x, WdCompareDestination y) { return ! (x == y); }
  public virtual bool Equals(WdCompareDestination other) { return (object)other != null && value.Equals(other.value); }
  public override bool Equals(object obj) { return obj != null && obj is WdCompareDestination a && Equals(a); }
  public override int GetHashCode() { return value; }

  private WdCompareDestination(int v) { value = v; }

  /// <summary>
  /// Implicitly 0.
  /// </summary>
  public static readonly int wdCompareDestinationOriginal;

  public static readonly int wdCompareDestinationRevised = 1;

  public static readonly int wdCompareDestinationNew = 2;

}



/// <summary>
/// Same pattern with two codes, 0 and 1.
/// </summary>
public class WdGranularity: IEquatable<WdGranularity> {

  private readonly int value;
  public static implicit operator int(WdGranularity v) { return v.value; }
  public static implicit operator WdGranularity(int v) { return new WdGranularity(v); }
  public static bool operator ==(WdGranularity x, WdGranularity y) { return x == (object)y || ( (object)x != null && x.Equals(y)); }
  public static bool operator !=(WdGranularity x, WdGranularity y) { return ! (x == y); }
  public virtual bool Equals(WdGranularity other) { return (object)other != null && value.Equals(other.value); }
  public override bool Equals(object obj) { return obj != null && obj is WdGranularity a && Equals(a); }
  public override int GetHashCode() { return value; }

  private WdGranularity(int v) { value = v; }

  /// <summary>
  /// Implicitly 0.
  /// </summary>
  public static readonly int wdGranularityCharLevel;

  public static readonly int wdGranularityWordLevel = 1;

}



/// <summary>
/// Same pattern with three codes, 0 to 2.
/// </summary>
public class WdMergeFormatFrom: IEquatable<WdMergeFormatFrom> {

  private readonly int value;
  public static implicit operator int(WdMergeFormatFrom v) { return v.value; }
  public static implicit operator WdMergeFormatFrom(int v) { return new WdMergeFormatFrom(v); }
  public static bool operator ==(WdMergeFormatFrom x, WdMergeFormatFrom y) { return x == (object)y || ( (object)x != null && x.Equals(y)); }
  public static bool operator !=(WdMergeFormatFrom x, WdMergeFormatFrom y) { return ! (x == y); }
  public virtual bool Equals(WdMergeFormatFrom other) { return (object)other != null && value.Equals(other.value); }
  public override bool Equals(object obj) { return obj != null && obj is WdMergeFormatFrom a && Equals(a); }
  public override int GetHashCode() { return value; }

  private WdMergeFormatFrom(int v) { value = v; }

  /// <summary>
  /// Implicitly 0.
  /// </summary>
  public static readonly int wdMergeFormatFromOriginal;

  public static readonly int wdMergeFormatFromRevised = 1;

  public static readonly int wdMergeFormatFromPrompt = 2;

}



/// <summary>
/// Same pattern with four codes, 0 to 3, in one run.
/// </summary>
public class WdShowSourceDocuments: IEquatable<WdShowSourceDocuments> {

  private readonly int value;
  public static implicit operator int(WdShowSourceDocuments v) { return v.value; }
  public static implicit operator WdShowSourceDocuments(int v) { return new WdShowSourceDocuments(v); }
  public static bool operator ==(WdShowSourceDocuments x, WdShowSourceDocuments y) { return x == (object)y || ( (object)x != null && x.Equals(y)); }
  public static bool operator !=(WdShowSourceDocuments x, WdShowSourceDocuments y) { return ! (x == y); }
  public virtual bool Equals(WdShowSourceDocuments other) { return (object)other != null && value.Equals(other.value); }
  public override bool Equals(object obj) { return obj != null && obj is WdShowSourceDocuments a && Equals(a); }
  public override int GetHashCode() { return value; }

  private WdShowSourceDocuments(int v) { value = v; }

  /// <summary>
  /// Implicitly 0.
  /// </summary>
  public static readonly int wdShowSourceDocumentsNone;

  public static readonly int wdShowSourceDocumentsOriginal = 1;

  public static readonly int wdShowSourceDocumentsRevised = 2;

  public static readonly int wdShowSourceDocumentsBoth = 3;

}



/// <summary>
/// Same pattern with four codes, 0 to 3. It is the last wrapper here and follows the shape of the
/// others exactly.
/// </summary>
public class WdPasteOptions: IEquatable<WdPasteOptions> {

  private readonly int value;
  public static implicit operator int(WdPasteOptions v) { return v.value; }
  public static implicit operator WdPasteOptions(int v) { return new WdPasteOptions(v); }
  public static bool operator ==(WdPasteOptions x, WdPasteOptions y) { return x == (object)y || ( (object)x != null && x.Equals(y)); }
  public static bool operator !=(WdPasteOptions x, WdPasteOptions y) { return ! (x == y); }
  public virtual bool Equals(WdPasteOptions other) { return (object)other != null && value.Equals(other.value); }
  public override bool Equals(object obj) { return obj != null && obj is WdPasteOptions a && Equals(a); }
  public override int GetHashCode() { return value; }

  private WdPasteOptions(int v) { value = v; }

  /// <summary>
  /// Implicitly 0, so an instance converted from 0 equals one converted from this field.
  /// </summary>
  public static readonly int wdKeepSourceFormatting;

  public static readonly int wdMatchDestinationFormatting = 1;

  public static readonly int wdKeepTextOnly = 2;

  public static readonly int wdUseDestinationStyles = 3;

}


}
