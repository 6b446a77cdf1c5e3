/*
 * Declares the single feature pack for the PowerPoint product. A static list of supported check
 * types, two report types and no tasks are combined through Features.Create into CoreFeatures.
 * That pack carries a fixed id, the PowerPoint application definition and no prerequisites or
 * locks.
 */
using System;

using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.FeaturePacks;
using TorvoTor.PerfectIt.DataTypes.Reports;
using TorvoTor.PerfectIt.DataTypes.Tasks;

using LanguageExt;

using static TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes;
using static TorvoTor.PerfectIt.Core.DataTypes.Reports.ReportTypes;
using static LanguageExt.Prelude;

namespace PerfectIt.PowerPoint.Configuration
{
	/// <summary>
	/// Contains definitions for PerfectIt PowerPoint features packs.
	/// </summary>
	public static class PowerPointFeatures
	{
		

		/// <summary>
		/// Checks available in PerfectIt PowerPoint
		/// </summary>
		private static readonly Seq<CheckType> availableChecks = Seq(
				HyphenationSpaces,
				HyphenationWords,
				EnDashHyphens,
				EnDashSpaces,
				PreferredSpelling,
				TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.IntlSpelling,
				TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.Accents,
				NumCharacters,

                CommonTypos,
				WarningWords,
				Contractions,
				TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.CompoundWords,
				Ellipses.CheckType,

				AbbrevInTwoForms,
				AbbrevWithTwoDefinitions,
				AbbrevUsedBeforeDefinition,
				AbbrevDefinedTwice,
				AbbrevWithoutDefinitions,
				AbbrevNotUsed,
				AbbrevUsedOnlyOnce,

				BulletCapWithinAList,
				BulletPuncWithinAList,
				CapWithinANoList,
				PuncWithinANoList
			);

		/// <summary>
		/// Only the changes report and the abbreviations table are offered.
		/// </summary>
		private static readonly Seq<ReportType> availableReports = Seq(
			ChangesReport,
			TableOfAbbreviations
		);

		/// <summary>
		/// Tasks are left empty, so the pack exposes checks and reports alone.
		/// </summary>
		private static readonly Seq<TaskType> availableTasks = LanguageExt.Seq<TaskType>.Empty;

		/// <summary>
		/// Static initializers run in textual order, so the three sequences above must stay
		/// declared before this field; moved below it, Features.Create would receive their default
		/// values. The GUID is hard-coded, so the pack keeps the same id on every run.
		/// </summary>
		public static readonly FeaturePack CoreFeatures = FeaturePack.New(
			Id: FeaturePackId.New(new Guid("4DD403BC-A7CD-4DDA-A96E-3E4E6D58AF12")),
			Name: FeaturePackName.New("PerfectIt for PowerPoint"),
			Description: FeaturePackDescription.Empty,
			RequiredApplication: TorvoTor.PerfectIt.Core.Application.AppDefinitions.PerfectItForPowerPoint,
			Requires: LanguageExt.Seq<FeaturePackId>.Empty,
			LockedBy: FeatureLocks.Empty,
			Features: Features.Create(availableChecks, availableTasks, availableReports)
		);
	}
}
