/*
 * Responds to a new selection in the main match list box by selecting the matching document range.
 * The change handler acts only when that list box is on top. It sets lngCountTotalSkipClicks and
 * calls MainListBoxClicked, which looks up the selected index in the current check's
 * arrMainMatches at PointInFunctionOnScreen, selects that range, then refreshes the buttons and
 * radio text.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.Eventing.Reader;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using TorvoTor.PerfectIt.Interop.Word;
using TorvoTor.PerfectIt.DataTypes.Checks;
using Microsoft.Win32;
using NLog.Filters;
using IOConfig = TorvoTor.PerfectIt.Core.Checks.Configuration;
using IOHelpers = TorvoTor.PerfectIt.Core.Checks.Helpers;
using IOService = TorvoTor.PerfectIt.Core.Services;
using Range = TorvoTor.PerfectIt.Interop.Word.Range;
using System.Collections.Concurrent;
using System.Windows.Threading;
using TorvoTor.PerfectIt.DataTypes;
using TorvoTor.PerfectIt.Core.Checks.Helpers;
using TorvoTor.Utilities;
using PerfectIt.Models;
using Task = System.Threading.Tasks.Task;

namespace PerfectIt
{
	#region Listbox Clicked Event
	public partial class PerfectItTaskPane
    {
        async Task MainListBoxClicked()
        {
            // A missing container or list box yields -1, the same as no selection, so no range is
            // looked up; the buttons and radio text are still refreshed.
            int intCurrentIndex = TaskListContainer?.MainMatchListbox?.SelectedIndex ?? -1;

            if (intCurrentIndex >= 0)
            {
                try
                {

                    Range rgeSelectRange = Model.GetCurrentCheckDataModel().arrMainMatches.ElementAtOrDefault(Model.PointInFunctionOnScreen, intCurrentIndex);

                    if (rgeSelectRange != null)
                    {
                        this.SelectRange(rgeSelectRange);
                    }
                    rgeSelectRange = null;

                }
                catch (Exception e) 
                {
                    // A failed lookup is logged rather than thrown, so the refresh below still
                    // runs.
                    Logger.LogError($"Failed to get range because: {e.Message} at {e.StackTrace}");
                }
            }

            EnableButtons(Model.CurrentCheck);
            await UpdateRadioText();

        }
        private async void MainMatchListbox_SelectedIndexChanged(Object sender, EventArgs e)
        {
            try
            {
                if (TaskListContainer.IsItTopListbox(TaskListContainer.MainMatchListbox))
                {
                    lngCountTotalSkipClicks = 4;
                    await MainListBoxClicked();
                }
            }
            catch (Exception ex)
            {
                // The handler is async void, so an exception left uncaught would not reach its
                // caller; instead it is shown in the error form with an empty continuation.
                ShowErrorFormAndContinue(ex, sender, true, () => { });
            }
        }
    }

    #endregion
}
