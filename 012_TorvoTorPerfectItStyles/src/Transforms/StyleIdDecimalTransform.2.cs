using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes;
using TorvoTor.PerfectIt.Styles.Helpers;
using LanguageExt;
using static LanguageExt.Prelude;
using System;
using System.Text.RegularExpressions;

namespace TorvoTor.PerfectIt.Styles.Transforms
{
	/// <summary>
	/// A transform that changes the style ID '.0' suffix to be '.00' For example 4.0 becomes 4.00
	/// </summary>
	public static class StyleIdDecimalTransform
	{
		private static readonly LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(StyleIdDecimalTransform));

		public static Either<Failure, StyleDefinition> Transform(Func<Lst<StyleId>> getBuiltInStyles, StyleDefinition style)
		{
			// Matched by name only; a custom style that has a built-in style's name is not
			// renamed.
			var builtInNames = getBuiltInStyles().Select(x => x.Name);

			//Don't rename built-in styles
			if (builtInNames.Contains(style.Id.Name)) return style;

			// Only a trailing ".0" changes: 4.0 becomes 4.00, while 4.00 and 4.10 are untouched.
			var newName = Regex.Replace(style.Id.ToString(), @"\.0$", ".00");

			//If we need to update our decimals
			var updatedStyleTemp = style.With(StyleId.New(newName));
			return updatedStyleTemp;
		}
	}
}
