/*
 * Runs the license-key activation flow: Activate passes the entered LicenseData through a fixed
 * chain of checks, and each check shows its own dialog when it rejects the key. The chain ends by
 * storing the key and showing a registration confirmation form. Steps up to the product check take
 * and hand on LicenseData. ValidateLicenseExpiry then copies the license into the caller's
 * ILicenseModel, so ActivateLicense and InstallLicense read the model's CurrentLicense instead.
 * Only a ValidationPassed result carries a value for the next Bind, since Success, Failure and
 * Exception are built without one. The public helpers test whether a style is unlocked by a
 * license and open purchase or membership pages, and the chain's dialogs call them.
 */
using TorvoTor.Controls.DPIHelpers;
using TorvoTor.Controls.Helpers;
using TorvoTor.Controls.Utilities;
using TorvoTor.Licensing.Core;
using TorvoTor.Licensing.Core.Models;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Application;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using TorvoTor.PerfectIt.UI.Winforms.DataTypes;
using TorvoTor.PerfectIt.UI.Winforms.ViewModels;
using LanguageExt;
using PerfectIt.Properties;
using PerfectIt.Shared.Helpers.Licensing;
using PerfectIt.Shared.Hosts;
using PerfectIt.Shared.Services;
using PerfectIt.Word.Configuration;
using System;
using System.Diagnostics;
using System.Windows.Forms;
using static LanguageExt.Prelude;
using DPIHelper = TorvoTor.Controls.DPIHelpers.DpiHelper;
using StyleId = TorvoTor.PerfectIt.DataTypes.Styles.StyleId;
using Unit = LanguageExt.Unit;

namespace PerfectIt.Helpers
{
    /// <summary>
    /// The class keeps no mutable state of its own. The only shared state the chain changes is the
    /// caller's licenseModel, whose CurrentLicense is overwritten once the expiry check passes.
    /// </summary>
    public static class ActivationHelper
    {
        /// <summary>
        /// These are the user-facing texts for each rejection. The longer ones are split with
        /// Environment.NewLine so the message box shows each sentence on its own line.
        /// </summary>
        private static readonly string InvalidName = "Fill in your name";
        private static readonly string InvalidEmail = "Please enter a valid email";
        private static readonly string EmptyLicenseKey = "You need to include a license key";
        private static readonly string InvalidLicenseKey = "That license key or email is not valid. " + Environment.NewLine +
                                                   "Please make sure you copy/paste the license key and email exactly as sent. " + Environment.NewLine +
                                                   "Please contact support@vendor.example if the problem persists.";
        private static readonly string ExpiredLicenseKey = "The license key entered has expired. " + Environment.NewLine +
                                                 "Do you want to renew your license now?";
        private static readonly string ExtendedTrial = "Your trial has been extended.";
        private static readonly string LicenseWriteFailure = "Failed to store the license key. " + Environment.NewLine +
                                                   "Please make sure your security software is not blocking registry access. " + Environment.NewLine +
                                                   "Please contact support@vendor.example if the problem persists.";
        /// <summary>
        /// Built once, at type initialization, from the product name and short version, and used as
        /// the title of the confirmation form.
        /// </summary>
        private static readonly string RegistrationSuccessTitle = VersionHelper.NameWithShortVersion + " Has Been Registered";
        private static readonly string RegistrationSuccessThankYou = "Thank you for registering!";
        private static readonly string NonActivatingKeyMessage = "The key entered does not activate this style";
        private static readonly string NonActivatingKeyAction = "Log in to the PerfectIt website to link your subscriptions or get your linked key.";

        /// <summary>
        /// Builds the upgrade offer for a key that fails verification but still has a known type
        /// and version. The version argument is the label chosen in VerifyLicense, so "2" yields
        /// "Your license key is for PerfectIt 2. ...".
        /// </summary>
        private static string OldVersionKey(string version) =>
            "Your license key is for PerfectIt " + version + ". " + VersionHelper.NameWithShortVersion + " is a paid upgrade. " +
            Environment.NewLine + "It's a much better product that will save you time and money." +
            Environment.NewLine + Environment.NewLine + "As a past customer, you qualify for a 30% discount. Do you want to purchase with your discount now?";

        private static readonly LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(ActivationHelper));

