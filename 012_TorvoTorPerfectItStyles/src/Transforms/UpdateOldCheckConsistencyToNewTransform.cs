/*
 * Rewrites a style's parent reference. The parent is found by its parent style id, or by its
 * parent checksum when there is no id. If that parent is a built-in style whose name contains
 * "based on", the style's parent checksum and parent id are replaced with those of the built-in
 * "Not based on a standard style". Otherwise the style is returned unchanged. Any exception thrown
 * along the way becomes a Failure carrying the exception message.
 */
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes;
using TorvoTor.PerfectIt.Styles.Helpers;
using LanguageExt;
using static LanguageExt.Prelude;
using System;
using System.Collections.Generic;

namespace TorvoTor.PerfectIt.Styles.Transforms
{
	/// <summary>
	/// A transform for styles whose parent is one of the old "based on" built-in styles: the primary checksum and the style it is based on are set to those of the default built-in style
	/// </summary>
	public static class UpdateOldCheckConsistencyToNewTransform
	{
		private static readonly LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(UpdateOldCheckConsistencyToNewTransform));

		private static StyleBuildData DefaultOldStyle() => StyleChecksumHelpers.BuiltInStyles[StyleId.New("Not based on a standard style")];

		/// <summary>
		/// Rebuilt on every call. The filter also keeps "Not based on a standard style" itself,
		/// since that name contains "based on".
		/// </summary>
		private static Map<StyleId, StyleBuildData> OldStyleLookup() => ((IEnumerable<(StyleId, StyleBuildData)>)StyleChecksumHelpers.BuiltInStyles).Filter(x => x.Item1.Name.Contains("based on")).ToMap();

		public static Either<Failure, StyleDefinition> Transform(StyleDefinition style)
		{
			var styleTemp = style;
			return Try(() => UpdateStyle(styleTemp))
				.IfFail(x => Failure.New(x.Message));
		}

		private static Either<Failure, StyleDefinition> UpdateStyle(StyleDefinition x) => (from y in FindStyleBuildData(x)
																						   select x.With(ParentStyle: y.PrimaryChecksum,
																										 ParentStyleId: y.Id
																										 ))
																						   .Match(y => y,
																							   () => x
																						   );

		/// <summary>
		/// A parent style id, when present, is used on its own; the checksum is looked at only when
		/// there is no id.
		/// </summary>
		private static Option<StyleBuildData> FindStyleBuildData(StyleDefinition x) => x.ParentStyleId.BiBind(y => FindStyleBuildDataId(y), () => FindStyleBuildDataId(x.ParentStyle));

		private static Option<StyleBuildData> FindStyleBuildDataId(StyleId x)
		{
			Map<StyleId, StyleBuildData> oldStyleMap = OldStyleLookup();
			Option<StyleBuildData> found = oldStyleMap.Find(x);
			// Any match is mapped to the default old style rather than to the entry found, so
			// every old "based on" parent resolves to the same target; None stays None.
			return found.Bind<StyleBuildData>(by => DefaultOldStyle());
		}

		/// <summary>
		/// Resolves the checksum to an id within the old-style map only, then maps any hit to the
		/// default old style, as the id overload does.
		/// </summary>
		private static Option<StyleBuildData> FindStyleBuildDataId(LanguageExt.Option<StyleChecksum> x) =>
			x.Bind(y => StyleChecksumHelpers.GetStyleIdFromChecksum(OldStyleLookup(), y))
			 .Bind<StyleBuildData>(y => DefaultOldStyle());
	}
}
