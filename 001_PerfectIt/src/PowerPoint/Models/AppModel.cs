using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using TorvoTor.PerfectIt.Interop.PowerPoint;
using LanguageExt;
using PerfectIt.Models;
using PerfectIt.PowerPoint.Reports;
using System;

using static LanguageExt.Prelude;
using static PerfectIt.PowerPoint.Enums.ResetAppDefaultScreen;

namespace PerfectIt.PowerPoint.Models
{
	/// <summary>
	/// Holds the state of one checking session; every property is settable, so state can be
	/// replaced between runs.
	/// </summary>
	public class AppModel
	{
		/// <summary>
		/// Used to display which check is running on the progress bar
		/// </summary>
		public CheckType CurrentCheck { get; set; }

		/// <summary>
		/// Used to display which checks have run in the Results summary
		/// </summary>
		public Lst<CheckType> ChecksRun { get; set; }

		public CommonCheckDataModel CommonCheckData { get; set; }

		public CheckDataModel CheckData { get; set; }

		public Lst<ChangesReportDataItem> MainReportData { get; set; }

		/// <summary>
		/// Kept apart from MainReportData so findings from the reverse pass can be shown
		/// separately.
		/// </summary>
		public Lst<ChangesReportDataItem> ReverseReportData { get; set; }

		public Presentation PresentationTesting { get; set; }

		public Draft Draft { get; set; }

		public string DraftText { get; set; }

		public Seq<TextRange> Cache { get; set; }

		private string appInstanceGuid;
		/// <summary>
		/// Created lazily on first read and fixed for the life of this instance, so repeated reads
		/// return the same id. The check and assignment are not synchronised.
		/// </summary>
		public string AppInstanceGuid
		{
			get
			{
				if (appInstanceGuid == null)
				{
					appInstanceGuid = Guid.NewGuid().ToString();
				}
				return appInstanceGuid;
			}
		}

		/// <summary>
		/// Tells us if the selection tear out is being used, since selection will be modified in this scenario
		/// </summary>
		public bool UsingSelectionSearch { get; set; }

		public bool DoneNag { get; set; }

		public string Title { get; set; }

		public Enums.ResetAppDefaultScreen ResetAppDefaultScreen { get; set; }

		// To avoid unnecessary checks if the test generates findings for both forward and reverse
		public bool IsMultiPresentationTest { get; set; }

		public bool CheckIsNavigatedToFromMenu { get; set; }
	}
}