        /// <summary>
        /// Returns the result of the last step that ran. A name, email, key, style, product, expiry
        /// or store problem gives Failure, and so does a user who follows a purchase or website
        /// prompt. A trial-extension key gives Success without the key being stored or the
        /// confirmation form being shown.
        /// </summary>
        public static RegistrationResult<ILicenseModel> Activate(Control owner, HostApp host, ILicenseRegistration licenseRegistration, ILicenseModel licenseModel, IStyleReaderService styleService, StyleId currentStyle, LicenseData newLicense)
        {
            // The method records its arguments on entry, then times the body with Stopwatch ticks
            // so that the leave trace can report the elapsed time together with either the result
            // or the exception.
            log.TraceEnter(nameof(Activate) + "(Control, HostApp, ILicenseRegistration, ILicenseModel, IStyleReaderService, StyleId, LicenseData)", null,
                new[] { nameof(owner), nameof(host), nameof(licenseRegistration), nameof(licenseModel), nameof(styleService), nameof(currentStyle), nameof(newLicense) },
                new object[] { owner, host, licenseRegistration, licenseModel, styleService, currentStyle, newLicense });
            long startTimestamp = Stopwatch.GetTimestamp();
            RegistrationResult<ILicenseModel> result;
            try
            {
                // The order matters. Cheap input checks (name, email, non-empty key) run before
                // the key is verified. Trial extensions are handled before the style, product and
                // expiry checks, which apply only to a full license. From ValidateLicenseExpiry
                // on, the value passed along is the ILicenseModel, not the LicenseData.
                result = ValidateName(owner, newLicense)
                    .Bind(l => ValidateEmail(owner, l))
                    .Bind(l => ValidateEmptyLicense(owner, l))
                    .Bind(l => VerifyLicense(owner, licenseRegistration, l))
                    .Bind(l => IsTrialExtension(owner, l))
                    .Bind(l => ValidateLicenseActivatesStyle(owner, styleService, currentStyle, l))
                    .Bind(l => ValidateLicenseActivatesProduct(owner, host, l))
                    .Bind(l => ValidateLicenseExpiry(owner, licenseModel, l))
                    .Bind(m => ActivateLicense(owner, m))
                    .Bind(m => InstallLicense(owner, host.GetAppName(), licenseRegistration, m));
            }
            catch (Exception ex)
            {
                // Exceptions that no step turned into a RegistrationResult are logged here and
                // rethrown unchanged, for example an invalid cast in ValidateLicenseExpiry.
                log.TraceLeave(nameof(Activate) + "(Control, HostApp, ILicenseRegistration, ILicenseModel, IStyleReaderService, StyleId, LicenseData)", null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
            log.TraceLeave(nameof(Activate) + "(Control, HostApp, ILicenseRegistration, ILicenseModel, IStyleReaderService, StyleId, LicenseData)", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// This is the final step. It persists the model's current license, confirms that the store
        /// took effect, and then shows the registered-product form. Any exception is caught and
        /// returned as an Exception result instead of being thrown.
        /// </summary>
        private static RegistrationResult<ILicenseModel> InstallLicense(Control owner,
            TorvoTor.PerfectIt.DataTypes.Application.AppName applicationName,
            ILicenseRegistration licenseRegistration,
            ILicenseModel licenseModel)
        {
            try
            {
                // Reads the license back after writing it, so that a silently blocked registry
                // write is detected here rather than at the next start.
                licenseRegistration.InstallLicense(licenseModel.CurrentLicense);

                var storedLicense = licenseRegistration.ReadInstalledLicense();
                // A read-back key that differs from the one just installed is treated as a write
                // failure, and no confirmation form is shown.
                if (storedLicense?.Key != licenseModel?.CurrentLicense?.Key)
                {
                    _ = DialogHelper.ShowBox(owner, LicenseWriteFailure, "Activation Failed",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return RegistrationResult.Failure<ILicenseModel>();
                }

                // By default the form shows the license type as text, an expiry of
                // DateTime.MinValue, and a single unlock entry: the product name with " Trial"
                // appended.
                var currentLicenseName = Convert.ToString(licenseModel?.CurrentLicense?.LicenseType);
                var expiry = DateTime.MinValue;
                var unlockList =
                    Seq1(VersionHelper.NameWithShortVersion + " Trial");
                // For subscription licenses the form shows "Subscription" instead, with the real
                // expiry. The unlock list then holds the product name followed by every product
                // lock and every style lock converted to unlock names.
                if (licenseModel?.CurrentLicense?.LicenseVersion == LicenseVersion.NonPerpetual)
                {
                    currentLicenseName = "Subscription";
                    // This cast throws if a NonPerpetual license carries other properties. The
                    // exception is caught below and returned as an Exception result.
                    expiry = ((TimedLicenseProperties)licenseModel.CurrentLicense.LicenseProperties).Expiry;
                    unlockList = Seq1(VersionHelper.NameWithShortVersion)
                        .Append(licenseModel.CurrentLicense.GetProductLocks().ToUnlocksList())
                        .Append(licenseModel.CurrentLicense.GetStyleLocks().ToUnlocksList());
                }

                var ban = AddinDPIImages.PerfectItBig.GetImage(Utils.DPI);
                // Per-monitor DPI awareness is switched on only for the lifetime of this block.
                // The form is created and shown inside it, and the context block is disposed after
                // the form.
                using (new DpiContextBlock(DPIHelper.DPI_AWARENESS_CONTEXT_PER_MONITOR_AWARE))
                using (var registered =
                       new AboutForm(AboutFormViewModel.New(applicationName, ban,
                           RegistrationSuccessTitle,
                           VersionHelper.VersionAndBuildType, licenseModel?.CurrentLicense?.Name, currentLicenseName,
                           expiry, unlockList,
                           RegistrationSuccessThankYou, () => SingletonServices.Help.CheckLatestVersion())))
                {
                    registered.StartPosition = FormStartPosition.CenterParent;
                    // The dialog is modal, so Success is returned only after the user closes the
                    // confirmation form.
                    registered.ShowDialog();
                }

                return RegistrationResult.Success<ILicenseModel>();
            }
            catch (Exception e)
            {
                return RegistrationResult.Exception<ILicenseModel>(e);
            }
        }

        /// <summary>
        /// Rejects a subscription license that is still marked as needing activation. Any other
        /// license passes untouched. The license is read from licenseModel, which
        /// ValidateLicenseExpiry set just before.
        /// </summary>
        private static RegistrationResult<ILicenseModel> ActivateLicense(Control owner, ILicenseModel licenseModel)
        {
            try
            {
                // A non-subscription license, or a subscription whose ActivationRequired flag is
                // false, passes straight through. If CurrentLicense is null, the null-conditional
                // comparison also counts as "not NonPerpetual", so it passes too.
                if (licenseModel.CurrentLicense?.LicenseVersion != LicenseVersion.NonPerpetual
                    || !((TimedLicenseProperties)licenseModel.CurrentLicense.LicenseProperties).ActivationRequired)
                    return RegistrationResult.ValidationPassed(licenseModel);

                _ = DialogHelper.ShowBox(
                    owner,
                    StringResource.failed_activate_license,
                    StringResource.activation_failied,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );
                return RegistrationResult.Failure<ILicenseModel>();
            }
            catch (Exception e)
            {
                return RegistrationResult.Exception<ILicenseModel>(e);
            }
        }

        /// <summary>
        /// Only NonPerpetual licenses have an expiry to check. Every license that gets past this
        /// check is stored in licenseModel.CurrentLicense, which is the point where the chain
        /// switches from LicenseData to the model.
        /// </summary>
        private static RegistrationResult<ILicenseModel> ValidateLicenseExpiry(Control owner, ILicenseModel licenseModel, LicenseData license)
        {
            if (license.LicenseVersion == LicenseVersion.NonPerpetual)
            {
                // The comparison is strict. An expiry of today still passes, while an expiry of
                // yesterday shows the renewal prompt.
                if (((ExpiryProperties)license.LicenseProperties).Expiry < DateTime.Today)
                {
                    DialogResult check = DialogHelper.ShowBox(owner, ExpiredLicenseKey, "Renewal Required",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (check.IsYesOrOK())
                    {
                        // Opening the purchase page does not activate anything, so a successful
                        // browse still yields Failure. A failed browse is reported as an Exception
                        // result carrying its error.
                        return BuyFromSite(owner)
                            .Match(
                                s => RegistrationResult.Failure<ILicenseModel>(),
                                ex => RegistrationResult.Exception<ILicenseModel>(ex),
                                null
                            );
                    }

                    return RegistrationResult.Failure<ILicenseModel>();
                }
            }

            licenseModel.CurrentLicense = license;
            return RegistrationResult.ValidationPassed(licenseModel);
        }

        /// <summary>
        /// Checks only when a style is currently selected. With StyleId.Empty the key passes. A
        /// selected style that the key does not unlock, including one the style service cannot
        /// find, shows an image prompt that points the user to the members website.
        /// </summary>
        private static RegistrationResult<LicenseData> ValidateLicenseActivatesStyle(Control owner, IStyleReaderService styleService, StyleId currentStyle, LicenseData license)
        {
            if (currentStyle != StyleId.Empty && !IsActivated(styleService, currentStyle, license))
            {
                // The style's image is shown on the prompt so the user can see which style the key
                // fails to unlock.
                var image = ImageHelper.GetStyleImage(styleService, currentStyle);
                using (var form = new MessageWithImageForm(MessageWithImageFormViewModel.New(
                           "Is This Your Old Key?", image,
                           NonActivatingKeyMessage,
                           NonActivatingKeyAction,
                           "Open Website",
                           "Cancel"))
                       { StartPosition = FormStartPosition.CenterParent })

                {
                    var result = form.ShowDialog();
                    if (result.IsYesOrOK())
                    {
                        // Whether or not the members page opens, activation stops with Failure.
                        // Only a browse error changes the result, turning it into an Exception.
                        return OpenMembersArea(owner)
                            .Match(
                                s => RegistrationResult.Failure<LicenseData>(),
                                ex => RegistrationResult.Exception<LicenseData>(ex),
                                null
                            );
                    }

                    return RegistrationResult.Failure<LicenseData>();
                }
            }

            return RegistrationResult.ValidationPassed(license);
        }

        /// <summary>
        /// Delegates the decision to the host application. Any key the host does not accept shows
        /// an "Upgrade Needed" warning and ends the chain with Failure.
        /// </summary>
        private static RegistrationResult<LicenseData> ValidateLicenseActivatesProduct(Control owner, HostApp host, LicenseData license)
        {
            if (host.IsActivatedBy(license))
                return RegistrationResult.ValidationPassed(license);

            _ = DialogHelper.ShowBox(
                owner,
                StringResource.license_key_does_not_unlock,
                "Upgrade Needed",
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning
            );
            return RegistrationResult.Failure<LicenseData>();
        }

        /// <summary>
        /// A trial-extension key needs no further checks. The dialog reports success and the result
        /// is Success without a value, so nothing is passed on to be stored or displayed.
        /// </summary>
        private static RegistrationResult<LicenseData> IsTrialExtension(Control owner, LicenseData license)
        {
            if (license.LicenseType != LicenseType.TrialExtension)
                return RegistrationResult.ValidationPassed(license);

            _ = DialogHelper.ShowBox(
                owner,
                ExtendedTrial,
                "Activation Successful",
                MessageBoxButtons.OK,
                MessageBoxIcon.None
            );
            return RegistrationResult.Success<LicenseData>();
        }

        /// <summary>
        /// Distinguishes three cases: a verified key passes on; an unverified key of a known older
        /// kind gets an upgrade offer; anything else gets the generic invalid-key message.
        /// </summary>
        private static RegistrationResult<LicenseData> VerifyLicense(Control owner, ILicenseRegistration licenseRegistration, LicenseData license)
        {
            if (licenseRegistration.VerifyLicense(license))
            {
                return RegistrationResult.ValidationPassed(license);
            }

            // Verification failed without an internal error, yet the key still decoded to a known
            // type and version. It is therefore treated as a genuine key for another release
            // rather than as a mistyped one.
            if (!licenseRegistration.HitError && license.LicenseType != LicenseType.Unknown && license.LicenseVersion != LicenseVersion.Unknown)
            {
                // Picks the release label shown to the user. NonPerpetual is reported as "4", and
                // any other unlisted version as "Unknown".
                var version = license.LicenseVersion switch
                {
                    LicenseVersion.Version1 => "1",
                    LicenseVersion.Version2 => "2",
                    LicenseVersion.Version3 => "3",
                    LicenseVersion.Version4 => "4",
                    LicenseVersion.NonPerpetual => "4",
                    _ => "Unknown"
                };

                var result = DialogHelper.ShowBox(owner, OldVersionKey(version), "Upgrade Needed",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if (result.IsYesOrOK())
                {
                    // Accepting the offer opens the discounted purchase page, but the key is still
                    // rejected with Failure. A browse error becomes an Exception result through
                    // the method group.
                    return BuyFromSiteWithDiscount(owner)
                        .Match(
                            s => RegistrationResult.Failure<LicenseData>(),
                            RegistrationResult.Exception<LicenseData>,
                            null
                        );
                }

                return RegistrationResult.Failure<LicenseData>();
            }

            // This covers a verification error, or a key whose type or version could not be
            // determined.
            ShowValidationErrorDialog(owner, InvalidLicenseKey);
            return RegistrationResult.Failure<LicenseData>();
        }

        /// <summary>
        /// A null or empty key fails here, before VerifyLicense is ever asked to check it.
        /// </summary>
        private static RegistrationResult<LicenseData> ValidateEmptyLicense(Control owner, LicenseData license)
        {
            if (!string.IsNullOrEmpty(license.Key))
                return RegistrationResult.ValidationPassed(license);
            
            ShowValidationErrorDialog(owner, EmptyLicenseKey);
            return RegistrationResult.Failure<LicenseData>();
        }

        /// <summary>
        /// Ensure the user enters a valid email before proceeding to validate the license key
        /// </summary>
        private static RegistrationResult<LicenseData> ValidateEmail(Control owner, LicenseData license)
        {
            // Validity is decided by the LicenseData extension method. On failure the user sees
            // the email warning and the chain stops.
            if (license.IsEmailValid())
                return RegistrationResult.ValidationPassed(license);
            
            ShowValidationErrorDialog(owner, InvalidEmail);
            return RegistrationResult.Failure<LicenseData>();
        }

        /// <summary>
        /// This is the first step of the chain, so a missing or invalid name is reported before any
        /// other field.
        /// </summary>
        private static RegistrationResult<LicenseData> ValidateName(Control owner, LicenseData license)
        {
            if (license.IsNameValid())
                return RegistrationResult.ValidationPassed(license);

            ShowValidationErrorDialog(owner, InvalidName);
            return RegistrationResult.Failure<LicenseData>();
        }

        /// <summary>
        /// All input-validation warnings share the "Activation" title and the OK button. The
        /// returned DialogResult is ignored by every caller.
        /// </summary>
        private static DialogResult ShowValidationErrorDialog(Control owner, string message) =>
            DialogHelper.ShowBox(owner, message, "Activation", MessageBoxButtons.OK, MessageBoxIcon.Warning);

        /// <summary>
        /// Test if the Style is not activated
        /// </summary>
        /// <param name="styleService">Style services</param>
        /// <param name="currentStyle">Style to test</param>
        /// <param name="currentLicense">License to test against</param>
        /// <returns>True if the style is not activated</returns>
        public static bool IsNotActivated(IStyleReaderService styleService,  StyleId currentStyle,  LicenseData currentLicense)
        {
            log.TraceEnter(nameof(IsNotActivated) + "(IStyleReaderService, StyleId, LicenseData)", null,
                new[] { nameof(styleService), nameof(currentStyle), nameof(currentLicense) },
                new object[] { styleService, currentStyle, currentLicense });
            long startTimestamp = Stopwatch.GetTimestamp();
            bool result;
            try
            {
                // The call to IsActivated writes its own enter and leave trace, so one call here
                // produces nested trace entries.
                result = !IsActivated(styleService, currentStyle, currentLicense);
            }
            catch (Exception ex)
            {
                log.TraceLeave(nameof(IsNotActivated) + "(IStyleReaderService, StyleId, LicenseData)", null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
            log.TraceLeave(nameof(IsNotActivated) + "(IStyleReaderService, StyleId, LicenseData)", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Looks the style up through the style service. A style that is not found counts as not
        /// activated, and a found style is asked whether the license's style locks unlock it.
        /// </summary>
        public static bool IsActivated(IStyleReaderService styleService,  StyleId currentStyle,  LicenseData currentLicense)
        {
            log.TraceEnter(nameof(IsActivated) + "(IStyleReaderService, StyleId, LicenseData)", null,
                new[] { nameof(styleService), nameof(currentStyle), nameof(currentLicense) },
                new object[] { styleService, currentStyle, currentLicense });
            long startTimestamp = Stopwatch.GetTimestamp();
            bool result;
            try
            {
                result = styleService.GetStyle(currentStyle)
                    .Match(
                        s => s.IsUnlockedByPerfectIt(currentLicense?.GetStyleLocks() ?? StyleLocks.None),
                        () => false
                    );
            }
            catch (Exception ex)
            {
                log.TraceLeave(nameof(IsActivated) + "(IStyleReaderService, StyleId, LicenseData)", null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
            log.TraceLeave(nameof(IsActivated) + "(IStyleReaderService, StyleId, LicenseData)", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Opens the standard purchase page. The second argument is the text used when the browser
        /// cannot be opened, and it gives an email route instead. The Either result is Left with
        /// the exception on failure.
        /// </summary>
        public static Either<Exception, Unit> BuyFromSite(Control owner)
        {
            log.TraceEnter(nameof(BuyFromSite) + "(Control)", null, new[] { nameof(owner) }, new object[] { owner });
            long startTimestamp = Stopwatch.GetTimestamp();
            Either<Exception, Unit> result;
            try
            {
                // Exceptions thrown by Browse itself, rather than returned as Left, are logged and
                // rethrown by the catch below.
                result = InternetBrowserService.Browse(owner,
                    "https://www.vendor.example/buy-now/?utm_source=Add-In&utm_medium=TrialVersion&utm_campaign=Download",
                    VersionHelper.Name + " could not open the browser. " + Environment.NewLine + "To purchase, please email sales@vendor.example with your license key details and we will send instructions on how to upgrade.");
            }
            catch (Exception ex)
            {
                log.TraceLeave(nameof(BuyFromSite) + "(Control)", null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
            log.TraceLeave(nameof(BuyFromSite) + "(Control)", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// The same as BuyFromSite, but the page address carries the upgrade coupon. This matches
        /// the discount offered in OldVersionKey, which VerifyLicense shows before calling this
        /// method.
        /// </summary>
        public static Either<Exception, Unit> BuyFromSiteWithDiscount(Control owner)
        {
            log.TraceEnter(nameof(BuyFromSiteWithDiscount) + "(Control)", null, new[] { nameof(owner) }, new object[] { owner });
            long startTimestamp = Stopwatch.GetTimestamp();
            Either<Exception, Unit> result;
            try
            {
                result = InternetBrowserService.Browse(owner,
                    "https://www.vendor.example/buy-now/?coupon=UpgradePrice&utm_source=Add-In&utm_medium=TrialVersion&utm_campaign=Download",
                    VersionHelper.Name + " could not open the browser. " + Environment.NewLine +
                    "To purchase with your discount, please email sales@vendor.example with your license key details and we will send instructions on how to upgrade.");
            }
            catch (Exception ex)
            {
                log.TraceLeave(nameof(BuyFromSiteWithDiscount) + "(Control)", null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
            log.TraceLeave(nameof(BuyFromSiteWithDiscount) + "(Control)", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Opens the members area, where subscriptions are linked to a key.
        /// ValidateLicenseActivatesStyle calls it when the entered key does not unlock the selected
        /// style. Failure to open the browser is returned as Left, with a fallback message about
        /// linking by email.
        /// </summary>
        public static Either<Exception, Unit> OpenMembersArea(Control owner)
        {
            log.TraceEnter(nameof(OpenMembersArea) + "(Control)", null, new[] { nameof(owner) }, new object[] { owner });
            long startTimestamp = Stopwatch.GetTimestamp();
            Either<Exception, Unit> result;
            try
            {
                result = InternetBrowserService.Browse(owner,
                    "https://members.vendor.example?utm_source=Add-In&utm_medium=windows&utm_campaign=appregisterform",
                    VersionHelper.Name + " could not open the browser. " + Environment.NewLine +
                    "To link your subscriptions, please email sales@vendor.example with your license key details and we will send instructions on how to link your license.");
            }
            catch (Exception ex)
            {
                log.TraceLeave(nameof(OpenMembersArea) + "(Control)", null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
            log.TraceLeave(nameof(OpenMembersArea) + "(Control)", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }
    }
}
