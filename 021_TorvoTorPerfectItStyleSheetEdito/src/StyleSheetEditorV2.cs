/*
 * Partial editor form code that routes the results of style services into the window. Operations
 * return Either values whose success side carries a CustomStyleReturnState paired with an updated
 * model. The handlers here take either branch: a success refreshes button states, style details or
 * a wildcard view, and a Failure goes to the error dialog. They rely on form state such as
 * CurrentStyle, StyleDetailsModel, TargetStyleId and styleService.
 */
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy;
using TorvoTor.PerfectIt.StyleSheetEditor.Presenters;
using TorvoTor.PerfectIt.StyleSheetEditor.ViewModels;
using LanguageExt;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TorvoTor.PerfectIt.StyleSheetEditor
{
    public partial class StyleSheetEditor : Form
    {
        /// <summary>
        /// Map changes only the success branch, keeping the first tuple element as the view models
        /// and passing any Failure through unchanged.
        /// </summary>
        private Either<Failure, IEnumerable<StyleItemViewModel>> FetchStyleItemViewModels()
        {
            var result = StyleSheetEditorPresenterUtilities.FetchStyleItems(styleService, TargetStyleId, null);

            return result.Map(m => m.Item1);
        }

        /// <summary>
        /// Asks the service to remove the logo only when the model holds one; otherwise it redraws
        /// the details with no service call.
        /// </summary>
        private void RemoveBrandingLogo()
        {
            if (StyleDetailsModel.Logo.IsSome)
            {
                // Match runs exactly one callback: the success tuple is handed to
                // ShowStyleDetails, and a Failure goes to the error dialog.
                styleDetailsService.RemoveBrandingIcon(StyleDetailsModel, CurrentStyle)
                    .Match(matched =>
                    {
                        ApplyStyleReturnState(matched);
                    },
                    failure =>
                    {
                        ReportBrandingRemoveFailure(failure);
                    });
            }
            else
            {
                // Builds the same (state, model) tuple the service returns on success, with a
                // NoStyleChange state for the current style, so ShowStyleDetails takes one input
                // shape on both paths.
                ShowStyleDetails((CustomStyleReturnStateCon.NoStyleChange(StyleDetailsModel.Style), StyleDetailsModel), null);
            }
        }

        /// <summary>
        /// The tuple's first item is the show flag and its second the balloon content; when the
        /// flag is false, nothing is shown.
        /// </summary>
        private void ShowBrandingBalloon(StyleDetailsViewModel model)
        {
            if (model.ShowParentBrandingBalloon.Item1)
            {
                // The balloon is anchored to BrandingButton.
                ShowStyleBalloon(BrandingButton, model.ShowParentBrandingBalloon.Item2);
            }
        }

        /// <summary>
        /// Success callback for branding removal; it passes null as the second argument of
        /// ShowStyleDetails.
        /// </summary>
        private void ApplyStyleReturnState(
            (CustomStyleReturnState, StyleDetailsViewModel) result)
        {
            ShowStyleDetails(result, null);
        }

        /// <summary>
        /// Failure callback for branding removal; the dialog shows the Failure as given.
        /// </summary>
        private void ReportBrandingRemoveFailure(Failure failure)
        {
            ShowErrorDialog(failure);
        }

        /// <summary>
        /// Each ApplyFineTuningResult handler uses only the returned state to set button enabled
        /// states and ignores the StyleFineTuning in the second item.
        /// </summary>
        private void ApplyFineTuningResult1(
            (CustomStyleReturnState, StyleFineTuning) result)
        {
            SetButtonEnabledStates(result.Item1);
        }

        /// <summary>
        /// Each numbered ReportFailure handler forwards its Failure to ShowErrorDialog with no
        /// other work.
        /// </summary>
        private void ReportFailure1(Failure failure)
        {
            ShowErrorDialog(failure);
        }

        private void ReportFailure2(Failure failure)
        {
            ShowErrorDialog(failure);
        }

        private void ReportFailure3(Failure failure)
        {
            ShowErrorDialog(failure);
        }

        /// <summary>
        /// Each ApplyGlobalSettingResult handler works like the fine-tuning ones: only the state
        /// item drives SetButtonEnabledStates, and the StyleGlobalSetting is not read here.
        /// </summary>
        private void ApplyGlobalSettingResult1(
            (CustomStyleReturnState, StyleGlobalSetting) result)
        {
            SetButtonEnabledStates(result.Item1);
        }

        private void ReportFailure4(Failure failure)
        {
            ShowErrorDialog(failure);
        }

        private void ApplyGlobalSettingResult2(
            (CustomStyleReturnState, StyleGlobalSetting) result)
        {
            SetButtonEnabledStates(result.Item1);
        }

        private void ApplyGlobalSettingResult3(
            (CustomStyleReturnState, StyleGlobalSetting) result)
        {
            SetButtonEnabledStates(result.Item1);
        }

        private void ReportFailure5(Failure failure)
        {
            ShowErrorDialog(failure);
        }

        private void ApplyGlobalSettingResult4(
            (CustomStyleReturnState, StyleGlobalSetting) result)
        {
            SetButtonEnabledStates(result.Item1);
        }

        private void ReportFailure6(Failure failure)
        {
            ShowErrorDialog(failure);
        }

        private void ApplyGlobalSettingResult5(
            (CustomStyleReturnState, StyleGlobalSetting) result)
        {
            SetButtonEnabledStates(result.Item1);
        }

        private void ReportFailure7(Failure failure)
        {
            ShowErrorDialog(failure);
        }

        private void ReportFailure8(Failure failure)
        {
            ShowErrorDialog(failure);
        }

        private void ReportFailure9(Failure failure)
        {
            ShowErrorDialog(failure);
        }

        /// <summary>
        /// Both ApplyWildcardModel handlers pass the returned wildcard view model to ShowWildcard
        /// with null as the second argument.
        /// </summary>
        private void ApplyWildcardModel1(
            WildcardViewModel result)
        {
            ShowWildcard(result, null);
        }

        private void ReportFailure10(Failure failure)
        {
            ShowErrorDialog(failure);
        }

        private void ReportFailure11(Failure failure)
        {
            ShowErrorDialog(failure);
        }

        private void ReportFailure12(Failure failure)
        {
            ShowErrorDialog(failure);
        }

        private void ApplyWildcardModel2(
            WildcardViewModel result)
        {
            ShowWildcard(result, null);
        }

        private void ReportFailure13(Failure failure)
        {
            ShowErrorDialog(failure);
        }

        private void ReportFailure14(Failure failure)
        {
            ShowErrorDialog(failure);
        }

        private void ApplyFineTuningResult2(
            (CustomStyleReturnState, StyleFineTuning) result)
        {
            SetButtonEnabledStates(result.Item1);
        }

        private void ApplyFineTuningResult3(
            (CustomStyleReturnState, StyleFineTuning) result)
        {
            SetButtonEnabledStates(result.Item1);
        }

        private void ReportFailure15(Failure failure)
        {
            ShowErrorDialog(failure);
        }

        private void ApplyFineTuningResult4(
            (CustomStyleReturnState, StyleFineTuning) result)
        {
            SetButtonEnabledStates(result.Item1);
        }

        private void ReportFailure16(Failure failure)
        {
            ShowErrorDialog(failure);
        }

        /// <summary>
        /// Rebuilds the screens from CurrentStyle, so it must run after CurrentStyle holds the
        /// style to show.
        /// </summary>
        private void RefreshStyleScreens()
        {
            PopulateScreens(CurrentStyle, string.Empty);
        }

        /// <summary>
        /// Makes the same PopulateScreens call as RefreshStyleScreens, with the same arguments.
        /// </summary>
        private void RefreshStyleScreensOnChange()
        {
            PopulateScreens(CurrentStyle, string.Empty);
        }

        private void ApplyFineTuningResult5(
            (CustomStyleReturnState, StyleFineTuning) result)
        {
            SetButtonEnabledStates(result.Item1);
        }

        private void ApplyFineTuningResult6(
            (CustomStyleReturnState, StyleFineTuning) result)
        {
            SetButtonEnabledStates(result.Item1);
        }

        private void ReportFailure17(Failure failure)
        {
            ShowErrorDialog(failure);
        }

        private void ReportFailure18(Failure failure)
        {
            ShowErrorDialog(failure);
        }

        private void ReportFailure19(Failure failure)
        {
            ShowErrorDialog(failure);
        }

        private void ApplyFineTuningResult7(
            (CustomStyleReturnState, StyleFineTuning) result)
        {
            SetButtonEnabledStates(result.Item1);
        }

        private void ReportFailure20(Failure failure)
        {
            ShowErrorDialog(failure);
        }

        private void ApplyFineTuningResult8(
            (CustomStyleReturnState, StyleFineTuning) result)
        {
            SetButtonEnabledStates(result.Item1);
        }

        /// <summary>
        /// Last global-setting handler; it also updates only the button enabled states from the
        /// returned state.
        /// </summary>
        private void ApplyGlobalSettingResult6(
            (CustomStyleReturnState, StyleGlobalSetting) result)
        {
            SetButtonEnabledStates(result.Item1);
        }
    }
}
