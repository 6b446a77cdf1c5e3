/*
 * Defines a family of small classes that each wrap one int to give it a distinct type, each paired
 * with a set of named int codes. Every class follows the same pattern. A private constructor is
 * reachable only through an implicit conversion from int, an implicit conversion returns the
 * number, and equality and hashing work on the wrapped number. The named codes are declared as
 * int, not as the class type, so code stores them in a wrapper variable through the conversion and
 * reads them back as ints. No class checks that a number belongs to its named set, and the classes
 * share no state.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Wraps one of three codes, 0 to 2. Because this is a class rather than a struct, an
	/// unassigned field or variable of this type is null, not a wrapper holding 0.
	/// </summary>
	public class WdCompareTarget : IEquatable<WdCompareTarget>
	{
		/// <summary>
		/// The only instance state, fixed at construction; conversion, equality and hashing all
		/// read it and nothing else.
		/// </summary>
		private readonly int value;

		/// <summary>
		/// Reads the field directly, so converting a null reference throws a NullReferenceException
		/// instead of producing a number.
		/// </summary>
		public static implicit operator int(WdCompareTarget v) {
			return v.value;
		}

		/// <summary>
		/// Allocates a new instance on every conversion and accepts any int. Converting 2 twice
		/// gives two distinct objects that still compare equal, and converting 7 succeeds even
		/// though no code here is named 7.
		/// </summary>
		public static implicit operator WdCompareTarget(int v) {
			return new WdCompareTarget(v);
		}

		/// <summary>
		/// Traced cases: both operands null gives true; a null left operand with a non-null right
		/// gives false; a non-null left operand with a null right reaches Equals, which returns
		/// false; two separate instances both made from 2 reach Equals and compare 2 with 2, giving
		/// true.
		/// </summary>
		public static bool operator ==(WdCompareTarget x, WdCompareTarget y) {
			// The identity test handles the same instance and the both-null case without reading
			// any field.
			if (!ReferenceEquals(x, y)) {
				// Without this guard, a null left operand would throw when Equals is called on it.
				if (x is null) {
					return false;
				}
				return x.Equals(y);
			}
			return true;
		}

		/// <summary>
		/// Defined as the negation of ==, so the two operators cannot disagree for any pair, nulls
		/// included.
		/// </summary>
		public static bool operator !=(WdCompareTarget x, WdCompareTarget y) {
			return !(x == y);
		}

		/// <summary>
		/// Compares only the wrapped numbers; a null argument yields false and never throws.
		/// </summary>
		public virtual bool Equals(WdCompareTarget other) {
			if (other is object) {
				return this.value.Equals(other.value);
			}
			return false;
		}

		/// <summary>
		/// An argument of any other type fails the as cast and yields false. For example, a boxed
		/// int 1 is not equal to a wrapper holding 1, even though the wrapper converts implicitly
		/// to 1.
		/// </summary>
		public override bool Equals(object obj) {
			if (obj is object) {
				var other = obj as WdCompareTarget;
				if (other is object) {
					return this.Equals(other);
				}
			}
			return false;
		}

		/// <summary>
		/// Returns the number itself, so equal wrappers always hash alike, which keeps hashing
		/// consistent with Equals. The codes 0, 1 and 2 hash to 0, 1 and 2.
		/// </summary>
		public override int GetHashCode() {
			return this.value;
		}

		/// <summary>
		/// Private, so the implicit conversion from int is the only way to create an instance, and
		/// no type outside this class can derive from it.
		/// </summary>
		private WdCompareTarget(int v) {
			this.value = v;
		}

		/// <summary>
		/// These are static readonly fields, not const, so they are not compile-time constants and
		/// cannot serve as switch case labels or attribute arguments. Assigning one to a variable
		/// of the class type goes through the implicit conversion.
		/// </summary>
		public static readonly int wdCompareTargetSelected = 0;
		public static readonly int wdCompareTargetCurrent = 1;
		public static readonly int wdCompareTargetNew = 2;
	}

	/// <summary>
	/// A separate type from WdCompareTarget with the same numbers 0 to 2. Neither type converts to
	/// the other directly; a value passes between them only through int.
	/// </summary>
	public class WdMergeTarget : IEquatable<WdMergeTarget>
	{
		private readonly int value;

		/// <summary>
		/// Like the other conversions to int, this throws on a null operand because it reads the
		/// field directly.
		/// </summary>
		public static implicit operator int(WdMergeTarget v) {
			return v.value;
		}

		public static implicit operator WdMergeTarget(int v) {
			return new WdMergeTarget(v);
		}

		/// <summary>
		/// A WdMergeTarget made from 1 equals another made from 1 through Equals, even though the
		/// two are different objects created by separate conversions.
		/// </summary>
		public static bool operator ==(WdMergeTarget x, WdMergeTarget y) {
			if (!ReferenceEquals(x, y)) {
				if (x is null) {
					return false;
				}
				return x.Equals(y);
			}
			return true;
		}

		public static bool operator !=(WdMergeTarget x, WdMergeTarget y) {
			return !(x == y);
		}

		public virtual bool Equals(WdMergeTarget other) {
			if (other is object) {
				return this.value.Equals(other.value);
			}
			return false;
		}

		public override bool Equals(object obj) {
			if (obj is object) {
				var other = obj as WdMergeTarget;
				if (other is object) {
					return this.Equals(other);
				}
			}
			return false;
		}

		/// <summary>
		/// Hash values are the codes 0 to 2 themselves.
		/// </summary>
		public override int GetHashCode() {
			return this.value;
		}

		private WdMergeTarget(int v) {
			this.value = v;
		}

		/// <summary>
		/// Codes run 0 to 2 in the order Selected, Current, New.
		/// </summary>
		public static readonly int wdMergeTargetSelected = 0;
		public static readonly int wdMergeTargetCurrent = 1;
		public static readonly int wdMergeTargetNew = 2;
	}

	/// <summary>
	/// Three codes, 0 to 2. The order differs from the two previous classes: here Current is 0 and
	/// Selected is 1, while in WdCompareTarget Selected is 0 and Current is 1. Code that maps
	/// between these types by number must take this into account.
	/// </summary>
	public class WdUseFormattingFrom : IEquatable<WdUseFormattingFrom>
	{
		private readonly int value;

		public static implicit operator int(WdUseFormattingFrom v) {
			return v.value;
		}

		public static implicit operator WdUseFormattingFrom(int v) {
			return new WdUseFormattingFrom(v);
		}

		/// <summary>
		/// Comparing a wrapper made from wdFormattingFromPrompt (2) with one made from
		/// wdFormattingFromCurrent (0) passes the identity test, reaches Equals, compares 2 with 0,
		/// and returns false.
		/// </summary>
		public static bool operator ==(WdUseFormattingFrom x, WdUseFormattingFrom y) {
			if (!ReferenceEquals(x, y)) {
				if (x is null) {
					return false;
				}
				return x.Equals(y);
			}
			return true;
		}

		public static bool operator !=(WdUseFormattingFrom x, WdUseFormattingFrom y) {
			return !(x == y);
		}

		public virtual bool Equals(WdUseFormattingFrom other) {
			if (other is object) {
				return this.value.Equals(other.value);
			}
			return false;
		}

		public override bool Equals(object obj) {
			if (obj is object) {
				var other = obj as WdUseFormattingFrom;
				if (other is object) {
					return this.Equals(other);
				}
			}
			return false;
		}

		public override int GetHashCode() {
			return this.value;
		}

		private WdUseFormattingFrom(int v) {
			this.value = v;
		}

		/// <summary>
		/// Current, Selected and Prompt take 0, 1 and 2 in that order.
		/// </summary>
		public static readonly int wdFormattingFromCurrent = 0;
		public static readonly int wdFormattingFromSelected = 1;
		public static readonly int wdFormattingFromPrompt = 2;
	}

	/// <summary>
	/// Only two codes, 0 and 1. Any other int still converts without complaint.
	/// </summary>
	public class WdRevisionsView : IEquatable<WdRevisionsView>
	{
		private readonly int value;

		public static implicit operator int(WdRevisionsView v) {
			return v.value;
		}

		public static implicit operator WdRevisionsView(int v) {
			return new WdRevisionsView(v);
		}

		public static bool operator ==(WdRevisionsView x, WdRevisionsView y) {
			if (!ReferenceEquals(x, y)) {
				if (x is null) {
					return false;
				}
				return x.Equals(y);
			}
			return true;
		}

		public static bool operator !=(WdRevisionsView x, WdRevisionsView y) {
			return !(x == y);
		}

		public virtual bool Equals(WdRevisionsView other) {
			if (other is object) {
				return this.value.Equals(other.value);
			}
			return false;
		}

		/// <summary>
		/// A WdRevisionsMode wrapper holding 0 is not equal to a WdRevisionsView wrapper holding 0:
		/// the as cast yields null, so this returns false.
		/// </summary>
		public override bool Equals(object obj) {
			if (obj is object) {
				var other = obj as WdRevisionsView;
				if (other is object) {
					return this.Equals(other);
				}
			}
			return false;
		}

		public override int GetHashCode() {
			return this.value;
		}

		private WdRevisionsView(int v) {
			this.value = v;
		}

		/// <summary>
		/// Final is 0 and Original is 1.
		/// </summary>
		public static readonly int wdRevisionsViewFinal = 0;
		public static readonly int wdRevisionsViewOriginal = 1;
	}

	/// <summary>
	/// Three codes, 0 to 2, stored the same way as in the other classes.
	/// </summary>
	public class WdRevisionsMode : IEquatable<WdRevisionsMode>
	{
		private readonly int value;

		public static implicit operator int(WdRevisionsMode v) {
			return v.value;
		}

		public static implicit operator WdRevisionsMode(int v) {
			return new WdRevisionsMode(v);
		}

		public static bool operator ==(WdRevisionsMode x, WdRevisionsMode y) {
			if (!ReferenceEquals(x, y)) {
				if (x is null) {
					return false;
				}
				return x.Equals(y);
			}
			return true;
		}

		public static bool operator !=(WdRevisionsMode x, WdRevisionsMode y) {
			return !(x == y);
		}

		public virtual bool Equals(WdRevisionsMode other) {
			if (other is object) {
				return this.value.Equals(other.value);
			}
			return false;
		}

		public override bool Equals(object obj) {
			if (obj is object) {
				var other = obj as WdRevisionsMode;
				if (other is object) {
					return this.Equals(other);
				}
			}
			return false;
		}

		public override int GetHashCode() {
			return this.value;
		}

		private WdRevisionsMode(int v) {
			this.value = v;
		}

		/// <summary>
		/// Balloon, InLine and Mixed take 0, 1 and 2.
		/// </summary>
		public static readonly int wdBalloonRevisions = 0;
		public static readonly int wdInLineRevisions = 1;
		public static readonly int wdMixedRevisions = 2;
	}

	/// <summary>
	/// Two codes, 0 and 1, choosing between two kinds of width value.
	/// </summary>
	public class WdRevisionsBalloonWidthType : IEquatable<WdRevisionsBalloonWidthType>
	{
		private readonly int value;

		public static implicit operator int(WdRevisionsBalloonWidthType v) {
			return v.value;
		}

		public static implicit operator WdRevisionsBalloonWidthType(int v) {
			return new WdRevisionsBalloonWidthType(v);
		}

		public static bool operator ==(WdRevisionsBalloonWidthType x, WdRevisionsBalloonWidthType y) {
			if (!ReferenceEquals(x, y)) {
				if (x is null) {
					return false;
				}
				return x.Equals(y);
			}
			return true;
		}

		public static bool operator !=(WdRevisionsBalloonWidthType x, WdRevisionsBalloonWidthType y) {
			return !(x == y);
		}

		public virtual bool Equals(WdRevisionsBalloonWidthType other) {
			if (other is object) {
				return this.value.Equals(other.value);
			}
			return false;
		}

		public override bool Equals(object obj) {
			if (obj is object) {
				var other = obj as WdRevisionsBalloonWidthType;
				if (other is object) {
					return this.Equals(other);
				}
			}
			return false;
		}

		public override int GetHashCode() {
			return this.value;
		}

		private WdRevisionsBalloonWidthType(int v) {
			this.value = v;
		}

		/// <summary>
		/// Percent is 0 and Points is 1.
		/// </summary>
		public static readonly int wdBalloonWidthPercent = 0;
		public static readonly int wdBalloonWidthPoints = 1;
	}

	/// <summary>
	/// Three codes, 0 to 2.
	/// </summary>
	public class WdRevisionsBalloonPrintOrientation : IEquatable<WdRevisionsBalloonPrintOrientation>
	{
		private readonly int value;

		public static implicit operator int(WdRevisionsBalloonPrintOrientation v) {
			return v.value;
		}

		public static implicit operator WdRevisionsBalloonPrintOrientation(int v) {
			return new WdRevisionsBalloonPrintOrientation(v);
		}

		public static bool operator ==(WdRevisionsBalloonPrintOrientation x, WdRevisionsBalloonPrintOrientation y) {
			if (!ReferenceEquals(x, y)) {
				if (x is null) {
					return false;
				}
				return x.Equals(y);
			}
			return true;
		}

		public static bool operator !=(WdRevisionsBalloonPrintOrientation x, WdRevisionsBalloonPrintOrientation y) {
			return !(x == y);
		}

		public virtual bool Equals(WdRevisionsBalloonPrintOrientation other) {
			if (other is object) {
				return this.value.Equals(other.value);
			}
			return false;
		}

		public override bool Equals(object obj) {
			if (obj is object) {
				var other = obj as WdRevisionsBalloonPrintOrientation;
				if (other is object) {
					return this.Equals(other);
				}
			}
			return false;
		}

		public override int GetHashCode() {
			return this.value;
		}

		private WdRevisionsBalloonPrintOrientation(int v) {
			this.value = v;
		}

		/// <summary>
		/// Auto, Preserve and ForceLandscape take 0, 1 and 2.
		/// </summary>
		public static readonly int wdBalloonPrintOrientationAuto = 0;
		public static readonly int wdBalloonPrintOrientationPreserve = 1;
		public static readonly int wdBalloonPrintOrientationForceLandscape = 2;
	}

	/// <summary>
	/// Two codes, 0 and 1, one per side.
	/// </summary>
	public class WdRevisionsBalloonMargin : IEquatable<WdRevisionsBalloonMargin>
	{
		private readonly int value;

		public static implicit operator int(WdRevisionsBalloonMargin v) {
			return v.value;
		}

		public static implicit operator WdRevisionsBalloonMargin(int v) {
			return new WdRevisionsBalloonMargin(v);
		}

		public static bool operator ==(WdRevisionsBalloonMargin x, WdRevisionsBalloonMargin y) {
			if (!ReferenceEquals(x, y)) {
				if (x is null) {
					return false;
				}
				return x.Equals(y);
			}
			return true;
		}

		public static bool operator !=(WdRevisionsBalloonMargin x, WdRevisionsBalloonMargin y) {
			return !(x == y);
		}

		public virtual bool Equals(WdRevisionsBalloonMargin other) {
			if (other is object) {
				return this.value.Equals(other.value);
			}
			return false;
		}

		public override bool Equals(object obj) {
			if (obj is object) {
				var other = obj as WdRevisionsBalloonMargin;
				if (other is object) {
					return this.Equals(other);
				}
			}
			return false;
		}

		public override int GetHashCode() {
			return this.value;
		}

		private WdRevisionsBalloonMargin(int v) {
			this.value = v;
		}

		/// <summary>
		/// Left is 0 and Right is 1.
		/// </summary>
		public static readonly int wdLeftMargin = 0;
		public static readonly int wdRightMargin = 1;
	}

	/// <summary>
	/// The largest set here: 24 codes running 0 to 23 with no gaps. A number outside that range
	/// still converts to an instance.
	/// </summary>
	public class WdTaskPanes : IEquatable<WdTaskPanes>
	{
		private readonly int value;

		public static implicit operator int(WdTaskPanes v) {
			return v.value;
		}

		public static implicit operator WdTaskPanes(int v) {
			return new WdTaskPanes(v);
		}

		public static bool operator ==(WdTaskPanes x, WdTaskPanes y) {
			if (!ReferenceEquals(x, y)) {
				if (x is null) {
					return false;
				}
				return x.Equals(y);
			}
			return true;
		}

		public static bool operator !=(WdTaskPanes x, WdTaskPanes y) {
			return !(x == y);
		}

		public virtual bool Equals(WdTaskPanes other) {
			if (other is object) {
				return this.value.Equals(other.value);
			}
			return false;
		}

		public override bool Equals(object obj) {
			if (obj is object) {
				var other = obj as WdTaskPanes;
				if (other is object) {
					return this.Equals(other);
				}
			}
			return false;
		}

		/// <summary>
		/// Hash values range from 0 to 23 for the named codes, one per code, so no two named codes
		/// collide.
		/// </summary>
		public override int GetHashCode() {
			return this.value;
		}

		private WdTaskPanes(int v) {
			this.value = v;
		}

		/// <summary>
		/// The codes are contiguous from 0, so each name's number is its position in this list.
		/// </summary>
		public static readonly int wdTaskPaneFormatting = 0;
		public static readonly int wdTaskPaneRevealFormatting = 1;
		public static readonly int wdTaskPaneMailMerge = 2;
		public static readonly int wdTaskPaneTranslate = 3;
		public static readonly int wdTaskPaneSearch = 4;
		public static readonly int wdTaskPaneXMLStructure = 5;
		public static readonly int wdTaskPaneDocumentProtection = 6;
		public static readonly int wdTaskPaneDocumentActions = 7;
		public static readonly int wdTaskPaneSharedWorkspace = 8;
		public static readonly int wdTaskPaneHelp = 9;
		public static readonly int wdTaskPaneResearch = 10;
		public static readonly int wdTaskPaneFaxService = 11;
		public static readonly int wdTaskPaneXMLDocument = 12;
		public static readonly int wdTaskPaneDocumentUpdates = 13;
		public static readonly int wdTaskPaneSignature = 14;
		public static readonly int wdTaskPaneStyleInspector = 15;
		public static readonly int wdTaskPaneDocumentManagement = 16;
		public static readonly int wdTaskPaneApplyStyles = 17;
		public static readonly int wdTaskPaneNav = 18;
		public static readonly int wdTaskPaneSelection = 19;
		public static readonly int wdTaskPaneProofing = 20;
		public static readonly int wdTaskPaneXMLMapping = 21;
		public static readonly int wdTaskPaneRevPaneFlex = 22;
		public static readonly int wdTaskPaneThesaurus = 23;
	}

	/// <summary>
	/// Six codes, 0 to 5, covering style filters and formatting filters.
	/// </summary>
	public class WdShowFilter : IEquatable<WdShowFilter>
	{
		private readonly int value;

		public static implicit operator int(WdShowFilter v) {
			return v.value;
		}

		public static implicit operator WdShowFilter(int v) {
			return new WdShowFilter(v);
		}

		public static bool operator ==(WdShowFilter x, WdShowFilter y) {
			if (!ReferenceEquals(x, y)) {
				if (x is null) {
					return false;
				}
				return x.Equals(y);
			}
			return true;
		}

		public static bool operator !=(WdShowFilter x, WdShowFilter y) {
			return !(x == y);
		}

		public virtual bool Equals(WdShowFilter other) {
			if (other is object) {
				return this.value.Equals(other.value);
			}
			return false;
		}

		public override bool Equals(object obj) {
			if (obj is object) {
				var other = obj as WdShowFilter;
				if (other is object) {
					return this.Equals(other);
				}
			}
			return false;
		}

		public override int GetHashCode() {
			return this.value;
		}

		private WdShowFilter(int v) {
			this.value = v;
		}

		/// <summary>
		/// The three style filters take 0 to 2 and the three formatting filters take 3 to 5.
		/// </summary>
		public static readonly int wdShowFilterStylesAvailable = 0;
		public static readonly int wdShowFilterStylesInUse = 1;
		public static readonly int wdShowFilterStylesAll = 2;
		public static readonly int wdShowFilterFormattingInUse = 3;
		public static readonly int wdShowFilterFormattingAvailable = 4;
		public static readonly int wdShowFilterFormattingRecommended = 5;
	}

	/// <summary>
	/// Nine codes, 0 to 8, with no gaps.
	/// </summary>
	public class WdMergeSubType : IEquatable<WdMergeSubType>
	{
		private readonly int value;

		public static implicit operator int(WdMergeSubType v) {
			return v.value;
		}

		public static implicit operator WdMergeSubType(int v) {
			return new WdMergeSubType(v);
		}

		public static bool operator ==(WdMergeSubType x, WdMergeSubType y) {
			if (!ReferenceEquals(x, y)) {
				if (x is null) {
					return false;
				}
				return x.Equals(y);
			}
			return true;
		}

		public static bool operator !=(WdMergeSubType x, WdMergeSubType y) {
			return !(x == y);
		}

		public virtual bool Equals(WdMergeSubType other) {
			if (other is object) {
				return this.value.Equals(other.value);
			}
			return false;
		}

		public override bool Equals(object obj) {
			if (obj is object) {
				var other = obj as WdMergeSubType;
				if (other is object) {
					return this.Equals(other);
				}
			}
			return false;
		}

		public override int GetHashCode() {
			return this.value;
		}

		private WdMergeSubType(int v) {
			this.value = v;
		}

		/// <summary>
		/// Other is 0, and the remaining eight names follow in order up to 8.
		/// </summary>
		public static readonly int wdMergeSubTypeOther = 0;
		public static readonly int wdMergeSubTypeAccess = 1;
		public static readonly int wdMergeSubTypeOAL = 2;
		public static readonly int wdMergeSubTypeOLEDBWord = 3;
		public static readonly int wdMergeSubTypeWorks = 4;
		public static readonly int wdMergeSubTypeOLEDBText = 5;
		public static readonly int wdMergeSubTypeOutlook = 6;
		public static readonly int wdMergeSubTypeWord = 7;
		public static readonly int wdMergeSubTypeWord2000 = 8;
	}

	/// <summary>
	/// Two codes, 0 and 1.
	/// </summary>
	public class WdDocumentDirection : IEquatable<WdDocumentDirection>
	{
		private readonly int value;

		public static implicit operator int(WdDocumentDirection v) {
			return v.value;
		}

		public static implicit operator WdDocumentDirection(int v) {
			return new WdDocumentDirection(v);
		}

		public static bool operator ==(WdDocumentDirection x, WdDocumentDirection y) {
			if (!ReferenceEquals(x, y)) {
				if (x is null) {
					return false;
				}
				return x.Equals(y);
			}
			return true;
		}

		public static bool operator !=(WdDocumentDirection x, WdDocumentDirection y) {
			return !(x == y);
		}

		public virtual bool Equals(WdDocumentDirection other) {
			if (other is object) {
				return this.value.Equals(other.value);
			}
			return false;
		}

		public override bool Equals(object obj) {
			if (obj is object) {
				var other = obj as WdDocumentDirection;
				if (other is object) {
					return this.Equals(other);
				}
			}
			return false;
		}

		public override int GetHashCode() {
			return this.value;
		}

		private WdDocumentDirection(int v) {
			this.value = v;
		}

		/// <summary>
		/// LeftToRight is 0 and RightToLeft is 1.
		/// </summary>
		public static readonly int wdLeftToRight = 0;
		public static readonly int wdRightToLeft = 1;
	}

	/// <summary>
	/// Holds three non-contiguous codes in the thousands rather than a run from 0. Numbers between
	/// them are not named here.
	/// </summary>
	public class WdLanguageID2000 : IEquatable<WdLanguageID2000>
	{
		private readonly int value;

		public static implicit operator int(WdLanguageID2000 v) {
			return v.value;
		}

		public static implicit operator WdLanguageID2000(int v) {
			return new WdLanguageID2000(v);
		}

		public static bool operator ==(WdLanguageID2000 x, WdLanguageID2000 y) {
			if (!ReferenceEquals(x, y)) {
				if (x is null) {
					return false;
				}
				return x.Equals(y);
			}
			return true;
		}

		public static bool operator !=(WdLanguageID2000 x, WdLanguageID2000 y) {
			return !(x == y);
		}

		public virtual bool Equals(WdLanguageID2000 other) {
			if (other is object) {
				return this.value.Equals(other.value);
			}
			return false;
		}

		public override bool Equals(object obj) {
			if (obj is object) {
				var other = obj as WdLanguageID2000;
				if (other is object) {
					return this.Equals(other);
				}
			}
			return false;
		}

		/// <summary>
		/// Returns the code unchanged, so wrappers for the named codes hash to 3076, 5124 and
		/// 11273.
		/// </summary>
		public override int GetHashCode() {
			return this.value;
		}

		private WdLanguageID2000(int v) {
			this.value = v;
		}

		/// <summary>
		/// The numbers are used exactly as given and are not derived from one another.
		/// </summary>
		public static readonly int wdChineseHongKong = 3076;
		public static readonly int wdChineseMacao = 5124;
		public static readonly int wdEnglishTrinidad = 11273;
	}

	/// <summary>
	/// Fourteen codes, 0 to 13, contiguous.
	/// </summary>
	public class WdRectangleType : IEquatable<WdRectangleType>
	{
		private readonly int value;

		public static implicit operator int(WdRectangleType v) {
			return v.value;
		}

		public static implicit operator WdRectangleType(int v) {
			return new WdRectangleType(v);
		}

		public static bool operator ==(WdRectangleType x, WdRectangleType y) {
			if (!ReferenceEquals(x, y)) {
				if (x is null) {
					return false;
				}
				return x.Equals(y);
			}
			return true;
		}

		public static bool operator !=(WdRectangleType x, WdRectangleType y) {
			return !(x == y);
		}

		/// <summary>
		/// Comparing wdSelection (6) with wdSystem (7) gives false here, because only the stored
		/// numbers are compared.
		/// </summary>
		public virtual bool Equals(WdRectangleType other) {
			if (other is object) {
				return this.value.Equals(other.value);
			}
			return false;
		}

		public override bool Equals(object obj) {
			if (obj is object) {
				var other = obj as WdRectangleType;
				if (other is object) {
					return this.Equals(other);
				}
			}
			return false;
		}

		public override int GetHashCode() {
			return this.value;
		}

		private WdRectangleType(int v) {
			this.value = v;
		}

		/// <summary>
		/// Numbering is positional from 0 to 13 in the order listed.
		/// </summary>
		public static readonly int wdTextRectangle = 0;
		public static readonly int wdShapeRectangle = 1;
		public static readonly int wdMarkupRectangle = 2;
		public static readonly int wdMarkupRectangleButton = 3;
		public static readonly int wdPageBorderRectangle = 4;
		public static readonly int wdLineBetweenColumnRectangle = 5;
		public static readonly int wdSelection = 6;
		public static readonly int wdSystem = 7;
		public static readonly int wdMarkupRectangleArea = 8;
		public static readonly int wdReadingModeNavigation = 9;
		public static readonly int wdMarkupRectangleMoveMatch = 10;
		public static readonly int wdReadingModePanningArea = 11;
		public static readonly int wdMailNavArea = 12;
		public static readonly int wdDocumentControlRectangle = 13;
	}

	/// <summary>
	/// Two codes, 0 and 1.
	/// </summary>
	public class WdLineType : IEquatable<WdLineType>
	{
		private readonly int value;

		public static implicit operator int(WdLineType v) {
			return v.value;
		}

		public static implicit operator WdLineType(int v) {
			return new WdLineType(v);
		}

		public static bool operator ==(WdLineType x, WdLineType y) {
			if (!ReferenceEquals(x, y)) {
				if (x is null) {
					return false;
				}
				return x.Equals(y);
			}
			return true;
		}

		public static bool operator !=(WdLineType x, WdLineType y) {
			return !(x == y);
		}

		public virtual bool Equals(WdLineType other) {
			if (other is object) {
				return this.value.Equals(other.value);
			}
			return false;
		}

		public override bool Equals(object obj) {
			if (obj is object) {
				var other = obj as WdLineType;
				if (other is object) {
					return this.Equals(other);
				}
			}
			return false;
		}

		public override int GetHashCode() {
			return this.value;
		}

		private WdLineType(int v) {
			this.value = v;
		}

		/// <summary>
		/// TextLine is 0 and TableRow is 1.
		/// </summary>
		public static readonly int wdTextLine = 0;
		public static readonly int wdTableRow = 1;
	}

	/// <summary>
	/// The only two codes start at 1, not 0. Converting 0 still creates an instance, but it matches
	/// neither name.
	/// </summary>
	public class WdXMLNodeType : IEquatable<WdXMLNodeType>
	{
		private readonly int value;

		public static implicit operator int(WdXMLNodeType v) {
			return v.value;
		}

		public static implicit operator WdXMLNodeType(int v) {
			return new WdXMLNodeType(v);
		}

		public static bool operator ==(WdXMLNodeType x, WdXMLNodeType y) {
			if (!ReferenceEquals(x, y)) {
				if (x is null) {
					return false;
				}
				return x.Equals(y);
			}
			return true;
		}

		public static bool operator !=(WdXMLNodeType x, WdXMLNodeType y) {
			return !(x == y);
		}

		public virtual bool Equals(WdXMLNodeType other) {
			if (other is object) {
				return this.value.Equals(other.value);
			}
			return false;
		}

		public override bool Equals(object obj) {
			if (obj is object) {
				var other = obj as WdXMLNodeType;
				if (other is object) {
					return this.Equals(other);
				}
			}
			return false;
		}

		public override int GetHashCode() {
			return this.value;
		}

		private WdXMLNodeType(int v) {
			this.value = v;
		}

		/// <summary>
		/// Element is 1 and Attribute is 2; no name here uses 0.
		/// </summary>
		public static readonly int wdXMLNodeElement = 1;
		public static readonly int wdXMLNodeAttribute = 2;
	}

	/// <summary>
	/// Three codes, 0 to 2.
	/// </summary>
	public class WdXMLSelectionChangeReason : IEquatable<WdXMLSelectionChangeReason>
	{
		private readonly int value;

		public static implicit operator int(WdXMLSelectionChangeReason v) {
			return v.value;
		}

		public static implicit operator WdXMLSelectionChangeReason(int v) {
			return new WdXMLSelectionChangeReason(v);
		}

		public static bool operator ==(WdXMLSelectionChangeReason x, WdXMLSelectionChangeReason y) {
			if (!ReferenceEquals(x, y)) {
				if (x is null) {
					return false;
				}
				return x.Equals(y);
			}
			return true;
		}

		public static bool operator !=(WdXMLSelectionChangeReason x, WdXMLSelectionChangeReason y) {
			return !(x == y);
		}

		public virtual bool Equals(WdXMLSelectionChangeReason other) {
			if (other is object) {
				return this.value.Equals(other.value);
			}
			return false;
		}

		public override bool Equals(object obj) {
			if (obj is object) {
				var other = obj as WdXMLSelectionChangeReason;
				if (other is object) {
					return this.Equals(other);
				}
			}
			return false;
		}

		public override int GetHashCode() {
			return this.value;
		}

		private WdXMLSelectionChangeReason(int v) {
			this.value = v;
		}

		/// <summary>
		/// Move is 0, Insert is 1 and Delete is 2.
		/// </summary>
		public static readonly int wdXMLSelectionChangeReasonMove = 0;
		public static readonly int wdXMLSelectionChangeReasonInsert = 1;
		public static readonly int wdXMLSelectionChangeReasonDelete = 2;
	}

	/// <summary>
	/// Four codes, 0 to 3.
	/// </summary>
	public class WdXMLNodeLevel : IEquatable<WdXMLNodeLevel>
	{
		private readonly int value;

		public static implicit operator int(WdXMLNodeLevel v) {
			return v.value;
		}

		public static implicit operator WdXMLNodeLevel(int v) {
			return new WdXMLNodeLevel(v);
		}

		public static bool operator ==(WdXMLNodeLevel x, WdXMLNodeLevel y) {
			if (!ReferenceEquals(x, y)) {
				if (x is null) {
					return false;
				}
				return x.Equals(y);
			}
			return true;
		}

		public static bool operator !=(WdXMLNodeLevel x, WdXMLNodeLevel y) {
			return !(x == y);
		}

		public virtual bool Equals(WdXMLNodeLevel other) {
			if (other is object) {
				return this.value.Equals(other.value);
			}
			return false;
		}

		public override bool Equals(object obj) {
			if (obj is object) {
				var other = obj as WdXMLNodeLevel;
				if (other is object) {
					return this.Equals(other);
				}
			}
			return false;
		}

		public override int GetHashCode() {
			return this.value;
		}

		private WdXMLNodeLevel(int v) {
			this.value = v;
		}

		/// <summary>
		/// Inline, Paragraph, Row and Cell take 0 to 3 in that order.
		/// </summary>
		public static readonly int wdXMLNodeLevelInline = 0;
		public static readonly int wdXMLNodeLevelParagraph = 1;
		public static readonly int wdXMLNodeLevelRow = 2;
		public static readonly int wdXMLNodeLevelCell = 3;
	}

	/// <summary>
	/// Sixteen codes, 1 to 16. Like WdXMLNodeType, this set starts at 1, so 0 is not a named code.
	/// </summary>
	public class WdSmartTagControlType : IEquatable<WdSmartTagControlType>
	{
		private readonly int value;

		public static implicit operator int(WdSmartTagControlType v) {
			return v.value;
		}

		public static implicit operator WdSmartTagControlType(int v) {
			return new WdSmartTagControlType(v);
		}

		public static bool operator ==(WdSmartTagControlType x, WdSmartTagControlType y) {
			if (!ReferenceEquals(x, y)) {
				if (x is null) {
					return false;
				}
				return x.Equals(y);
			}
			return true;
		}

		public static bool operator !=(WdSmartTagControlType x, WdSmartTagControlType y) {
			return !(x == y);
		}

		public virtual bool Equals(WdSmartTagControlType other) {
			if (other is object) {
				return this.value.Equals(other.value);
			}
			return false;
		}

		public override bool Equals(object obj) {
			if (obj is object) {
				var other = obj as WdSmartTagControlType;
				if (other is object) {
					return this.Equals(other);
				}
			}
			return false;
		}

		public override int GetHashCode() {
			return this.value;
		}

		private WdSmartTagControlType(int v) {
			this.value = v;
		}

		/// <summary>
		/// The codes are contiguous from 1, so each name's number is one more than its position
		/// from 0.
		/// </summary>
		public static readonly int wdControlSmartTag = 1;
		public static readonly int wdControlLink = 2;
		public static readonly int wdControlHelp = 3;
		public static readonly int wdControlHelpURL = 4;
		public static readonly int wdControlSeparator = 5;
		public static readonly int wdControlButton = 6;
		public static readonly int wdControlLabel = 7;
		public static readonly int wdControlImage = 8;
		public static readonly int wdControlCheckbox = 9;
		public static readonly int wdControlTextbox = 10;
		public static readonly int wdControlListbox = 11;
		public static readonly int wdControlCombo = 12;
		public static readonly int wdControlActiveX = 13;
		public static readonly int wdControlDocumentFragment = 14;
		public static readonly int wdControlDocumentFragmentURL = 15;
		public static readonly int wdControlRadioGroup = 16;
	}

	/// <summary>
	/// Four negative, non-contiguous codes: -1, -4, -5 and -6. The values -2 and -3 are not named.
	/// </summary>
	public class WdEditorType : IEquatable<WdEditorType>
	{
		private readonly int value;

		public static implicit operator int(WdEditorType v) {
			return v.value;
		}

		public static implicit operator WdEditorType(int v) {
			return new WdEditorType(v);
		}

		public static bool operator ==(WdEditorType x, WdEditorType y) {
			if (!ReferenceEquals(x, y)) {
				if (x is null) {
					return false;
				}
				return x.Equals(y);
			}
			return true;
		}

		public static bool operator !=(WdEditorType x, WdEditorType y) {
			return !(x == y);
		}

		public virtual bool Equals(WdEditorType other) {
			if (other is object) {
				return this.value.Equals(other.value);
			}
			return false;
		}

		public override bool Equals(object obj) {
			if (obj is object) {
				var other = obj as WdEditorType;
				if (other is object) {
					return this.Equals(other);
				}
			}
			return false;
		}

		/// <summary>
		/// Returns the negative code unchanged. For example, a wrapper made from wdEditorEveryone
		/// hashes to -1, which is a valid hash value.
		/// </summary>
		public override int GetHashCode() {
			return this.value;
		}

		private WdEditorType(int v) {
			this.value = v;
		}

		/// <summary>
		/// These numbers are fixed as written; they do not follow from one another.
		/// </summary>
		public static readonly int wdEditorEveryone = -1;
		public static readonly int wdEditorOwners = -4;
		public static readonly int wdEditorEditors = -5;
		public static readonly int wdEditorCurrent = -6;
	}

	/// <summary>
	/// Two codes: 0 and one large negative number. Both pass through the conversions unchanged.
	/// </summary>
	public class WdXMLValidationStatus : IEquatable<WdXMLValidationStatus>
	{
		private readonly int value;

		public static implicit operator int(WdXMLValidationStatus v) {
			return v.value;
		}

		public static implicit operator WdXMLValidationStatus(int v) {
			return new WdXMLValidationStatus(v);
		}

		public static bool operator ==(WdXMLValidationStatus x, WdXMLValidationStatus y) {
			if (!ReferenceEquals(x, y)) {
				if (x is null) {
					return false;
				}
				return x.Equals(y);
			}
			return true;
		}

		public static bool operator !=(WdXMLValidationStatus x, WdXMLValidationStatus y) {
			return !(x == y);
		}

		public virtual bool Equals(WdXMLValidationStatus other) {
			if (other is object) {
				return this.value.Equals(other.value);
			}
			return false;
		}

		public override bool Equals(object obj) {
			if (obj is object) {
				var other = obj as WdXMLValidationStatus;
				if (other is object) {
					return this.Equals(other);
				}
			}
			return false;
		}

		/// <summary>
		/// A wrapper made from wdXMLValidationStatusCustom hashes to that same negative number.
		/// </summary>
		public override int GetHashCode() {
			return this.value;
		}

		private WdXMLValidationStatus(int v) {
			this.value = v;
		}

		public static readonly int wdXMLValidationStatusOK = 0;
		/// <summary>
		/// Written as a negative int literal, so it fits in the int field without any cast.
		/// </summary>
		public static readonly int wdXMLValidationStatusCustom = (-1072898048);
	}

	/// <summary>
	/// Five codes, 0 to 4.
	/// </summary>
	public class WdStyleSort : IEquatable<WdStyleSort>
	{
		private readonly int value;

		public static implicit operator int(WdStyleSort v) {
			return v.value;
		}

		public static implicit operator WdStyleSort(int v) {
			return new WdStyleSort(v);
		}

		public static bool operator ==(WdStyleSort x, WdStyleSort y) {
			if (!ReferenceEquals(x, y)) {
				if (x is null) {
					return false;
				}
				return x.Equals(y);
			}
			return true;
		}

		public static bool operator !=(WdStyleSort x, WdStyleSort y) {
			return !(x == y);
		}

		public virtual bool Equals(WdStyleSort other) {
			if (other is object) {
				return this.value.Equals(other.value);
			}
			return false;
		}

		/// <summary>
		/// Passing a WdStyleSort wrapper holding 1 returns true. Passing a WdShowFilter wrapper
		/// also holding 1 returns false, because the as cast to WdStyleSort yields null.
		/// </summary>
		public override bool Equals(object obj) {
			if (obj is object) {
				var other = obj as WdStyleSort;
				if (other is object) {
					return this.Equals(other);
				}
			}
			return false;
		}

		public override int GetHashCode() {
			return this.value;
		}

		private WdStyleSort(int v) {
			this.value = v;
		}

		/// <summary>
		/// ByName is 0, and the remaining sort orders follow contiguously up to ByType at 4.
		/// </summary>
		public static readonly int wdStyleSortByName = 0;
		public static readonly int wdStyleSortRecommended = 1;
		public static readonly int wdStyleSortByFont = 2;
		public static readonly int wdStyleSortByBasedOn = 3;
		public static readonly int wdStyleSortByType = 4;
	}
}
