/*
 * Wraps an Int32 code in a reference type with value equality and offers the compatibility codes
 * as named Int32 constants. Instances come only from the implicit Int32 conversion, because the
 * sole constructor is private, and converting back returns the stored code. The == operator,
 * Equals and GetHashCode all agree on the stored integer. Two separately converted instances of
 * the same code therefore compare equal and hash alike.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class WdCompatibility : IEquatable<WdCompatibility>
	{
		/// <summary>
		/// The wrapped code, set once in the constructor and read by every equality member.
		/// </summary>
		private readonly int value;

		/// <summary>
		/// Converting a null reference throws NullReferenceException, because the value field is
		/// read without a check.
		/// </summary>
		public static implicit operator Int32(WdCompatibility v) => v.value;

		/// <summary>
		/// Each conversion allocates a new instance, so identity is not kept: converting 5 twice
		/// gives two objects that are equal but are not the same reference.
		/// </summary>
		public static implicit operator WdCompatibility(Int32 v) => new WdCompatibility(v);

		public static Boolean operator ==(WdCompatibility x, WdCompatibility y)
		{
			// The cast to object makes this a reference comparison instead of a recursive call to
			// this operator. The same reference on both sides, both null included, falls through
			// to true.
			if (x != (object)y)
			{
				// Only x can be null here, and y is then non-null, so the pair is unequal. A
				// non-null x defers to Equals, which also rejects a null y.
				if(x is null)
				{
					return false;
				}
				return x.Equals(y);
			}

			return true;
		}

		public static Boolean operator !=(WdCompatibility x, WdCompatibility y) => !(x == y);

		/// <summary>
		/// Example: (WdCompatibility)50 against (WdCompatibility)50 reduces to 50.Equals(50), which
		/// is true.
		/// </summary>
		public virtual Boolean Equals(WdCompatibility other) => other != null && (value.Equals(other.value));

		/// <summary>
		/// Returns false for anything that is not a WdCompatibility, including an Int32 held in an
		/// object variable.
		/// </summary>
		public override Boolean Equals(Object obj) => obj != null && (obj is WdCompatibility instance && Equals(instance));

		/// <summary>
		/// Returning the code itself keeps hashing consistent with Equals.
		/// </summary>
		public override Int32 GetHashCode() => value;

		private WdCompatibility(Int32 v)
		{
			value = v;
		}

		/// <summary>
		/// These are plain Int32 fields, not instances. Comparing an instance with one of them
		/// converts the field through the implicit operator, so == compares the codes. The values
		/// run from 1 to 69 with no gaps.
		/// </summary>
		public static readonly Int32 wdNoTabHangIndent = 1;
		public static readonly Int32 wdNoSpaceRaiseLower = 2;
		public static readonly Int32 wdPrintColBlack = 3;
		public static readonly Int32 wdWrapTrailSpaces = 4;
		public static readonly Int32 wdNoColumnBalance = 5;
		public static readonly Int32 wdConvMailMergeEsc = 6;
		public static readonly Int32 wdSuppressSpBfAfterPgBrk = 7;
		public static readonly Int32 wdSuppressTopSpacing = 8;
		public static readonly Int32 wdOrigWordTableRules = 9;
		public static readonly Int32 wdTransparentMetafiles = 10;
		public static readonly Int32 wdShowBreaksInFrames = 11;
		public static readonly Int32 wdSwapBordersFacingPages = 12;
		public static readonly Int32 wdLeaveBackslashAlone = 13;
		public static readonly Int32 wdExpandShiftReturn = 14;
		public static readonly Int32 wdDontULTrailSpace = 15;
		public static readonly Int32 wdDontBalanceSingleByteDoubleByteWidth = 16;
		public static readonly Int32 wdSuppressTopSpacingMac5 = 17;
		public static readonly Int32 wdSpacingInWholePoints = 18;
		public static readonly Int32 wdPrintBodyTextBeforeHeader = 19;
		public static readonly Int32 wdNoLeading = 20;
		public static readonly Int32 wdNoSpaceForUL = 21;
		public static readonly Int32 wdMWSmallCaps = 22;
		public static readonly Int32 wdNoExtraLineSpacing = 23;
		public static readonly Int32 wdTruncateFontHeight = 24;
		public static readonly Int32 wdSubFontBySize = 25;
		public static readonly Int32 wdUsePrinterMetrics = 26;
		public static readonly Int32 wdWW6BorderRules = 27;
		public static readonly Int32 wdExactOnTop = 28;
		public static readonly Int32 wdSuppressBottomSpacing = 29;
		public static readonly Int32 wdWPSpaceWidth = 30;
		public static readonly Int32 wdWPJustification = 31;
		public static readonly Int32 wdLineWrapLikeWord6 = 32;
		public static readonly Int32 wdShapeLayoutLikeWW8 = 33;
		public static readonly Int32 wdFootnoteLayoutLikeWW8 = 34;
		public static readonly Int32 wdDontUseHTMLParagraphAutoSpacing = 35;
		public static readonly Int32 wdDontAdjustLineHeightInTable = 36;
		public static readonly Int32 wdForgetLastTabAlignment = 37;
		public static readonly Int32 wdAutospaceLikeWW7 = 38;
		public static readonly Int32 wdAlignTablesRowByRow = 39;
		public static readonly Int32 wdLayoutRawTableWidth = 40;
		public static readonly Int32 wdLayoutTableRowsApart = 41;
		public static readonly Int32 wdUseWord97LineBreakingRules = 42;
		public static readonly Int32 wdDontBreakWrappedTables = 43;
		public static readonly Int32 wdDontSnapTextToGridInTableWithObjects = 44;
		public static readonly Int32 wdSelectFieldWithFirstOrLastCharacter = 45;
		public static readonly Int32 wdApplyBreakingRules = 46;
		public static readonly Int32 wdDontWrapTextWithPunctuation = 47;
		public static readonly Int32 wdDontUseAsianBreakRulesInGrid = 48;
		public static readonly Int32 wdUseWord2002TableStyleRules = 49;
		public static readonly Int32 wdGrowAutofit = 50;
		public static readonly Int32 wdUseNormalStyleForList = 51;
		public static readonly Int32 wdDontUseIndentAsNumberingTabStop = 52;
		public static readonly Int32 wdFELineBreak11 = 53;
		public static readonly Int32 wdAllowSpaceOfSameStyleInTable = 54;
		public static readonly Int32 wdWW11IndentRules = 55;
		public static readonly Int32 wdDontAutofitConstrainedTables = 56;
		public static readonly Int32 wdAutofitLikeWW11 = 57;
		public static readonly Int32 wdUnderlineTabInNumList = 58;
		public static readonly Int32 wdHangulWidthLikeWW11 = 59;
		public static readonly Int32 wdSplitPgBreakAndParaMark = 60;
		public static readonly Int32 wdDontVertAlignCellWithShape = 61;
		public static readonly Int32 wdDontBreakConstrainedForcedTables = 62;
		public static readonly Int32 wdDontVertAlignInTextbox = 63;
		public static readonly Int32 wdWord11KerningPairs = 64;
		public static readonly Int32 wdCachedColBalance = 65;
		public static readonly Int32 wdDisableOTKerning = 66;
		public static readonly Int32 wdFlipMirrorIndents = 67;
		public static readonly Int32 wdDontOverrideTableStyleFontSzAndJustification = 68;
		public static readonly Int32 wdUseWord2010TableStyleRules = 69;
	}
}
