using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes;
using TorvoTor.PerfectIt.Styles.Helpers;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.Transforms
{
	/// <summary>
	/// A transform that finds the matching built-in parent style, either by the parent style ID or by the legacy parent checksum,
	/// and sets the style's primary checksum to that of the built-in parent
	/// </summary>
	public static class UpdateParentLegacyChecksumTransform
	{
		private static readonly LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(UpdateParentLegacyChecksumTransform));

		public static Either<Failure, StyleDefinition> Transform(StyleDefinition style)
		{
			var styleTemp = style;
			// Exceptions are returned as a Failure rather than thrown.
			return Try(() => UpdateStyle(styleTemp))
				.IfFail(x => Failure.New(x));
		}

		/// <summary>
		/// Only the primary checksum is replaced; if no built-in parent is found, the style comes
		/// back unchanged.
		/// </summary>
		private static Either<Failure, StyleDefinition> UpdateStyle(StyleDefinition x) => (from y in FindStyleBuildData(FindStyleId(x))
																						   select x.With(ParentStyle: y.PrimaryChecksum
																										 ))
																					.IfNone(() => x);

		/// <summary>
		/// A parent ID wins even when it names no built-in style; the checksum is used only when
		/// there is no ID.
		/// </summary>
		private static Option<StyleId> FindStyleId(StyleDefinition x) => x.ParentStyleId.BiBind<StyleId>(scx => scx, () => x.ParentStyle.Bind(y => StyleChecksumHelpers.GetStyleIdFromChecksum(StyleChecksumHelpers.BuiltInStyles, y)));

		private static Option<StyleBuildData> FindStyleBuildData(Option<StyleId> x) => x.Bind(y => StyleChecksumHelpers.BuiltInStyles.Find(y));
	}
}
