using System;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using AddinExpress.WD;
using Ardalis.GuardClauses;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Gather;
using TorvoTor.PerfectIt.DataTypes;
using TorvoTor.PerfectIt.Gather;
using TorvoTor.PerfectIt.Styles.Helpers;
using LanguageExt;
using PerfectIt.Shared.ExceptionHandling;

namespace PerfectIt;

public partial class PerfectItTaskPane : IDocNamedTaskPane
{
    /// <summary>
    /// async void is needed for the event signature, so the awaited work catches its own errors.
    /// </summary>
    [SuppressMessage("Asynchronous", "AsyncVoidMethodAnalyzer:async void method", Justification = "Used as event handler.")]
    private async void BigStartButton_Click(object? sender, EventArgs e)
    {
        await this.BigStartButtonClick();
    }

    // Repeat of BackButton_Click: the copy in PerfectItTaskPane.ResultProcessing.cs is built (this one stands on a Display model and cache the first commit does not hold); this one stays out.
#if PIT_REPEAT
    private async void BackButton_Click(object? sender, EventArgs e)
    {
        await this.DispatchAndCatchWithContinue(async () =>
        {
            var cachedData = await this.GetCachedDataIfPossible(this.CurrentDocument);
            var display = new Display(this.Model.Options.Get(), cachedData, null) with
                              {
                                  CurrentFoundIndex = (int)(this.Model.CurrentCheck.Id - 1),
                              };

            this.Model.CurrentDisplay.Set(display);
            this.ShowChange(display.CurrentFound(), goToParagraph: true, goToTab: true);
        });
    }
#endif

    // Repeat of BigStartButtonClick: the fuller copy in PerfectItTaskPane.Component.cs is built; this one stays out.
#if PIT_REPEAT
    private async Task BigStartButtonClick()
    {
        await this.DispatchAndCatch(async () =>
        {
            var cache = new QueryCache<IFailure>();
            var document = this.GetProtectedDocument();
            // Caching is forced off for this run only; the stored options keep their own setting.
            // The fresh QueryCache is shared by the gatherer and the checker.
            var options = this.Model.Options.Get() with { CacheEnabled = false };
            var gatherer = this.GetGatherer(document, options);
            var gatherResult = await gatherer.Gather(cache);
            var checker = this.GetChecker(document, options);
            var checkResult = await checker.Check(cache);
            // Gather failures are appended after check failures only when gathering reported
            // errors. Otherwise the check list is used unchanged.
            var combinedFailures =
                gatherResult.HasErrors
                    ? checkResult.Failures.Concat(gatherResult.Failures.Cast<IFailure>()).ToImmutableList()
                    : checkResult.Failures;
            var display = new Display(options,
                                      checkResult with { AllFailures = combinedFailures },
                                      checkResult.Failures);
            this.Model.CurrentDisplay.Set(display);
            PlayChildSoundForBigStartButtonClick();
            // Indexing [0] throws when nothing is displayed. DispatchAndCatch turns that into a
            // failure shown on the label.
            this.SetupForCheckConfirmation(display.ChangeHighlightsDisplayed[0].Failure.Check);
        });
    }
#endif

    private async Task<LanguageExt.Unit> ContinueToNextCheck()
    {
        // Only while the current check's id is below 57 does this advance; on the last check it
        // does nothing and still returns Unit, so callers never see a failure at the end.
        if ((int)this.Model.CurrentCheck.Id < 57)
        {
            this.SetNextCheck();
            await this.SkipButton();
        }

        return LanguageExt.Unit.Default;
    }

    [SuppressMessage("Asynchronous", "AsyncVoidMethodAnalyzer:async void method", Justification = "Is an event handler.")]
    private async void DetailedExplanation_BrowserNavigating(object? sender, WebBrowserNavigatingEventArgs e)
    {
        if (e.Url.IsExitUriToken())
        {
            this.CheckDetailsHolder.HideDetailedExplanation();
            await this.UpdateRadioText();
            return;
        }

        // Blank pages load in the control itself. Any other link is opened through NavigateTo and
        // the in-pane navigation is cancelled.
        if (!e.Url.IsBlankUriToken())
        {
            this.NavigateTo(e.Url.AbsoluteUri);
            e.Cancel = true;
        }
    }

    public async Task<Either<TorvoTor.DataTypes.Failure, LanguageExt.Unit>> DispatchAndCatch(Func<Task> process)
    {
        return await ExceptionHelpers.TryDispatcherInvoke(this.SetLabelFromException, this.dispatcher, process);
    }

    public async Task<Either<TorvoTor.DataTypes.Failure, T>> DispatchAndCatch<T>(Func<Task<T>> process)
    {
        return await ExceptionHelpers.TryDispatcherInvoke(this.SetLabelFromException<T>, this.dispatcher, process);
    }

    // Repeat of DispatchAndCatchWithContinue: the fuller copy in PerfectItTaskPane.SyncHandlers.cs is built; this one stays out.
#if PIT_REPEAT
    /// <summary>
    /// This has the same dispatch and catch as DispatchAndCatch, and afterwards always refreshes
    /// the radio text.
    /// </summary>
    public async Task<Either<TorvoTor.DataTypes.Failure, LanguageExt.Unit>> DispatchAndCatchWithContinue(Func<Task> process)
    {
        return await this.DispatchAndCatchWithContinue(process, async () => await this.UpdateRadioText());
    }
#endif

    // Repeat of DispatchAndCatchWithContinue: the fuller copy in PerfectItTaskPane.SyncHandlers.cs is built; this one stays out.
#if PIT_REPEAT
    public async Task<Either<TorvoTor.DataTypes.Failure, T>> DispatchAndCatchWithContinue<T>(Func<Task<T>> process)
    {
        return await this.DispatchAndCatchWithContinue(process, async () => await this.UpdateRadioText());
    }
#endif
}
