using System;
using System.Diagnostics;
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Helpers;
using LanguageExt;
using static LanguageExt.Prelude;
using BS = TorvoTor.PerfectIt.Styles.DataTypes.StyleBuildData;

namespace TorvoTor.PerfectIt.Styles.Transforms
{
	/// <summary>
	/// Rebinds styles whose parent is one of the decimal built in styles to the default built in style.
	/// </summary>
	public static class UpdateOldCheckConsistencyToNewTransform
	{
		private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(UpdateOldCheckConsistencyToNewTransform));
		/// <summary>
		/// The Map indexer throws if no built-in style has id "0". Inside Transform, Try turns that
		/// into a Failure.
		/// </summary>
		private static BS DefaultBuiltInStyle () => StyleChecksumHelpers.BuiltInStyles[StyleId.New("0")];

		/// <summary>
		/// A decimal built-in style is one whose name contains a dot. The map is rebuilt on every
		/// call.
		/// </summary>
		private static Map <StyleId, BS> DecimalBuiltInStyles () =>
			StyleChecksumHelpers.BuiltInStyles.Filter(x => x.Item1.Name.Contains(".")).ToMap();

		/// <summary>
		/// Converts the older style definitions whose parent is a decimal built in style, found by id or
		/// by checksum, so that they use the checksum and id of the default built in style.
		/// </summary>
		/// <param name="style">The incoming style definition</param>
		/// <returns>A transformed style definition or a failure</returns>
		public static Either<Failure, StyleDefinition> Transform (StyleDefinition style)
		{
			logger.TraceEnter (nameof(Transform), null, new[] { nameof(style) }, new object[] { style });
			var __stopwatch = Stopwatch.GetTimestamp ();
			Either<Failure, StyleDefinition> result;
			try {
				// Any exception from the lookups becomes a Failure that keeps only the message.
				result = Try(() => Resolve(style)).IfFail(x => Failure.New(x.Message));
			} catch (Exception exc) {
				logger.TraceLeave (nameof(Transform), null, __stopwatch, Stopwatch.GetTimestamp(), new[] { "ExceptionMessage" }, new object[] { exc });
				throw;
			}
			logger.TraceLeave (nameof(Transform), null, __stopwatch, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		private static Either<Failure, StyleDefinition> Resolve (StyleDefinition x) =>
			FindParentBuildData(x).Match(x1 => x.With(null, x1.PrimaryChecksum, x1.Id), () => x);

		private static Option<BS> FindParentBuildData (StyleDefinition x) {
			var style = x;
			// A parent id takes precedence. If it is present but not a decimal built-in, the
			// parent checksum is never consulted and the result is None.
			return style.ParentStyleId.BiBind(y => FindBuildData(y), () => FindBuildData(style.ParentStyle));
		}

		private static Option<BS> FindBuildData (StyleId x) {
			var styles = DecimalBuiltInStyles();
			var found = styles.Find(x);
			// The match itself is discarded. Any decimal parent maps to the default built-in
			// style.
			return found.Bind(y => Optional(DefaultBuiltInStyle()));
		}

		private static Option<BS> FindBuildData (Option<StyleChecksum> x) {
			// A checksum counts only if it resolves to one of the decimal built-in styles.
			Option<StyleId> styleId = x.Bind (y => StyleChecksumHelpers.GetStyleIdFromChecksum(DecimalBuiltInStyles(), y));
			return styleId.Bind (y => Optional(DefaultBuiltInStyle()));
		}
	}
}
