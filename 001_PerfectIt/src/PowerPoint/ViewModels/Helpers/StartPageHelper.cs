/*
 * Sorts presentation view types into master views and all others.
 */
using Ardalis.GuardClauses;
using PerfectIt.PowerPoint.DataTypes;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using TorvoTor.Optics;
using static LanguageExt.Prelude;
using LanguageExt;
using LanguageExt.UnsafeValueAccess;
using System.Reactive;
using System.Reactive.Subjects;
using TorvoTor.PerfectIt.Gather.DataTypes;
using PerfectIt.PowerPoint.Models;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace PerfectIt.PowerPoint.ViewModels.Helpers
{
    public static class StartPageHelper
	{
		public static bool IsSlideMasterViewType(
			this PresentationViewType viewType)
		{
			// True for five views: the slide, handout, notes and title master views and the master
			// thumbnails view, each built by PresentationViewTypeCon; any other view type returns
			// false.
			return viewType == PresentationViewTypeCon.ViewSlideMaster()||
				viewType == PresentationViewTypeCon.ViewHandoutMaster()||
				viewType == PresentationViewTypeCon.ViewNotesMaster() ||
				viewType == PresentationViewTypeCon.ViewTitleMaster()||
				viewType == PresentationViewTypeCon.ViewMasterThumbnails();
		} 
	}
}
