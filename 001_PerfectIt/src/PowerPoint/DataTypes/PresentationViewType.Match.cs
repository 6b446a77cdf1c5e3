/*
 * Extends the closed set of presentation view cases with yes/no checks for single cases and two
 * Match overloads whose handlers are all optional. Each check and overload calls the generic
 * Match<RETURN>, which each case class overrides to call only the handler for its own type, as
 * ViewTitleMaster does by passing itself to its ViewTitleMaster handler. The checks pass twelve
 * constant handlers, of which one returns true. The PresentationViewType overload returns the
 * instance unchanged for any case whose handler is null. The void overload runs the matching
 * action if one is given and otherwise does nothing.
 */
using System;

namespace PerfectIt.PowerPoint.DataTypes
{
	public abstract partial class PresentationViewType
	{
		/// <summary>
		/// True only when the instance is a ViewTitleMaster, because that case's override calls its
		/// own handler, which returns true. Every other case reaches a handler returning false.
		/// </summary>
		public bool IsTitleMaster => Match(
			ViewSlide: _ => false,
			ViewSlideMaster: _ => false,
			ViewNotesPage: _ => false,
			ViewHandoutMaster: _ => false,
			ViewNotesMaster: _ => false,
			ViewOutline: _ => false,
			ViewSlideSorter: _ => false,
			ViewTitleMaster: _ => true,
			ViewNormal: _ => false,
			ViewPrintPreview: _ => false,
			ViewThumbnails: _ => false,
			ViewMasterThumbnails: _ => false
		);

		/// <summary>
		/// Works like IsTitleMaster, but only the ViewSlide handler returns true.
		/// </summary>
		public bool IsSlide => Match(
			ViewSlide: _ => true,
			ViewSlideMaster: _ => false,
			ViewNotesPage: _ => false,
			ViewHandoutMaster: _ => false,
			ViewNotesMaster: _ => false,
			ViewOutline: _ => false,
			ViewSlideSorter: _ => false,
			ViewTitleMaster: _ => false,
			ViewNormal: _ => false,
			ViewPrintPreview: _ => false,
			ViewThumbnails: _ => false,
			ViewMasterThumbnails: _ => false
		);

		/// <summary>
		/// Works like IsTitleMaster, but only the ViewSlideMaster handler returns true.
		/// </summary>
		public bool IsSlideMaster => Match(
			ViewSlide: _ => false,
			ViewSlideMaster: _ => true,
			ViewNotesPage: _ => false,
			ViewHandoutMaster: _ => false,
			ViewNotesMaster: _ => false,
			ViewOutline: _ => false,
			ViewSlideSorter: _ => false,
			ViewTitleMaster: _ => false,
			ViewNormal: _ => false,
			ViewPrintPreview: _ => false,
			ViewThumbnails: _ => false,
			ViewMasterThumbnails: _ => false
		);

		#region Match methods
		/// <summary>
		/// Allows a partial mapping: a caller supplies handlers only for the cases it wants to
		/// replace. For example, on a ViewTitleMaster with only ViewSlide given, the
		/// ViewTitleMaster branch finds its handler null and returns this. If a supplied handler
		/// itself returns null, that null is passed through.
		/// </summary>
		public PresentationViewType Match(Func<ViewSlide, PresentationViewType> ViewSlide = null,
			Func<ViewSlideMaster, PresentationViewType> ViewSlideMaster = null,
			Func<ViewNotesPage, PresentationViewType> ViewNotesPage = null,
			Func<ViewHandoutMaster, PresentationViewType> ViewHandoutMaster = null,
			Func<ViewNotesMaster, PresentationViewType> ViewNotesMaster = null,
			Func<ViewOutline, PresentationViewType> ViewOutline = null,
			Func<ViewSlideSorter, PresentationViewType> ViewSlideSorter = null,
			Func<ViewTitleMaster, PresentationViewType> ViewTitleMaster = null,
			Func<ViewNormal, PresentationViewType> ViewNormal = null,
			Func<ViewPrintPreview, PresentationViewType> ViewPrintPreview = null,
			Func<ViewThumbnails, PresentationViewType> ViewThumbnails = null,
			Func<ViewMasterThumbnails, PresentationViewType> ViewMasterThumbnails = null) =>
		Match<PresentationViewType>(
			ViewSlide: _0 => ViewSlide == null ? this : ViewSlide(_0),
			ViewSlideMaster: _1 => ViewSlideMaster == null ? this : ViewSlideMaster(_1),
			ViewNotesPage: _2 => ViewNotesPage == null ? this : ViewNotesPage(_2),
			ViewHandoutMaster: _3 => ViewHandoutMaster == null ? this : ViewHandoutMaster(_3),
			ViewNotesMaster: _4 => ViewNotesMaster == null ? this : ViewNotesMaster(_4),
			ViewOutline: _5 => ViewOutline == null ? this : ViewOutline(_5),
			ViewSlideSorter: _6 => ViewSlideSorter == null ? this : ViewSlideSorter(_6),
			ViewTitleMaster: _7 => ViewTitleMaster == null ? this : ViewTitleMaster(_7),
			ViewNormal: _8 => ViewNormal == null ? this : ViewNormal(_8),
			ViewPrintPreview: _9 => ViewPrintPreview == null ? this : ViewPrintPreview(_9),
			ViewThumbnails: _10 => ViewThumbnails == null ? this : ViewThumbnails(_10),
			ViewMasterThumbnails: _11 => ViewMasterThumbnails == null ? this : ViewMasterThumbnails(_11));

