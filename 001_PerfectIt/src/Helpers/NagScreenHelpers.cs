/*
 * Turns a nag type, license and host app into a NagScreenModel made of resource strings, and
 * builds the buy-now link for that screen. GenerateNagScreenModel reads the host's trial expiry
 * and then picks one private builder per nag type. The trial, subscription and grace-period
 * builders use the public days-left helpers for their titles. Those helpers share one rule:
 * truncate the days remaining, then choose an n-days, one-day or today string. GetBuyNowUrl does
 * not use the model; it only tags the link with a medium derived from the nag type.
 */
using TorvoTor.Licensing.Core.Models;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.Licensing.DataTypes.Helpers;
using LanguageExt;
using PerfectIt.DataTypes;
using PerfectIt.Properties;
using PerfectIt.Shared.Hosts;
using System;
using System.Diagnostics.Contracts;

namespace PerfectIt.Helpers
{
    /// <summary>
    /// Helper class for generating Nag-Screen Models.
    /// </summary>
    public static class NagScreenHelpers
    {
        /// <summary>
        /// Generates a nag-screen model.
        /// </summary>
        /// <param name="nagType">The nag type.</param>
        /// <param name="licenseModel">The license model.</param>
        /// <param name="hostApp">The host app.</param>
        /// <returns>A nag-screen model.</returns>
        public static NagScreenModel GenerateNagScreenModel(NagType nagType, ILicenseModel licenseModel, HostApp hostApp)
        {
            // This runs for every nag type, not only ActiveTrial, so hostApp and licenseModel must
            // be non-null even for screens that never show a trial date.
            var trialExpiryForApp = hostApp.GetTrialExpiryDate(licenseModel.Trial);

            // The expiring cases cast the current license's properties to TimedLicenseProperties,
            // so those nag types need a timed license; the explicit cast throws
            // InvalidCastException for any other properties type. Any nag type not listed falls
            // back to the SubscriptionExpired screen.
            NagScreenModel result = nagType switch
            {
                NagType.ActiveTrial => ActiveTrial(trialExpiryForApp),
                NagType.ExpiredTrial => ExpiredTrial(),
                NagType.SubscriptionExpiring => SubscriptionExpiring((TimedLicenseProperties)licenseModel.CurrentLicense?.LicenseProperties),
                NagType.SubscriptionExpired => SubscriptionExpired(),
                NagType.GracePeriodExpiring => GracePeriodExpiring((TimedLicenseProperties)licenseModel.CurrentLicense?.LicenseProperties),
                NagType.GracePeriodExpired => GracePeriodExpired(),
                NagType.PowerPointLocked => PowerPointLocked(),
                _ => SubscriptionExpired()
            };

            return result;
        }
        /// <summary>
        /// Gets the days left message for the grace period.
        /// </summary>
        /// <param name="expiryWithGrace">The expiry date with grace.</param>
        /// <returns>A message indicating when the grace period ends.</returns>
        [Pure]
        public static string GetGracePeriodDaysLeftMessage(DateTime expiryWithGrace)
        {
            // Math.Truncate rounds toward zero, so 2.9 becomes 2 and 1.5 becomes 1; 0.4 and any
            // negative value become 0 or less, and all of those reach the "today" message.
            var days = Math.Truncate(expiryWithGrace.DaysUntil());

            // The guarded arm is tested first, so only values above one are formatted. After
            // truncation exactly 1 gets the one-day text and everything else gets the today text.
            // For example, 5.7 days gives the n-days message with 5.
            string result = days switch
            {
                _ when days > 1 => string.Format(StringResource.nag_grace_period_endsin_in_n_days, days),
                1 => StringResource.nag_grace_period_ends_in_one_day,
                _ => StringResource.nag_grace_period_ends_today
            };

            return result;
        }

        /// <summary>
        /// Gets the days left message for the subscription.
        /// </summary>
        /// <param name="expiry">The expiry date.</param>
        /// <returns>A message indicating when the subscription ends.</returns>
        [Pure]
        public static string GetSubscriptionDaysLeftMessage(DateTime expiry)
        {
            // Same truncation and three-way choice as the grace-period helper, applied to the
            // plain expiry date, with no grace added.
            var days = Math.Truncate(expiry.DaysUntil());

            string result = days switch
            {
                _ when days > 1 => string.Format(StringResource.nag_license_ends_in_n_days, days),
                1 => StringResource.nag_license_ends_in_one_day,
                _ => StringResource.nag_license_ends_today
            };

            return result;
        }

        /// <summary>
        /// Gets the days left message for the trial.
        /// </summary>
        /// <param name="expiry">The expiry date.</param>
        /// <returns>A message indicating when the trial ends.</returns>
        [Pure]
        public static string GetTrialDaysLeftMessage(DateTime expiry)
        {
            // Used by ActiveTrial with the host app's trial expiry, so the trial countdown can
            // differ from one host to another.
            var days = Math.Truncate(expiry.DaysUntil());

            string result = days switch
            {
                _ when days > 1 => string.Format(StringResource.nag_trial_ends_in_n_days, days),
                1 => StringResource.nag_trial_ends_in_one_day,
                _ => StringResource.nag_trial_ends_today
            };
            return result;
        }

        /// <summary>
        /// This is the only builder with no subtitle: it passes Option None where the others pass a
        /// string.
        /// </summary>
        private static NagScreenModel GracePeriodExpired() => new NagScreenModel(
            title: StringResource.nag_activate_or_resubscribe,
            subTitle: Option<string>.None,
            nagOption1Text: StringResource.nag_renew,
            nagOption2Text: StringResource.nag_use_perfectit,
            canContinue: true,
            topText: StringResource.nag_your_license_key_has_expired,
            bottomText: StringResource.nag_autorenew_email_reminder
            );

