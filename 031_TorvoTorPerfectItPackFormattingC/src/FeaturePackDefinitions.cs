/*
 * Declares the single feature pack defined here, which ties check descriptors to an app definition
 * under a style lock and a product lock. The pack's features are built from the static CheckType
 * of each listed check.
 */
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.FeaturePacks;
using TorvoTor.PerfectIt.DataTypes.Reports;
using TorvoTor.PerfectIt.DataTypes.Tasks;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.PerfectIt.Core.Application;
using TorvoTor.PerfectIt.Pack.FormattingChecks.Checks;
using LanguageExt;
using static TorvoTor.PerfectIt.DataTypes.FeaturePacks.FeaturePack;
using static TorvoTor.PerfectIt.DataTypes.FeaturePacks.FeatureLocks;
using static TorvoTor.PerfectIt.DataTypes.FeaturePacks.Features;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Pack.FormattingChecks
{
	public static class FeaturePackDefinitions
	{
		/// <summary>
		/// Only BulletFormatting and NumberedListFormatting are listed as features. The description
		/// is empty, and the other-pack ids, tasks and reports are empty collections.
		/// </summary>
		public static readonly FeaturePack FormatItFeatures = New(
			FeaturePackId.New(new System.Guid("dac320c9-6537-4589-9714-6845a26b6269")),
			FeaturePackName.New("Format It!"),
			FeaturePackDescription.Empty,
			AppDefinitions.PerfectItForWord,
			LanguageExt.Seq<FeaturePackId>.Empty,
			New(StyleLocks.MicrosoftOfficeWord, ProductLocks.PerfectIt),
			New(
				List(
					BulletFormatting.CheckType,
					NumberedListFormatting.CheckType
				),
				Lst<TaskType>.Empty,
				Lst<ReportType>.Empty
			)
		);
	}
}
