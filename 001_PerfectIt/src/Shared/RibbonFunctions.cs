/*
 * Static helpers behind the ribbon controls: the About box, activation, help topics, options, the
 * checks chooser, the Manage Styles dialog and the style drop-down. Each method opens a trace
 * scope with its arguments. Most of them log an exception and rethrow it; ActivatePerfectIt
 * instead returns it as a Failure, and OpenManageStyles does no tracing. Dialogs are shown modally
 * and centred on their parent or owner. The forms and the ribbon dialogs, but not the WPF checks
 * window, are created inside a per-monitor-aware DPI context block that stays in force until the
 * method returns. Shared services come from SingletonServices, and the single static tracer is
 * used by every traced method.
 */
using AddinExpress.MSO;
using TorvoTor.Controls.DPIHelpers;
using TorvoTor.Controls.Helpers;
using TorvoTor.Controls.Utilities;
using TorvoTor.DataTypes;
using TorvoTor.Licensing.Core;
using TorvoTor.Licensing.Core.Models;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.Logging;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.DataTypes.Application;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.PerfectIt.UI.Winforms.ViewModels;
using TorvoTor.Utilities;
using LanguageExt;
using Newtonsoft.Json;
using PerfectIt.DataTypes.Menu;
using PerfectIt.Gather;
using PerfectIt.Gather.Save;
using PerfectIt.Helpers;
using PerfectIt.PowerPoint.Hosts;
using PerfectIt.Shared.Events;
using PerfectIt.Shared.Helpers;
using PerfectIt.Shared.Helpers.Gathering;
using PerfectIt.Shared.Helpers.Licensing;
using PerfectIt.UI.Winforms;
using PerfectIt.UI.WPF;
using PerfectIt.Word;
using PerfectIt.Word.Configuration;
using PerfectIt.Word.Hosts;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using PerfectIt.Shared.Hosts;
using PerfectIt.Shared.Helpers.Save;
using PerfectIt.Shared.Helpers.Load;
using PerfectIt.Shared.Helpers.Multidocs;
using System.Windows.Controls;
using static LanguageExt.Prelude;

namespace PerfectIt.Shared
{
    /// <summary>
    /// Methods that implement the functionality of PerfectIt controls on the Ribbon
    /// </summary>
    public static class RibbonFunctions
    {
        /// <summary>
        /// One logger for the whole class, created once when the type is first used and shared by
        /// every traced method.
        /// </summary>
        static TorvoTor.Logging.NLog.Tracer.Adapters.LoggerAdapter tracer = TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter.GetLogger(typeof(RibbonFunctions));
        public enum TypeOfRibbonFunction
        {
            ChooseChecks,
            OpenStyleSheetManager,
            EditStyleSheet,
            ChooseSection,
            PopulateDropdowns,
            SelectDropdown,
            SummaryOfErrors,
            CompileComments,
            TableOfAbbrevs,
            Options,
            MultiDocSettings,
            MultiDocStart
        }

