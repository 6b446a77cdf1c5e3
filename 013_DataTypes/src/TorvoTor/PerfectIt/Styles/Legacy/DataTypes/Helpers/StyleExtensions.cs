/*
 * Splits a style's display string into a name and a trailing decimal version. It falls back to
 * version 0 when the string is blank, nothing matches, or the text does not parse.
 */
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes.Helpers;
using LanguageExt;
using System;
using System.Text.RegularExpressions;

namespace TorvoTor.PerfectIt.Styles.Legacy.DataTypes.Helpers
{
	public static class StyleExtensions
	{
		public static Style CreateStyleFromString(string name)
		{
			if (string.IsNullOrWhiteSpace(name))
			{
				return new Style
				{
					Name = string.Empty,
					Version = 0.0m
				};
			}
			var regex = new Regex(StringTable.Get(-2099031540));
			var matchCollection = regex.Matches(name);
			if (matchCollection.Count > 0)
			{
				var decimalStr = matchCollection[matchCollection.Count - 1].Groups[1].Value;
				decimalStr = decimalStr.Replace(StringTable.Get(-2099031496), System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
				// The name drops the group text plus one more character from the end: an
				// 8-character input with 3-character group text leaves a 4-character name.
				return new Style
				{
					Name = name.Substring(0, name.Length - decimalStr.Length - 1),
					Version = LanguageExt.Prelude.parseDecimal(decimalStr).IfNone(0.0m)
				};
			}
			return new Style
			{
				Name = name,
				Version = 0.0m
			};
		}
	}
}
