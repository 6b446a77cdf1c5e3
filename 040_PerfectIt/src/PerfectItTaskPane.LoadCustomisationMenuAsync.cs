/*
 * Opens the style customisation menu for the check currently shown in the pane. A preparer, whose
 * CustomStyleCreated event goes to OnStyleCreated, is handed to a presenter bound to the current
 * style. The presenter then tests that style against numbers, bullets or lists rules, depending on
 * the check type, under a wait cursor. Afterwards the style selection is applied and three
 * top-menu items are disabled.
 */
namespace PerfectIt
{
    using TorvoTor.Controls.Helpers;
    using TorvoTor.PerfectIt.Core.Helpers;
    using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy;
    using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
    using TorvoTor.PerfectIt.StyleSheetEditor.Presenters;
    using PerfectIt.Configuration;
    using PerfectIt.Models;
    using PerfectIt.Presenters;

    public partial class PerfectItTaskPane
    {
        /// <summary>
        /// Load customisation menu.
        /// </summary>
        private async void LoadCustomisationMenuAsync()
        {
            var stCustomizationPreparer = new StyleCustomizationPreparer(
                this.StyleService,
                SingletonServices.DefaultMyStyle);

            // Subscribing before any presenter test runs lets a custom style created during the
            // test reach OnStyleCreated.
            stCustomizationPreparer.CustomStyleCreated += this.OnStyleCreated;

            var presenter = new CustomizationMenuPresenter(
                this.StyleService,
                this.Model.CurrentStyle,
                stCustomizationPreparer);

            // The same style object is passed to the test and later to ApplyStyleSelection.
            var styledef = this.Model.CurrentStyle;

            // The numbers test takes priority, and the lists test is consulted only when the check
            // is not a bespoke numbers check under the current feature setting.
            switch (CheckTypeBespokeExtension.TestBespoke(this.Model.CurrentCheck, EditorMode.NumbersStyles, this.FeaturesService.IsSolriza()))
            {
                case true:

                    if ((this.Model.CurrentCheck == TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.Accents) == true)
                    {
                        // Only the accents check fills the log buffer, using column 0 of the
                        // reversed-text row at the current on-screen point.
                        this.SetLogTextBuffer(this.Model.GetCurrentFixData().arrReverseTextFromRanges[this.Model.PointInFunctionOnScreen, 0]);
                    }

                    await this.CursorWaitAsync(() => presenter.StyleForNumbersCheckTestAsync(styledef));
                    break;

                default:

                    switch (CheckTypeBespokeExtension.TestBespoke(this.Model.CurrentCheck, EditorMode.ListsStyles, this.FeaturesService.IsSolriza()))
                    {
                        case true:

                            // The prefix test ignores case, so a last message of "Bullets found"
                            // selects the bullets test and any other message selects the lists
                            // test.
                            switch (this.GetLastMessage().ToLower().StartsWith("bullets"))
                            {
                                case true:
                                    await this.CursorWaitAsync(
                                        () => presenter.StyleForBulletsCheckTestAsync(styledef));

                                    break;

                                default:

                                    await this.CursorWaitAsync(
                                        () => presenter.StyleForListsCheckTestAsync(styledef));

                                    break;
                            }

                            // When neither bespoke test matches, no presenter test runs, but the
                            // style is still applied below.
                            break;
                    }

                    break;
            }

            // This and the menu updates run after whichever test completes, and are skipped if the
            // awaited test throws.
            this.ApplyStyleSelection(styledef);

            ThreadSafeHelpers.SetMenuItemEnabled(
                this,
                this.topMenu.ekc,
                false);

            ThreadSafeHelpers.SetMenuItemEnabled(
                this,
                this.topMenu.ekd,
                false);

            ThreadSafeHelpers.SetMenuItemEnabled(
                this,
                this.topMenu.ekb,
                false);
        }
    }
}
