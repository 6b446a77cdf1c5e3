/*
 * Immutable set of the texts and the trial-button state shown on a licence prompt. Inheriting
 * LanguageExt's Record<NagScreenModel> gives it value equality, so two models with equal fields
 * compare equal. Values are set once by the constructor or the New factory, and the setters are
 * private.
 */
using TorvoTor.PerfectIt.DataTypes;
using LanguageExt;
using ReactiveUI;

namespace PerfectIt.DataTypes
{
    public class NagScreenModel : Record<NagScreenModel>
    {
        public string DaysLeftMessage { get; private set; }

        public Option<string> WarningText { get; private set; }

        public string BuyButtonText { get; private set; }

        public string UseTrialButtonText { get; private set; }

        public bool TrialButtonEnabled { get; private set; }

        public string LicenseStatusText { get; private set; }

        public string LicenseCTAText { get; private set; }

        /// <summary>
        /// Parameter names differ from the properties they fill, matched by position: title fills
        /// DaysLeftMessage, subTitle fills WarningText, nagOption1Text fills BuyButtonText, and so
        /// on.
        /// </summary>
        public NagScreenModel(string title, Option<string> subTitle, string nagOption1Text, string nagOption2Text, bool canContinue, string topText, string bottomText)
        {
            DaysLeftMessage = title;
            WarningText = subTitle;
            BuyButtonText = nagOption1Text;
            UseTrialButtonText = nagOption2Text;
            TrialButtonEnabled = canContinue;
            LicenseStatusText = topText;
            LicenseCTAText = bottomText;
        }

        /// <summary>
        /// Passes its arguments to the constructor in the same order, under names that match the
        /// properties.
        /// </summary>
        public static NagScreenModel New(string daysLeftMessage, Option<string> warningText, string buyButtonText, string useTrialButtonText, bool trialButtonEnabled, string licenseStatusText, string licenseCTAText) 
            => new NagScreenModel(daysLeftMessage, warningText, buyButtonText, useTrialButtonText, trialButtonEnabled, licenseStatusText, licenseCTAText);
    }
}