        /// <summary>
        /// Called by the ribbons to display the About box.
        /// </summary>
        public static void AboutPerfectIt(
            ILicenseRegistration licenseRegistration,
            HostApp hostApp)
        {
            using (var enter = tracer.Enter((licenseRegistration, hostApp)))
                try
                {
                    // These defaults stay in place when no stored license exists or the stored
                    // license fails verification.
                    string licenseType = "Trial Version", registeredUser = "Unregistered";
                    var trialExpiryDate = DateTime.MinValue;

                    // The unlocked list starts as the trial product name and is replaced only for
                    // a verified V6 license.
                    Seq<string> unlockedItems = Seq1($"{VersionHelper.NameWithShortVersion} Trial");
                    LicenseData? storedLicense = licenseRegistration.ReadStoredLicense();

                    // A stored license must also pass VerifyLicense; an unverifiable license takes
                    // the trial branch, as if none were stored.
                    if (storedLicense is not null && licenseRegistration.VerifyLicense(storedLicense))
                    {
                        // A verified license shows its LicenseType enum name and the licensee
                        // name; a non-V6 license keeps the trial unlocked list and the MinValue
                        // expiry.
                        licenseType = Convert.ToString(storedLicense.LicenseType);
                        registeredUser = storedLicense.Name;

                        if (storedLicense.LicenseVersion == LicenseVersion.V6)
                        {
                            licenseType = "Subscription";
                            // Two casts reach the expiry date: first to TimedLicenseProperties,
                            // then to ExpiryProperties. If LicenseProperties is neither, the cast
                            // throws, the exception is logged and rethrown, and no dialog is
                            // shown.
                            trialExpiryDate = ((ExpiryProperties)(TimedLicenseProperties)storedLicense.LicenseProperties).Expiry;
                            // The resulting list is the product name, then the product unlocks,
                            // then the style unlocks.
                            unlockedItems = Seq1(VersionHelper.NameWithShortVersion)
                                .Append(storedLicense.GetProductLocks().ToUnlocksList())
                                .Append(storedLicense.GetStyleLocks().ToUnlocksList());
                        }
                    }
                    else
                    {
                        // With no usable license, the host works out the expiry from the stored
                        // trial data; with no stored trial, the date stays DateTime.MinValue.
                        trialExpiryDate = licenseRegistration.ReadStoredTrial()
                            .Match(trialData => hostApp.GetTrialExpiryDate(trialData),
                                () => DateTime.MinValue);
                    }

                    // The large logo image is picked for the current DPI so it renders at the
                    // right size in the dialog.
                    var perfectItBig = AddinDPIImages.PerfectItBig.GetImage(Utils.DPI);

                    // The DPI context lasts until the method returns, so the About form is created
                    // and shown under it.
                    using var _ = new DpiContextBlock(DpiHelper.DPI_AWARENESS_CONTEXT_PER_MONITOR_AWARE);
                    using var aboutBox = new AboutForm(
                       AboutFormViewModel.New(
                           hostApp.GetAppName(),
                           perfectItBig,
                           $"About {hostApp.GetAppName()}",
                           VersionHelper.VersionAndBuildType,
                           registeredUser,
                           licenseType,
                           trialExpiryDate,
                           unlockedItems,
                           Option<string>.None,
                           () => SingletonServices.Help.CheckLatestVersion()))
                    { StartPosition = FormStartPosition.CenterParent };

                    // Blocks until the user closes the box; the using declaration then disposes
                    // the form.
                    aboutBox.ShowDialog();
                }
                catch (Exception exception)
                {
                    tracer.TraceError(exception);
                    throw;
                }
        }

        /// <summary>
        /// Called by the ribbons to activate PerfectIt.
        /// </summary>
        [SuppressMessage("Usage", "VSTHRD002:Avoid problematic synchronous waits", Justification = "Only called on main thread")]
        public static Either<Failure, ILicenseModel> ActivatePerfectIt(
            HostApp host,
            ILoggerService logger,
            IStyleReaderWriterService styleService,
            ILicenseRegistration licenseRegistration,
            ILicenseModel licenseModel,
            StyleId currentStyle,
            Option<IMessageBus> messageBus)
        {
            using var enter = tracer.Enter((host, logger, styleService, licenseRegistration, licenseModel, currentStyle, messageBus));
            try
            {
                // Loads the stored license only when the model has none yet, so the style check
                // and the name and email tests below can see it.
                if (licenseModel?.CurrentLicense is null)
                {
                    licenseModel.CurrentLicense = licenseRegistration.ReadStoredLicense();
                }

                using var _ = new DpiContextBlock(DpiHelper.DPI_AWARENESS_CONTEXT_PER_MONITOR_AWARE);

                DialogResult dialogResult;
                ILicenseModel activatedLicenseModel;
                bool hitError;

                // The style activation form is chosen only when a style is selected, that style is
                // not activated for the current license, and the license has a non-empty name and
                // email. For example, an empty style, or a license with no email, falls through to
                // the general ActivationForm.
                if (currentStyle != StyleId.Empty
                    && ActivationHelper.IsNotActivated(styleService, currentStyle, licenseModel?.CurrentLicense)
                    && licenseModel?.CurrentLicense?.Name.IsNotEmpty() == true
                    && licenseModel?.CurrentLicense?.Email.IsNotEmpty() == true)
                {
                    using var activationForm = new StyleActivationForm(host, logger, styleService, licenseRegistration, licenseModel, currentStyle)
                    { StartPosition = FormStartPosition.CenterParent };
                    dialogResult = activationForm.ShowDialog();
                    // The model and error flag are read from the form before the using block
                    // disposes it.
                    activatedLicenseModel = activationForm.LicenseModel;
                    hitError = activationForm.HitError;
                }
                else
                {
                    using var activationForm = new ActivationForm(host, logger, styleService, licenseRegistration, licenseModel, currentStyle)
                    { StartPosition = FormStartPosition.CenterParent };
                    dialogResult = activationForm.ShowDialog();
                    activatedLicenseModel = activationForm.LicenseModel;
                    hitError = activationForm.HitError;
                }

                // A Yes or OK result rebuilds the features service so that newly unlocked features
                // take effect.
                if (dialogResult.IsYesOrOK())
                {
                    host.RebuildFeaturesService();
                    // The activation message is sent only for the host case handled by the second
                    // branch of Match, and only when a message bus was supplied.
                    host.Match(
                            _ => Unit.Default,
                            a =>
                            {
                                messageBus.IfSome(mb => mb.SendMessage(ActivateClickedEventArgs.New(host)));
                                return Unit.Default;
                            }
                        );
                    return Right<Failure, ILicenseModel>(activatedLicenseModel);
                }

                // A cancelled dialog that hit an error is reported as a Failure carrying the
                // logger's text.
                if (hitError)
                {
                    return Failure.New(logger.ToText());
                }

                // A cancelled dialog without an error still succeeds and returns whatever model
                // the form holds.
                return Right<Failure, ILicenseModel>(activatedLicenseModel);
            }
            catch (Exception exception)
            {
                // Unlike the other ribbon functions, this one turns an exception into a Failure
                // rather than rethrowing it.
                tracer.TraceError(exception);
                return Failure.New(exception);
            }
        }

