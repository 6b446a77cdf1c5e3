/*
 * Static helpers that open the add-in's dialogs and help pages and maintain a ribbon style-sheet
 * dropdown. Every public method follows the same pattern. It traces entry with its arguments,
 * takes a Stopwatch timestamp and does its work inside try. On failure it traces the exception
 * with start and end timestamps, then rethrows with a bare throw so the original stack trace is
 * kept. On success it traces exit, including the returned flag for the two methods that return
 * bool. Shared services come from SingletonServices, except in ChooseChecks, whose caller supplies
 * most of them.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using AddinExpress.MSO;
using TorvoTor.Controls.Helpers;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.Licensing.Core;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Core.Styles;
using TorvoTor.PerfectIt.DataTypes.Features;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using PerfectIt.Configuration;
using PerfectIt.Preferences;

namespace PerfectIt
{
    public static class RibbonFunctions
    {
        #region Private fields

        /// <summary>
        /// A single logger, created once when the type is initialised, shared by every method here
        /// for entry, exit and error tracing.
        /// </summary>
        private static LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(RibbonFunctions));

        #endregion

        #region Public enums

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
            Options
        }

        /// <summary>
        /// Selects which branch ProcessStyleDropDownCommand runs; its addItem argument matters only
        /// for AddItem and Selected.
        /// </summary>
        public enum StyleDropDownCommandTypes
        {
            ClearList,
            AddItem,
            Selected
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Works out the licence holder, licence type and expiry date to show in the About dialog.
        /// When no valid licence is found, the holder and type stay at the not-licensed and
        /// unregistered status strings, and the expiry is taken from the stored trial data instead.
        /// </summary>
        public static void AboutPerfectIt(ILicenseRegistration licenseRegistration)
        {
            Logger.TraceEnter(nameof(AboutPerfectIt), null, new[] { nameof(licenseRegistration) }, new object[] { licenseRegistration });
            long startTime = Stopwatch.GetTimestamp();
            try
            {
                string licenceType = UserLicenseStatus.Unregistered;
                string licenceUser = UserLicenseStatus.NotLicensed;
                DateTime trialExpiryDate = DateTime.MinValue;
                LicenseData licenseData = licenseRegistration.ReadStoredLicense();
                // The stored licence is used only if it exists and also verifies; a stored but
                // unverified licence falls through to the trial path exactly as a missing one
                // does.
                if (licenseData != null && licenseRegistration.VerifyLicense(licenseData))
                {
                    licenceType = Convert.ToString(licenseData.LicenseType);
                    licenceUser = licenseData.Name;
                    // For this licence version the type text is replaced by the trial status and
                    // the expiry comes from the licence properties, which the cast requires to be
                    // TimedLicenseProperties; any other verified version keeps DateTime.MinValue
                    // as expiry.
                    if (licenseData.LicenseVersion == LicenseVersion.Version6)
                    {
                        licenceType = UserLicenseStatus.Trial;
                        trialExpiryDate = ((TimedLicenseProperties)licenseData.LicenseProperties).Expiry;
                    }
                }
                else
                {
                    TrialData trialData;
                    licenseRegistration.ReadStoredTrial(out trialData);
                    trialExpiryDate = trialData.Expiry;
                }

                // The using block disposes the form once the modal dialog has closed.
                using (var aboutForm = new AboutForm(SingletonServices.FeaturesService, licenceUser, licenceType, trialExpiryDate))
                {
                    if (aboutForm.ShowDialog().IsYesOrOK())
                    {
                    }
                }
            }
            catch (Exception e)
            {
                Logger.TraceLeave(nameof(AboutPerfectIt), null, startTime, Stopwatch.GetTimestamp(), new[] { "error" }, new object[] { e });
                throw;
            }

            Logger.TraceLeave(nameof(AboutPerfectIt), null, startTime, Stopwatch.GetTimestamp(), null, null);
        }

        /// <summary>
        /// Delegates straight to the shared help service, wrapped in the usual entry, exit and
        /// error tracing.
        /// </summary>
        public static void GettingStarted()
        {
            Logger.TraceEnter(nameof(GettingStarted), null, null, null);
            long startTime = Stopwatch.GetTimestamp();

            try
            {
                SingletonServices.Help.GettingStarted();
            }
            catch (Exception e)
            {
                Logger.TraceLeave(nameof(GettingStarted), null, startTime, Stopwatch.GetTimestamp(), new[] { "error" }, new object[] { e });
                throw;
            }
            Logger.TraceLeave(nameof(GettingStarted), null, startTime, Stopwatch.GetTimestamp(), null, null);
        }

        public static void UsingPerfectIt()
        {
            Logger.TraceEnter(nameof(UsingPerfectIt), null, null, null);
            long startTime = Stopwatch.GetTimestamp();

            try
            {
                SingletonServices.Help.UsingPerfectIt();
            }
            catch (Exception e)
            {
                Logger.TraceLeave(nameof(UsingPerfectIt), null, startTime, Stopwatch.GetTimestamp(), new[] { "error" }, new object[] { e });
                throw;
            }    
            Logger.TraceLeave(nameof(UsingPerfectIt), null, startTime, Stopwatch.GetTimestamp(), null, null);
        }

        /// <summary>
        /// Shows the options dialog centred on its parent and returns true only when its dialog
        /// result passes IsYesOrOK; a cancelled or closed dialog yields false.
        /// </summary>
        public static bool ChooseOptions()
        {
            Logger.TraceEnter(nameof(ChooseOptions), null, null, null);
            long startTime = Stopwatch.GetTimestamp();
            
            bool flag;
            try
            {
                flag = false;
                using (OptionsForm optionsForm = new OptionsForm(SingletonServices.FeaturesService, SingletonServices.FeaturesService.ApplicationName, SingletonServices.UserPreferencesService, SingletonServices.Help))
                {
                    optionsForm.StartPosition = FormStartPosition.CenterParent;
                    if (optionsForm.ShowDialog().IsYesOrOK())
                    {
                        flag = true;
                        // Preferences are re-read through the service only after acceptance,
                        // passing the IsSolriza result of the features service, so a cancelled
                        // dialog returns false without any reload.
                        SingletonServices.UserPreferencesService.Read((SingletonServices.FeaturesService).IsSolriza());
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(nameof(ChooseOptions), null, startTime, Stopwatch.GetTimestamp(), new[] { "error" }, new object[] { ex });
                throw;
            }

            // A single unnamed entry carries the returned flag in the exit trace.
            Logger.TraceLeave(nameof(ChooseOptions), null, startTime, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { flag });
            return flag;
        }

        /// <summary>
        /// Unlike ChooseOptions, the caller passes the style and features services, preferences,
        /// current style and program name, and only the help service comes from SingletonServices.
        /// Nothing is re-read here after acceptance, so any follow-up on a true result is left to
        /// the caller.
        /// </summary>
        public static bool ChooseChecks(IStyleService styleService, IFeaturesService featuresService,
                                        UserPreferences oPreferences, StyleId currentStyle, string strProgName)
        {
            Logger.TraceEnter(nameof(ChooseChecks), null,
                new[] { nameof(styleService), nameof(featuresService), nameof(oPreferences), nameof(currentStyle), nameof(strProgName) },
                new object[] { styleService, featuresService, oPreferences, currentStyle, strProgName });
            long startTime = Stopwatch.GetTimestamp();
            
            bool flag;
            try
            {
                flag = false;
                using (ChooseChecks chooseChecks = new ChooseChecks(styleService, featuresService, oPreferences, currentStyle, strProgName, SingletonServices.Help))
                {
                    chooseChecks.StartPosition = FormStartPosition.CenterParent;
                    if (chooseChecks.ShowDialog().IsYesOrOK())
                    {
                        flag = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.TraceLeave(nameof(ChooseChecks), null, startTime, Stopwatch.GetTimestamp(), new[] { "error" }, new object[] { ex });
                throw;
            }

            Logger.TraceLeave(nameof(ChooseChecks), null, startTime, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { flag });
            return flag;
        }

        /// <summary>
        /// Manages the dropdown styles.
        /// </summary>
        /// <param name="dropdown">The dropdown.</param>
        public static void ProcessStyleDropDownCommand(this ADXRibbonDropDown dropdown, StyleDropDownCommandTypes command, StyleListItem addItem = null)
        {
            Logger.TraceEnter(nameof(ProcessStyleDropDownCommand), null,
                new[] { nameof(dropdown), nameof(command), nameof(addItem) },
                new object[] { dropdown, command, addItem });
            long startTime = Stopwatch.GetTimestamp();
            
            try
            {
                // ClearList ignores addItem. AddItem and Selected both compare item captions with
                // the string produced by the explicit cast of addItem, so matching depends on that
                // conversion.
                switch (command)
                {
                    case StyleDropDownCommandTypes.ClearList:
                        dropdown.Items.Clear();
                        break;
                    case StyleDropDownCommandTypes.AddItem:
                        bool alreadyListed = false;
                        // A linear scan by caption stops duplicates: adding a style whose caption
                        // is already listed leaves the list unchanged.
                        foreach (ADXRibbonItem itemExisting in dropdown.Items)
                        {
                            if (itemExisting.Caption == (string) addItem)
                            {
                                alreadyListed = true;
                                break;
                            }
                        }
                        if (!alreadyListed)
                        {
                            ADXRibbonItem item = new ADXRibbonItem();
                            item.Caption = (string) addItem;
                            // The Id uses the count taken before the add, so items added to an
                            // empty list get dropdownStyleSheet_0, then _1, then _2; after
                            // ClearList the numbering starts again at 0.
                            item.Id = $"dropdownStyleSheet_{dropdown.Items.Count}";
                            item.ImageTransparentColor = System.Drawing.Color.Transparent;
                            dropdown.Items.Add(item);
                        }
                        break;
                    case StyleDropDownCommandTypes.Selected:
                        // Only the first item with a matching caption is selected; if no caption
                        // matches, SelectedItemId keeps its previous value.
                        foreach (ADXRibbonItem itemExisting in dropdown.Items)
                        {
                            if (itemExisting.Caption == (string) addItem)
                            {
                                dropdown.SelectedItemId = itemExisting.Id;
                                break;
                            }
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                Logger.TraceLeave(nameof(ProcessStyleDropDownCommand), null, startTime, Stopwatch.GetTimestamp(), new[] { "error" }, new object[] { e });
                throw;
            }
            
            Logger.TraceLeave(nameof(ProcessStyleDropDownCommand), null, startTime, Stopwatch.GetTimestamp(), null, null);
        }

        #endregion
    }
}
