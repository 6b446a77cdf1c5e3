/*
 * Turns a regex match holding "\a" plus a decimal code into that character or into a "U+" hex
 * label, e.g. "\a65" gives "A" or "U+0041".
 */
using System;
using System.Text.RegularExpressions;

namespace TorvoTor.PerfectIt.Core.Helpers;

public static class MatchExtensions
{
	public static String ConvertWordToAscii(Match m)
	{
		var oldValue = m.Value.Replace("\\a", string.Empty);
		// Codes outside 0–65535 make Convert.ToChar throw.
		var val = Convert.ToChar(Convert.ToInt32(oldValue));
		var newValue = Convert.ToString(val);
		return newValue;
	}

	public static String ConvertWordToUnicode(Match m)
	{
		var newValue = m.Value.Replace("\\a", string.Empty);
		return "U+" + Convert.ToInt32(newValue).ToString("X4");
	}
}