		/// <summary>
		/// Reuses the generic Match by turning each action into a function returning
		/// LanguageExt.Unit. That way the single per-case dispatch covers side-effect-only callers
		/// as well.
		/// </summary>
		public void Match(Action<ViewSlide> ViewSlide = null,
			Action<ViewSlideMaster> ViewSlideMaster = null,
			Action<ViewNotesPage> ViewNotesPage = null,
			Action<ViewHandoutMaster> ViewHandoutMaster = null,
			Action<ViewNotesMaster> ViewNotesMaster = null,
			Action<ViewOutline> ViewOutline = null,
			Action<ViewSlideSorter> ViewSlideSorter = null,
			Action<ViewTitleMaster> ViewTitleMaster = null,
			Action<ViewNormal> ViewNormal = null,
			Action<ViewPrintPreview> ViewPrintPreview = null,
			Action<ViewThumbnails> ViewThumbnails = null,
			Action<ViewMasterThumbnails> ViewMasterThumbnails = null) =>
		Match<LanguageExt.Unit>(
			ViewSlide: _0 => { 
				// A null action is skipped, so a missing case does nothing and throws nothing.
				if (ViewSlide != null) ViewSlide(_0);
				// The generic Match must produce a value, so each branch returns Unit.Default
				// whether or not an action ran. The void overload then discards it.
				return LanguageExt.Unit.Default;
			},
			ViewSlideMaster: _1 => { 
				if (ViewSlideMaster != null) ViewSlideMaster(_1);
				return LanguageExt.Unit.Default;
			},
			ViewNotesPage: _2 => { 
				if (ViewNotesPage != null) ViewNotesPage(_2);
				return LanguageExt.Unit.Default;
			},
			ViewHandoutMaster: _3 => { 
				if (ViewHandoutMaster != null) ViewHandoutMaster(_3);
				return LanguageExt.Unit.Default;
			},
			ViewNotesMaster: _4 => { 
				if (ViewNotesMaster != null) ViewNotesMaster(_4);
				return LanguageExt.Unit.Default;
			},
			ViewOutline: _5 => { 
				if (ViewOutline != null) ViewOutline(_5);
				return LanguageExt.Unit.Default;
			},
			ViewSlideSorter: _6 => { 
				if (ViewSlideSorter != null) ViewSlideSorter(_6);
				return LanguageExt.Unit.Default;
			},
			ViewTitleMaster: _7 => { 
				if (ViewTitleMaster != null) ViewTitleMaster(_7);
				return LanguageExt.Unit.Default;
			},
			ViewNormal: _8 => { 
				if (ViewNormal != null) ViewNormal(_8);
				return LanguageExt.Unit.Default;
			},
			ViewPrintPreview: _9 => { 
				if (ViewPrintPreview != null) ViewPrintPreview(_9);
				return LanguageExt.Unit.Default;
			},
			ViewThumbnails: _10 => { 
				if (ViewThumbnails != null) ViewThumbnails(_10);
				return LanguageExt.Unit.Default;
			},
			ViewMasterThumbnails: _11 => { 
				// The last case follows the same pattern: it runs the action when present and
				// returns Unit.Default in either case.
				if (ViewMasterThumbnails != null) ViewMasterThumbnails(_11);
				return LanguageExt.Unit.Default;
			});
		#endregion Match methods
	}
}
