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
	/// This transform fixes the generic error caused by previous transforms, where parent styles had their checksums replaced
	/// with the first built in style. This causes the parent style to have an XML document where the police information and
	///customisations inherited from that parent does not agree with the parent StyleDefinition.  This can only be done reliably if
	///no user generated styles have ever inherited from the base styles this is why this is considered generic.  Users in your
	///environmnent may have inherited directly from Style a 2 decimal style and optionally renamed it.  This transform will try to
	/// catch these occurences too.
	/// </summary>
	public static class UpdateParentLegacyChecksumTransform
	{
		private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(UpdateParentLegacyChecksumTransform));

		/// <summary>
		/// This transform fixes the generic error caused by previous transforms, where parent styles had their checksums replaced
		/// with the first built in style. This causes the parent style to have an XML document where the police information and
		///customisations inherited from that parent does not agree with the parent StyleDefinition.  This can only be done reliably if
		///no user generated styles have ever inherited from the base styles this is why this is considered generic.  Users in your
		///environmnent may have inherited directly from Style a 2 decimal style and optionally renamed it.  This transform will try to
		/// catch these occurences too.
		/// </summary>
		/// <param name="style">The incoming style definition</param>
		/// <returns>A transformed style definition or a failure</returns>
		public static Either<Failure, StyleDefinition> Transform (StyleDefinition style)
		{
			logger.TraceEnter (nameof(Transform), null, new[] { nameof(style) }, new object[] { style });
			var __stopwatch = Stopwatch.GetTimestamp ();
			Either<Failure, StyleDefinition> result;
			try {
				// Exceptions, including a failed built-in lookup, become a Failure that carries
				// the whole exception, not just its message.
				result = Try(() => UpdateChecksum(style)).IfFail(x => Failure.New(x));
			} catch (Exception exc) {
				logger.TraceLeave (nameof(Transform), null, __stopwatch, Stopwatch.GetTimestamp(), new[] { "ExceptionMessage" }, new object[] { exc });
				throw;
			}
			logger.TraceLeave (nameof(Transform), null, __stopwatch, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		private static Either<Failure, StyleDefinition> UpdateChecksum (StyleDefinition x)
		{
			var parentId = FindParentStyleId(x);
			// The lookup covers all built-in styles, not only the decimal ones. The parent's
			// checksum is replaced with the built-in style's primary checksum, and the style is
			// returned unchanged if the parent is not built in.
			return parentId.Bind(y => StyleChecksumHelpers.BuiltInStyles.Find(y))
				.Match(y => x.With(null, y.PrimaryChecksum), () => x);
		}

		/// <summary>
		/// An explicit parent id wins, even when it is not a built-in id. The parent checksum is
		/// only mapped back to a built-in id when no parent id is set.
		/// </summary>
		private static Option<StyleId> FindParentStyleId (StyleDefinition x) => x.ParentStyleId.BiBind(y => Some(y), () => x.ParentStyle.Bind(y => StyleChecksumHelpers.GetStyleIdFromChecksum(StyleChecksumHelpers.BuiltInStyles, y)));
	}
}
