/*
 * Provides the StyleLocks counterparts of the product-lock helpers: building from eight booleans,
 * one-character packing, name listing and unlock checks. It also turns older style-lock names into
 * flags.
 */
using System.Collections.Generic;
using System.Linq;
using LanguageExt;
using TorvoTor.Utilities;
using static LanguageExt.List;
using static LanguageExt.Prelude;
using static TorvoTor.Utilities.StringExtensions;

namespace TorvoTor.Licensing.DataTypes
{
	public static class StyleLocksExtensions
	{
		public static StyleLocks CreateStyleLock(
			bool cmos,
			bool microsoft,
			bool style3,
			bool style4,
			bool style5,
			bool style6,
			bool style7,
			bool style8)
		{
			// Bits 1 to 128 follow parameter order, so cmos and style4 give 1 + 8 = 9.
			return (StyleLocks)(
				(cmos ? 1 : 0) +
				(microsoft ? 2 : 0) +
				(style3 ? 4 : 0) +
				(style4 ? 8 : 0) +
				(style5 ? 16 : 0) +
				(style6 ? 32 : 0) +
				(style7 ? 64 : 0) +
				(style8 ? 128 : 0));
		}

		public static string ToChars(this StyleLocks input)
		{
			// One character carries the whole flag value. FromChars reads back only the first
			// character, giving None for null or empty text.
			return ((char)input).ToString();
		}

		public static StyleLocks FromChars(string input)
		{
			if (!string.IsNullOrEmpty(input))
			{
				return FromChars(input[0]);
			}

			return StyleLocks.None;
		}

		public static StyleLocks FromChars(char input)
		{
			return (StyleLocks)input;
		}

		public static string ToDisplayString(this StyleLocks input)
		{
			string x =
				   (input.HasFlag(StyleLocks.CMOS) ? "CMOS, " : string.Empty) +
				   (input.HasFlag(StyleLocks.Microsoft) ? "Microsoft, " : string.Empty) +
				   (input.HasFlag(StyleLocks.Style3) ? "Style3, " : string.Empty) +
				   (input.HasFlag(StyleLocks.Style4) ? "Style4, " : string.Empty) +
				   (input.HasFlag(StyleLocks.Style5) ? "Style5, " : string.Empty) +
				   (input.HasFlag(StyleLocks.Style6) ? "Style6, " : string.Empty) +
				   (input.HasFlag(StyleLocks.Style7) ? "Style7, " : string.Empty) +
				   (input.HasFlag(StyleLocks.Style8) ? "Style8, " : string.Empty);

			x = x.TrimEnd(',', ' ');

			return !string.IsNullOrEmpty(x) ? x : "None";
		}

		public static bool IsUnlockedBy(this StyleLocks value, StyleLocks unlock)
		{
			// True only when unlock contains every bit of value.
			return (value & unlock) == value;
		}

		public static StyleLocks SkeletonKey()
		{
			return (StyleLocks)(-1);
		}

		/// <summary>
		/// Blank text gives None. Text containing Locks is split on commas, and each trimmed part
		/// is parsed and ORed in. Other text is parsed whole, so a comma list without Locks is not
		/// split.
		/// </summary>
		public static StyleLocks UpdateFromLegacyStyleLockName(this string input)
		{
			if (input.IsNotBlank())
			{
				if (input.Contains("Locks"))
				{
					var locksMapping = map(input.Split(','), x => x.Trim())
						.Fold(StyleLocks.None, (x, y) => x |= LegacyParse(y));

					return locksMapping;
				}

				return LegacyParse(input);
			}

			return StyleLocks.None;
		}

		private static StyleLocks LegacyParse(string x)
		{
			// Style1 and Style2 map to CMOS and Microsoft, and Style3 to Style8 map to their
			// same-named flags.
			switch (x)
			{
				case "Style1":
					return StyleLocks.CMOS;

				case "Style2":
					return StyleLocks.Microsoft;

				case "Style3":
					return StyleLocks.Style3;

				case "Style4":
					return StyleLocks.Style4;

				case "Style5":
					return StyleLocks.Style5;

				case "Style6":
					return StyleLocks.Style6;

				case "Style7":
					return StyleLocks.Style7;

				case "Style8":
					return StyleLocks.Style8;
			}

			// Anything else is tried as a StyleLocks member name, falling back to None when that
			// fails.
			return parseEnum<StyleLocks>(x).IfNone(StyleLocks.None);
		}
	}
}