        /// <summary>
        /// Called by the ribbons to display the getting started help topic.
        /// </summary>
        public static Unit GettingStarted()
        {
            using var enter = tracer.Enter();
            try
            {
                // The Unit result is passed through from the help service so the caller can use
                // this in expressions.
                return SingletonServices.Help.GettingStarted();
            }
            catch (Exception exception)
            {
                tracer.TraceError(exception);
                throw;
            }
        }

        /// <summary>
        /// Called by the ribbons to display the getting started help topic.
        /// </summary>
        public static Unit GettingStartedPowerPoint()
        {
            using var enter = tracer.Enter();
            try
            {
                // Same as GettingStarted, but opens the PowerPoint topic.
                return SingletonServices.Help.GettingStartedPowerPoint();
            }
            catch (Exception exception)
            {
                tracer.TraceError(exception);
                throw;
            }
        }

        /// <summary>
        /// Called by the ribbons to display the using PerfectIt help topic.
        /// </summary>
        public static void UsingPerfectIt()
        {
            using var enter = tracer.Enter();
            try
            {
                SingletonServices.Help.UsingPerfectIt();
            }
            catch (Exception exception)
            {
                tracer.TraceError(exception);
                throw;
            }
        }

        /// <summary>
        /// Called by the ribbons to display the options form.
        /// </summary>
        public static bool ChooseOptions(AppName applicationName)
        {
            using var enter = tracer.Enter(applicationName);
            try
            {
                bool ret = false;

                using var optionsForm = new OptionsForm(applicationName, SingletonServices.UserPreferencesService, SingletonServices.Help)
                {
                    StartPosition = FormStartPosition.CenterParent
                };
                // Preferences are re-read only on Yes or OK, so the in-memory copy picks up what
                // the form saved; a cancel leaves them untouched.
                if (optionsForm.ShowDialog().IsYesOrOK())
                {
                    ret = true;
                    SingletonServices.UserPreferencesService.Read();
                }

                return ret;
            }
            catch (Exception exception)
            {
                tracer.TraceError(exception);
                throw;
            }
        }

