using System;
using static TorvoTor.PerfectIt.StyleSheetEditor.Helpers.CheckTypeEditorModeExtensions;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Drawing.Design;
using System.Net.Sockets;
using System.Reactive.Disposables;
using System.Web;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Threading;
using AddinExpress.MSO;
using AddinExpress.WD;
using Aspose.Words;
using TorvoTor.Controls;
using TorvoTor.Controls.Forms;
using TorvoTor.Controls.Helpers;
using TorvoTor.Controls.Utilities;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Abbreviations;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Gather;
using TorvoTor.PerfectIt.Gather.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using TorvoTor.PerfectIt.StyleSheetEditor.Presenters;
using TorvoTor.PerfectIt.StyleSheetEditor.Services;
using TorvoTor.PerfectIt.Styles.DataTypes;
using TorvoTor.PerfectIt.Interop.Word;
using TorvoTor.PerfectIt.Styles.Legacy;
using TorvoTor.PerfectIt.Styles.Legacy.Helpers;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using TorvoTor.Utilities;
using LanguageExt;
using Microsoft.Win32;
using Microsoft.Office.Interop;
using Microsoft.Office.Core;
using PerfectIt.Builders;
using System.ComponentModel.DataAnnotations;
using PerfectIt.Helpers;
using PerfectIt.Models;
using PerfectIt.Tables.Extensions;
using PerfectIt.Utilities.IO;
using PerfectIt.WCF;
using PerfectIt.Word.Configuration;
using PerfectIt.Word.ModelExtensions;
using PerfectIt.Word.Services;
using PerfectIt.Shared.Extensions;
using PerfectIt.Shared.Helpers;
using PerfectIt.Shared.Helpers.Licensing;
using PerfectIt.Shared.Helpers.Styles;
using PerfectIt.Shared.Protocols;
using PerfectIt.Word.Fixes;
using PerfectIt.Word.Helpers;
using PerfectIt.Word.Reflection;
using PerfectIt.Word.TaskPaneUI;
using TracerAttributes;
using static System.Diagnostics.Debug;
using static TorvoTor.Controls.Utilities.WinAPI;
using static PerfectIt.Models.AppModelExtensions;
using PerfectIt.UI.ModelExtensions.UIModelExtensions;

using static TorvoTor.Controls.Helpers.ThreadSafeHelpers;

namespace PerfectIt
{
	public partial class PerfectItTaskPane : ADXWordTaskPane, IDocNamedTaskPane
	{
		/// <summary>
		/// Shared CheckedChanged handler for all six alternative radio buttons. WinForms raises
		/// CheckedChanged on both the button being cleared and the one being set, so this can run
		/// twice per switch; both runs read the same current state rather than the sender.
		/// </summary>
		// Its first-commit name, AlternativeRadioButton_CheckedChanged, stays with the fix container's Option 2 handler (.MatchListEvents.cs).
		private async void RadioAlternatives_CheckedChanged(object sender, EventArgs e)
		{
			// async void is required by the event signature, so the work goes through
			// DispatchAndCatchWithContinue, which is what catches failures here; nothing awaits
			// this handler. The continuation passed is empty, so nothing extra happens afterwards.
			await DispatchAndCatchWithContinue(async () =>
			{
				// This is not just a handler for the alternative option changing on this menu
				// It's also how the menu is built when it's opened up
				// We won't get a meaningful list of available alternatives back
				// until after we've run the correct check.
				// so run the check, then generate the updated menus

				if (radioAlternativesPunct.Checked)
				{
					// The chain is tested in order and the first checked button wins. If none is
					// checked, PftCheckType keeps its previous value and the check below still
					// runs with it.
					Model.PftCheckType = TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.PunctuationAlternatives;
				}
				else if (radioAlternativesCapStyle.Checked)
				{
					Model.PftCheckType = TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.CapitalizationStyleAlternatives;
				}
				else if (radioAlternativesHyph.Checked)
				{
					Model.PftCheckType = TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.HyphenationAlternatives;
				}
				else if (radioAlternativesNumBullets.Checked)
				{
					// The numbering/bullets button maps to ParaNumAlternative, which is singular
					// unlike the other check type names.
					Model.PftCheckType = TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.ParaNumAlternative;
				}
				else if (radioAlternativesLists.Checked)
				{
					Model.PftCheckType = TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.ListCaseAlternatives;
				}
				else if (radioAlternativesSpacing.Checked)
				{
					// The spacing button maps to the ParaLines line-spacing check.
					Model.PftCheckType = TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.ParaLineAlternatives;
				}

				// This must come after PftCheckType is set, because it runs whichever check type
				// the model holds at that moment and shows its issues.
				await IssueAndDisplay();
			}, () => { });
		}
	}
}
