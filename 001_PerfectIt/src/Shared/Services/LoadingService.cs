/*
 * Runs the add-in's start-up steps for Word or PowerPoint. Initialize fills a LicenseDataModel
 * from the stored license and, where needed, the trial registration, and returns a Failure if
 * either read sets HitError. AutoUpgradeUserPreferences brings saved preferences up to the latest
 * checks. LoadStyles upgrades styles and passes a style service to a caller-supplied continuation.
 * FinishAutoUpgradeStyles saves preferences and refreshes the ribbon or style list on the
 * dispatcher. Each host-specific step is chosen with HostApp.Match.
 */
using TorvoTor.DataTypes;
using TorvoTor.Licensing.Core;
using TorvoTor.Licensing.Core.Extensions;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using LanguageExt;
using PerfectIt.DataTypes;
using PerfectIt.Helpers;
using PerfectIt.PowerPoint.Extensions;
using PerfectIt.PowerPoint.Hosts;
using PerfectIt.Properties;
using PerfectIt.Shared.ExceptionHandling;
using PerfectIt.Shared.Helpers.Licensing;
using PerfectIt.Shared.Helpers.Styles;
using PerfectIt.Shared.Hosts;
using PerfectIt.Shared.Licensing;
using PerfectIt.Shared.Preferences;
using PerfectIt.Word.Configuration;
using PerfectIt.Word.Hosts;
using System;
using System.Windows.Threading;
using static LanguageExt.Prelude;

namespace PerfectIt.Shared.Services
{
    public static class LoadingService
    {
        public static Either<Failure, LicenseDataModel> Initialize(HostApp hostApp, 
            ILicenseRegistration licenseRegistration, 
            LicenseDataModel licenseModel)
        {
            // Binds the real license and trial checks. InitializeImpl takes them as delegates, so
            // callers can supply other checks.
            return InitializeImpl((lr, ld) => LicenseDataHelpers.CheckLicenseRegistration(lr, ld),
                (lr, plm) => TrialExpiryRegistrationService.CheckTrialRegistration(hostApp, lr, plm),
                hostApp,
                licenseRegistration,
                licenseModel);
        }

        /// <summary>
        /// The model is changed in place, so on a Failure it may already hold partly updated
        /// license values.
        /// </summary>
        public static Either<Failure, LicenseDataModel> InitializeImpl(
            Func<ILicenseRegistration, LicenseData, (bool, NagType, LicenseData)> checkLicenseRegistration,
            Func<ILicenseRegistration, LicenseDataModel, (bool trialValid, bool trialInstalled, NagType nagType, bool isFirstRun)> checkTrialRegistration,
            HostApp hostApp,
            ILicenseRegistration licenseRegistration,
            LicenseDataModel licenseModel
            )
        {
            //Licensing.
            licenseModel.IsRegistered = false;
            // The trial flags are reset here because the trial check may be skipped below; without
            // the reset, values from an earlier call would survive.
            licenseModel.TrialValid = false;
            licenseModel.TrialInstalled = false;

            licenseModel.CurrentLicense = licenseRegistration.ReadStoredLicense();
            (licenseModel.IsRegistered, licenseModel.NagType, licenseModel.CurrentLicense) = checkLicenseRegistration(licenseRegistration, licenseModel.CurrentLicense);
            // HitError is read only after both ReadStoredLicense and the license check, so an
            // error from either returns a Failure before any trial work is done.
            if (licenseRegistration.HitError)
            {
                return Failure.New("Failed to read license data");
            }

            //Only valid if no valid license and no locked license.
            if ((hostApp.IsWord() && licenseModel.IsRegistered) ||
                (hostApp.IsPowerPoint() && licenseModel.IsRegistered && licenseModel.HasPowerPointProductLock()))
            {
                // Trial data is cleared for a registered Word user, or for a registered PowerPoint
                // user whose license has a PowerPoint product lock. In these cases TrialValid and
                // TrialInstalled stay false.
                licenseModel.Trial = TrialExpiryData.Empty;
            }
            else
            {
                (licenseModel.TrialValid, licenseModel.TrialInstalled, licenseModel.NagType, licenseModel.IsFirstRun) = checkTrialRegistration.Invoke(licenseRegistration, licenseModel);
                // The trial check replaces the NagType set by the license check. A registered
                // PowerPoint user without a PowerPoint lock also reaches this branch.
                if (licenseRegistration.HitError)
                {
                    return Failure.New("Failed to read trial data");
                }
            }

            // Word gets the model back unchanged. For PowerPoint, a license with no PowerPoint
            // lock, no active trial and no PowerPoint trial data has its nag set to
            // PowerPointLocked. For example, a registered user without a PowerPoint lock and no
            // trial ends up locked.
            return (Either<Failure, LicenseDataModel>)hostApp.Match(wdApp => Right(licenseModel), ppApp =>
            {
                if (licenseModel.DoesNotHavePowerPointProductLock() && licenseModel.NagType != NagType.ActiveTrial && licenseModel.IsPowerPointTrialNullOrEmpty())
                {
                    licenseModel.NagType = NagType.PowerPointLocked;
                }
                return Right(licenseModel);
            });
        }

