/*
 * Groups the checks, cleanup tasks and reports of a feature pack into immutable LanguageExt lists;
 * Create turns any sequences into those lists, and Empty holds all three lists empty.
 */
using System;
using System.Collections.Generic;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities;
using TorvoTor.PerfectIt.DataTypes.Tasks;
using TorvoTor.PerfectIt.DataTypes.Reports;
using LanguageExt;
using LanguageExt.ClassInstances;
using Newtonsoft.Json;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.FeaturePacks
{
	[Record]
	[Serializable]
	[ChecksumHash]
	public sealed partial class Features
	{
		public static readonly Features Empty =
			New(Lst<CheckType>.Empty, Lst<TaskType>.Empty, Lst<ReportType>.Empty);

		public Lst<CheckType> Checks { get; }

		public Lst<TaskType> CleanupTasks { get; }

		public Lst<ReportType> Reports { get; }

		/// <summary>
		/// Freeze reads each sequence once into a Lst, so later changes to a mutable source
		/// collection don't reach this instance.
		/// </summary>
		public static Features Create(IEnumerable<CheckType> Checks, IEnumerable<TaskType> CleanupTasks,
			IEnumerable<ReportType> Reports) =>
			new Features(
					Checks.Freeze(),
					CleanupTasks.Freeze(),
					Reports.Freeze()
			);
    }
}