        /// <summary>
        /// The title counts down to the expiry plus grace, not to the plain expiry date, so the
        /// days shown here run past the subscription's end.
        /// </summary>
        private static NagScreenModel GracePeriodExpiring(TimedLicenseProperties properties) => new NagScreenModel(
            title: GetGracePeriodDaysLeftMessage(properties.GetExpiryWithGrace()),
            subTitle: StringResource.nag_activate_or_resubscribe,
            nagOption1Text: StringResource.nag_renew,
            nagOption2Text: StringResource.nag_use_perfectit,
            canContinue: true,
            topText: StringResource.nag_your_license_key_has_expired,
            bottomText: StringResource.nag_autorenew_email_reminder
            );

        /// <summary>
        /// This screen also serves as the default for unrecognised nag types, and it still allows
        /// the user to continue.
        /// </summary>
        private static NagScreenModel SubscriptionExpired() => new NagScreenModel(
            title: StringResource.nag_your_license_key_has_expired,
            subTitle: StringResource.nag_renew_to_restore,
            nagOption1Text: StringResource.nag_renew,
            nagOption2Text: StringResource.nag_use_perfectit,
            canContinue: true,
            topText: StringResource.nag_your_subscription_has_expired,
            bottomText: StringResource.nag_if_renewed_activate
            );

        /// <summary>
        /// The title counts down to props.Expiry without grace; a null props would fail here when
        /// Expiry is read.
        /// </summary>
        private static NagScreenModel SubscriptionExpiring(TimedLicenseProperties props) => new NagScreenModel(
            title: GetSubscriptionDaysLeftMessage(props.Expiry),
            subTitle: StringResource.nag_renew_for_uninterrupted_access,
            nagOption1Text: StringResource.nag_renew,
            nagOption2Text: StringResource.nag_use_perfectit,
            canContinue: true,
            topText: StringResource.nag_your_subscription_expires_soon,
            bottomText: StringResource.nag_if_renewed_activate
            );

        /// <summary>
        /// canContinue is false here and in PowerPointLocked, and true in the other five builders.
        /// </summary>
        private static NagScreenModel ExpiredTrial() => new NagScreenModel(
            title: StringResource.nag_the_trial_has_expired,
            subTitle: StringResource.nag_to_continue_buy_now,
            nagOption1Text: StringResource.nag_buy_now,
            nagOption2Text: StringResource.nag_use_trial,
            canContinue: false,
            topText: StringResource.nag_you_have_been_using_the_trial,
            bottomText: StringResource.nag_if_purchased_activate
            );

        /// <summary>
        /// This builder receives a date rather than license properties, so it relies on the trial
        /// expiry that GenerateNagScreenModel computed up front.
        /// </summary>
        private static NagScreenModel ActiveTrial(DateTime trialExpiryForApp) => new NagScreenModel(
            title: GetTrialDaysLeftMessage(trialExpiryForApp),
            subTitle: StringResource.nag_this_screen_does_not_appear_when_you_activate,
            nagOption1Text: StringResource.nag_buy_now,
            nagOption2Text: StringResource.nag_use_trial,
            canContinue: true,
            topText: StringResource.nag_you_are_using_the_trial,
            bottomText: StringResource.nag_if_purchased_activate
            );

        /// <summary>
        /// Uses the upgrade option text instead of renew or buy now, and blocks continuing.
        /// </summary>
        private static NagScreenModel PowerPointLocked() => new NagScreenModel(
            title: StringResource.nag_powerpoint_not_unlocked,
            subTitle: StringResource.nag_upgrade_to_add_to_your_subscription,
            nagOption1Text: StringResource.nag_upgrade,
            nagOption2Text: StringResource.nag_use_perfectit,
            canContinue: false,
            topText: StringResource.nag_upgrade_to_use_perfectit,
            bottomText: StringResource.nag_if_upgraded_activate
            );

        /// <summary>
        /// Gets the buy now URL, for displaying in the web browser.
        /// </summary>
        /// <param name="nagType">The nag type.</param>
        /// <returns>The buy now URL.</returns>
        public static string GetBuyNowUrl(NagType nagType)
        {
            // Source and campaign are fixed; only utm_medium varies. The medium values are enum
            // member names or TrialVersion, which contain no characters needing URL escaping, so
            // they are inserted unencoded.
            string url = $"http://www.torvotor.com/buy-now/?utm_source=Add-In&utm_medium={GetBuyNowUtmMedium(nagType)}&utm_campaign=Download";
            return url;
        }

        /// <summary>
        /// nameof yields exactly the enum member name, so renaming a member changes the medium
        /// reported in the link.
        /// </summary>
        private static string GetBuyNowUtmMedium(NagType nagType)
        {
            // Track amount of times that the user has engaged with the nag screen.
            string medium = nagType switch
            {
                NagType.SubscriptionExpiring => nameof(NagType.SubscriptionExpiring),
                NagType.SubscriptionExpired => nameof(NagType.SubscriptionExpired),
                NagType.GracePeriodExpiring => nameof(NagType.GracePeriodExpiring),
                NagType.GracePeriodExpired => nameof(NagType.GracePeriodExpired),
                NagType.PowerPointLocked => nameof(NagType.PowerPointLocked),
                _ => "TrialVersion",
            };

            // ActiveTrial, ExpiredTrial and any other value all report TrialVersion, so trial
            // screens cannot be told apart by this medium.
            return medium;
        }
    }
}