        public static void AutoUpgradeUserPreferences(HostApp hostApp, IUserPreferences userPreferences)
        {
            // The upgrade sits between Read and Write, so the upgraded checks are the ones saved.
            userPreferences.Read();
            //Auto upgrade to the latest.
            ChecksUpgrader.UpgradeToLatestChecks(userPreferences, hostApp);
            userPreferences.Write();
        }

        public static void LoadStyles(Dispatcher dispatcher, HostApp host,
            LicenseDataModel licenseModel,
            IUserPreferences userPreferencesService,
            IStyleReaderWriterService styleService,
            IStyleImportExportService importExportService,
            Func<IStyleReaderWriterService, Unit> afterAutoUpgradeStyles)
        {
            // Only Word runs AutoUpgradeStyles. PowerPoint passes the existing styleService
            // straight to the continuation.
            host.Match(wd =>
            {
                return styleService.AutoUpgradeStyles(licenseModel, userPreferencesService, importExportService)
                .Match((service) =>
                {
                    // On success the continuation receives the service returned by the upgrade,
                    // not the original one.
                    afterAutoUpgradeStyles(service);
                }, failure =>
                {
                    // StyleUpgradeRequired is not fatal. The message is shown on the dispatcher,
                    // and loading continues with the original styleService.
                    if (failure.FailureType == FailureType.StyleUpgradeRequired)
                    {
                        ExceptionHelpers.InvokeOnDispatcher(dispatcher, () =>
                        System.Windows.Forms.MessageBox.Show(failure.Message, StringResource.perfect_it));
                        afterAutoUpgradeStyles(styleService);
                    }
                    else
                    {
                        // Any other failure shows the error form, and the continuation is not
                        // called, so no later style loading happens.
                        ExceptionHelpers.ShowErrorForm(SingletonServices.Logger, null, host, host.GetActiveDocumentName(),
                                userPreferencesService.CurrentStyle, CheckType.Empty, default, $"Failed to upgrade styles: {failure.Message}", false);

                    }
                }, null);
            }, ppApp => { afterAutoUpgradeStyles(styleService); return Unit.Default; });
        }

        public static Unit FinishAutoUpgradeStyles(
           Dispatcher dispatcher,
           HostApp host,
                   IStyleReaderWriterService styleService,
           LicenseDataModel licenseModel,
           IUserPreferences userPreferencesService,
            Func<Lst<StyleListItem>, StyleListItem, Unit> updateStylesDropDown,
            //Should be implmented with Mouse.OverrideCursor.
            Func<Action, Unit> showWaitCursor,
            //Should be implmented with PerfectIt.Properties.Settings.Default.RunOnce.
            Func<bool> getRunOnce,
            //Should be implmented with PerfectIt.Properties.Settings.Default.RunOnce.
            Func<bool, Unit> setRunOnce,
            Func<bool, Unit> setRibbonEditStyleEnabled,
            Func<bool, Unit> setRibbonStyleOptionsEnabled,
            Func<Unit> startPerfectIt)
        {
            // Active style ids are filtered by the current license's style locks. With no license,
            // default StyleLocks are used.
            var styles = styleService.GetAllActiveStyleIds(licenseModel.CurrentLicense?.GetStyleLocks() ?? default(StyleLocks));
            // Preferences are written before the UI work is queued.
            userPreferencesService.Write();
            return host.Match(
            wdApp =>
            {
                ExceptionHelpers.InvokeOnDispatcher(dispatcher, () =>
                {
                    // When the Word task pane is visible, the full RunDependsOnPerfectIt path runs
                    // with PopulateDropdowns. Otherwise only the style drop-down is refreshed.
                    if (wdApp.TaskPanesCollection?.CurrentTaskPaneInstance?.Visible == true)
                    {
                        wdApp.RunDependsOnPerfectIt(showWaitCursor, getRunOnce, setRunOnce,
                                setRibbonEditStyleEnabled, setRibbonStyleOptionsEnabled,
                                startPerfectIt, null, RibbonFunctions.TypeOfRibbonFunction.PopulateDropdowns);
                    }
                    else // Only populate the style list.
                    {
                        // The current style is passed as the selected item, built with
                        // StyleListItem.New(..., false), alongside the filtered style list.
                        updateStylesDropDown(styles, StyleListItem.New(userPreferencesService.CurrentStyle, false));
                    }
                });
                return Unit.Default;
            },
            ppApp =>
            {
                ExceptionHelpers.InvokeOnDispatcher(dispatcher, () =>
                {
                    // PowerPoint tests TaskPaneInstance, whereas Word tests
                    // CurrentTaskPaneInstance. The rest mirrors the Word branch.
                    if (ppApp.TaskPanesCollection?.TaskPaneInstance?.Visible == true)
                    {
                        HostAppExtensions.RunDependsOnPerfectIt(ppApp, showWaitCursor, getRunOnce, setRunOnce,
                            setRibbonEditStyleEnabled, setRibbonStyleOptionsEnabled,
                            startPerfectIt, null, RibbonFunctions.TypeOfRibbonFunction.PopulateDropdowns);
                    }
                    else
                    {
                        // Same fallback as Word: only the drop-down is updated, with the current
                        // style selected.
                        updateStylesDropDown(styles, StyleListItem.New(userPreferencesService.CurrentStyle, false));
                    }
                });
                return Unit.Default;
            });
       }
    }
}
