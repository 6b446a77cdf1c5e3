using System;
using System.Diagnostics;
using System.Text.RegularExpressions;
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.Transforms
{
	/// <summary>
	/// Checks if any Ids that are unchanged from when the builtin styles were created, as in style_228.
	/// If they are unchanged 2 decimal palces style_228.00 is appended.
	/// </summary>
	public static class StyleIdDecimalTransform
	{
		private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(StyleIdDecimalTransform));

		/// <summary>
		/// Returns a transformed style definition using a custom transformation. This converts old
		/// styles whose Ids are the same as built in styles and ones from before built in styles
		/// </summary>
		/// <param name="getBuiltInStyles">A function to return an ordered item of built in StyleId's</param>
		/// <param name="style">The incoming style definition</param>
		/// <returns>A transformed style definition or a failure</returns>
		public static Either<Failure, StyleDefinition> Transform (Func<Lst<StyleId>> getBuiltInStyles, StyleDefinition style)
		{
			logger.TraceEnter (nameof(Transform), null, new[] { nameof(getBuiltInStyles), nameof(style) }, new object[] { getBuiltInStyles, style });
			var __stopwatch = Stopwatch.GetTimestamp ();
			Either<Failure, StyleDefinition> result;
			try {
				// Built-in names are read once per call. An empty list means every id goes through
				// the rewrite below.
				var names = getBuiltInStyles().Select(x => x.Name);
				// This is an exact match on Name. An id that is already a built-in name is
				// returned as it is.
				if (names.Contains(style.Id.Name))
				{
					result = style;
				}
				else
				{
					// A trailing ".0" becomes ".00", so "style_228.0" becomes "style_228.00". Any
					// other id is left unchanged.
					var newId = Regex.Replace(style.Id.ToString(), "\\.0$", ".00");
					result = style.With(StyleId.New(newId));
				}
			} catch (Exception exc) {
				// Unlike the other transforms, an exception here is logged and rethrown rather
				// than returned as a Failure.
				logger.TraceLeave (nameof(Transform), null, __stopwatch, Stopwatch.GetTimestamp(), new[] { "ExceptionMessage" }, new object[] { exc });
				throw;
			}
			logger.TraceLeave (nameof(Transform), null, __stopwatch, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}
	}
}