        /// <summary>
        /// Called by the ribbons to display the checks chooser.
        /// </summary>
        public static bool ChooseChecks(
            AppName applicationName,
            IStyleReaderService styleService,
            IFeaturesService featuresService,
            Func<List<TorvoTor.PerfectIt.DataTypes.Checks.CheckType>> loadSelectedChecks,
            Func<List<TorvoTor.PerfectIt.DataTypes.Checks.CheckType>, Unit> saveSelectedChecks,
            StyleId currentStyle,
            IntPtr activeWindow)
        {
            using var enter = tracer.Enter((applicationName, styleService, featuresService, loadSelectedChecks, saveSelectedChecks, currentStyle, activeWindow));
            try
            {
                // The checks offered are narrowed from the feature set's checks by the current
                // style.
                List<TorvoTor.PerfectIt.DataTypes.Checks.CheckType> checksToInclude =
                    ChecksToIncludeHelper.GetChecksToIncludeFromStyle(styleService, currentStyle, featuresService.Features.Checks);

                using var _ = new DpiContextBlock(DpiHelper.DPI_AWARENESS_CONTEXT_PER_MONITOR_AWARE);

                PerfectIt.UI.WPF.ChooseChecks window = new(
                    applicationName,
                    checksToInclude,
                    loadSelectedChecks,
                    saveSelectedChecks,
                    () => { SingletonServices.Help.Options(); return Unit.Default; } // on manage styles
                    );

                // The WinForms icon handle is converted to a WPF BitmapSource because a WPF window
                // needs that type for its icon.
                window.Icon = Imaging.CreateBitmapSourceFromHIcon(AddinImages.Icon.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
                // The native host window becomes the owner, so CenterOwner positions the WPF
                // window over the host window.
                new WindowInteropHelper(window).Owner = activeWindow;
                window.WindowStartupLocation = WindowStartupLocation.CenterOwner;

                // Without this interop call, a WPF window shown from a WinForms-hosted add-in may
                // not get keyboard input.
                System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(window);
                bool? activated = window.ShowDialog();

                // ShowDialog returns a nullable bool; both null and false map to false.
                bool ret = activated.HasValue && activated.Value == true;
                return ret;
            }
            catch (Exception exception)
            {
                tracer.TraceError(exception);
                throw;
            }
        }

        /// <summary>
        /// A helper method to allow us to set or add items to a combo box.
        /// </summary>
        public static void ProcessStyleDropDownCommand(this ADXRibbonDropDown dropdown, StyleDropDownCommandTypes command, StyleListItem? addItem = null)
        {
            using var enter = tracer.Enter((dropdown, command, addItem));
            try
            {
                // ClearList ignores addItem; AddItem and Selected match items by comparing each
                // caption with addItem.ToString().
                switch (command)
                {
                    case StyleDropDownCommandTypes.ClearList:
                        dropdown.Items.Clear();
                        break;
                    case StyleDropDownCommandTypes.AddItem:
                        // Duplicate captions are not added: the first match ends the method
                        // without changing the list.
                        foreach (ADXRibbonItem item in dropdown.Items)
                        {
                            if (item.Caption == addItem.ToString())
                            {
                                return;
                            }
                        }

                        // The Id comes from the item count before the add, so a list of 3 items
                        // gives adxRibbonItem_3; after ClearList the numbering starts again at 0.
                        ADXRibbonItem newItem = new()
                        {
                            Caption = addItem.ToString()!,
                            Id = $"adxRibbonItem_{dropdown.Items.Count}",
                            ImageTransparentColor = Color.Transparent
                        };

                        // Disabled items get a "Locked Style" tooltip; all other items get an
                        // empty one.
                        newItem.SuperTip = (addItem?.Disabled ?? false) ? "Locked Style" : string.Empty;
                        // The original StyleListItem is stored on the ribbon item so it can be
                        // read back from the drop-down later.
                        newItem.Tag2 = addItem;
                        dropdown.Items.Add(newItem);

                        break;
                    case StyleDropDownCommandTypes.Selected:
                        // Selects the first item whose caption matches; if none matches, the
                        // current selection stays as it is.
                        foreach (ADXRibbonItem item in dropdown.Items)
                        {
                            if (item.Caption == addItem.ToString())
                            {
                                dropdown.SelectedItemId = item.Id;
                                break;
                            }
                        }
                        break;
                }
            }
            catch (Exception exception)
            {
                tracer.TraceError(exception);
                throw;
            }
        }

        /// <summary>
        /// The commands understood by ProcessStyleDropDownCommand.
        /// </summary>
        public enum StyleDropDownCommandTypes
        {
            ClearList,
            AddItem,
            Selected
        }

        /// <summary>
        /// A helper method to allow us to open the manage styles form.
        /// </summary>
        internal static (DialogResult, bool, bool) OpenManageStyles(
            Func<ManageStyles> createManageStylesDialog,
            Action<ManageStyles> setupManageStylePreferences)
        {
            // Unlike the other dialogs here, this one is not wrapped in tracing, so an exception
            // reaches the caller unlogged.
            using var _ = new DpiContextBlock(DpiHelper.DPI_AWARENESS_CONTEXT_PER_MONITOR_AWARE);

            using ManageStyles manageStyles = createManageStylesDialog();
            manageStyles.StartPosition = FormStartPosition.CenterParent;
            // The caller's setup action runs after the start position is set and before the dialog
            // is shown, so it can apply preferences to the new form.
            setupManageStylePreferences(manageStyles);
            var dialogResult = manageStyles.ShowDialog();

            // StyleChanged and HitError are read after the dialog closes but before the form is
            // disposed at the end of the method.
            return (dialogResult, manageStyles.StyleChanged, manageStyles.HitError);
        }
    }
}
