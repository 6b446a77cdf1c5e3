/*
 * Static singleton that holds one image per add-in command, all taken from AddinImages at a single
 * size matched to the display DPI. The private constructor reads Utils.DPI once, maps it to one of
 * four sizes, and fills every property from the matching image set. The setters are private, so
 * the chosen size stays fixed for the life of the process even if the DPI later changes. Callers
 * reach the images only through Instance.
 */
using TorvoTor.Controls.Utilities;
using PerfectIt.Shared;

namespace PerfectIt
{
	class SmallIcons {
		/// <summary>
		/// Created by the static initializer, so the DPI is read once when the type is initialised,
		/// not on each use.
		/// </summary>
		internal static readonly SmallIcons Instance = new SmallIcons();

		internal System.Drawing.Image AbbreviationsTable { get; private set; }
		internal System.Drawing.Image About { get; private set; }
		internal System.Drawing.Image CheckSSections { get; private set; }
		internal System.Drawing.Image ChooseChecks { get; private set; }
		internal System.Drawing.Image CompileComments { get; private set; }
		internal System.Drawing.Image EditStyle { get; private set; }
		internal System.Drawing.Image ErrorSummary { get; private set; }
		internal System.Drawing.Image GettingStarted { get; private set; }
		internal System.Drawing.Image IeIcon { get; private set; }
		internal System.Drawing.Image ManageStyles { get; private set; }
		internal System.Drawing.Image UsingPerfectIt { get; private set; }
		internal System.Drawing.Image RegisterPerfectIt { get; private set; }

		/// <summary>
		/// Below 120 DPI picks the _16 images, 120 to 143 picks _20, 144 to 191 picks _24, and 192
		/// or more picks _32. For example, 96 DPI (100% scaling) picks _16 and 144 DPI (150%) picks
		/// _24. The tuple has exactly one flag set, so exactly one branch below runs.
		/// </summary>
		private SmallIcons()
		{
			// Pick the right build of icon for the current display's DPI.
			var icons = TorvoTor.Controls.Utilities.Utils.DPI < 192 ?
				TorvoTor.Controls.Utilities.Utils.DPI < 144 ?
				TorvoTor.Controls.Utilities.Utils.DPI < 120 ?
				(Size16: true, Size20: false, Size24: false, Size32: false) :
				(Size16: false, Size20: true, Size24: false, Size32: false) :
				(Size16: false, Size20: false, Size24: true, Size32: false) :
				(Size16: false, Size20: false, Size24: false, Size32: true);

			// Pick each image
			if (icons.Size32)
			{
				// Each branch assigns the same twelve properties; a new image must be added to all
				// four branches, or it stays null at some DPI.
				AbbreviationsTable = AddinImages.abbreviationsTable_32;
				About = AddinImages.about_32;
				CheckSSections = AddinImages.checkSections_32;
				ChooseChecks = AddinImages.chooseChecks_32;
				CompileComments = AddinImages.compileComments_32;
				EditStyle = AddinImages.editStyle_32;
				ErrorSummary = AddinImages.errorSummary_32;
				GettingStarted = AddinImages.gettingStarted_32;
				// IeIcon takes the Icon_ images and RegisterPerfectIt takes the activatePerfectIt_
				// images, so these two property names differ from their resource names.
				IeIcon = AddinImages.Icon_32;
				ManageStyles = AddinImages.manageStyles_32;
				UsingPerfectIt = AddinImages.usingPerfectIt_32;
				RegisterPerfectIt = AddinImages.activatePerfectIt_32;
			}
			else if (icons.Size24)
			{
				AbbreviationsTable = AddinImages.abbreviationsTable_24;
				About = AddinImages.about_24;
				CheckSSections = AddinImages.checkSections_24;
				ChooseChecks = AddinImages.chooseChecks_24;
				CompileComments = AddinImages.compileComments_24;
				EditStyle = AddinImages.editStyle_24;
				ErrorSummary = AddinImages.errorSummary_24;
				GettingStarted = AddinImages.gettingStarted_24;
				IeIcon = AddinImages.Icon_24;
				ManageStyles = AddinImages.manageStyles_24;
				UsingPerfectIt = AddinImages.usingPerfectIt_24;
				RegisterPerfectIt = AddinImages.activatePerfectIt_24;
			}
			else if (icons.Size20)
			{
				AbbreviationsTable = AddinImages.abbreviationsTable_20;
				About = AddinImages.about_20;
				CheckSSections = AddinImages.checkSections_20;
				ChooseChecks = AddinImages.chooseChecks_20;
				CompileComments = AddinImages.compileComments_20;
				EditStyle = AddinImages.editStyle_20;
				ErrorSummary = AddinImages.errorSummary_20;
				GettingStarted = AddinImages.gettingStarted_20;
				IeIcon = AddinImages.Icon_20;
				ManageStyles = AddinImages.manageStyles_20;
				UsingPerfectIt = AddinImages.usingPerfectIt_20;
				RegisterPerfectIt = AddinImages.activatePerfectIt_20;
			}
			else
			{
				// Fallback for any DPI under 120, including the standard 96.
				AbbreviationsTable = AddinImages.abbreviationsTable_16;
				About = AddinImages.about_16;
				CheckSSections = AddinImages.checkSections_16;
				ChooseChecks = AddinImages.chooseChecks_16;
				CompileComments = AddinImages.compileComments_16;
				EditStyle = AddinImages.editStyle_16;
				ErrorSummary = AddinImages.errorSummary_16;
				GettingStarted = AddinImages.gettingStarted_16;
				IeIcon = AddinImages.Icon_16;
				ManageStyles = AddinImages.manageStyles_16;
				UsingPerfectIt = AddinImages.usingPerfectIt_16;
				RegisterPerfectIt = AddinImages.activatePerfectIt_16;
			}
		}
	}
}
