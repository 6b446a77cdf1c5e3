using TorvoTor.Licensing.Core;
using TorvoTor.Licensing.Core.Models;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.Licensing.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using PerfectIt.DataTypes;
using PerfectIt.Shared.Licensing;
using System;

namespace PerfectIt.Shared.Helpers.Licensing
{
    /// <summary>
    /// Helpers for licensing
    /// </summary>
    public static class LicenseDataHelpers
    {
        /// <summary>
        /// Get a seq of unlock names from the licensing system enum
        /// </summary>
        /// <param name="locks">The enum to convert</param>
        /// <returns>A sequence of names</returns>
        public static LanguageExt.Seq<string> ToUnlocksList(this StyleLocks locks)
        {
            // Starts empty, so a value with no recognised flag yields an empty sequence rather
            // than null.
            var result = LanguageExt.Seq<string>.Empty;

            // Only this one flag is mapped; any other style lock bits set on the value add nothing
            // to the list.
            if (locks.HasFlag(StyleLocks.ChicagoManualOfStyle))
                result = result.Add("The Chicago Manual of Style");

            return result;
        }


        /// <summary>
        /// Get a seq of unlock names from the licensing system enum
        /// </summary>
        /// <param name="locks">The enum to convert</param>
        /// <returns>A sequence of names</returns>
        public static LanguageExt.Seq<string> ToUnlocksList(this ProductLocks locks)
        {
            var result = LanguageExt.Seq<string>.Empty;

            // One flag unlocks two features, so both names are added together and always appear as
            // a pair.
            if (locks.HasFlag(ProductLocks.PerfectItForPowerPoint))
            {
                result = result.Add("PerfectIt for PowerPoint");
                result = result.Add("Formatting Checks");
            }

            return result;
        }


        #region License registration

        /// <summary>
        /// Check license registration, e.g. to show the correct messagebox desciptions
        /// </summary>
        public static (bool validLicense, NagType nagType, LicenseData? currentLicense) CheckLicenseRegistration(
            ILicenseRegistration licenseRegistration, LicenseData? currentLicense)
        {
            // A missing licence and one that fails verification are treated alike: not valid, and
            // no nag, since there is nothing to warn about yet.
            if (currentLicense == null ||
                !licenseRegistration.VerifyLicense(currentLicense))
            {
                // Not registered. 
                return (false, NagType.None, currentLicense);
            }
            // We are registered. Are we in a trial/grace period?
            else if (currentLicense.LicenseVersion == LicenseVersion.TimedProduct)
            {
                // A direct cast, so a timed licence whose properties are not
                // TimedLicenseProperties throws InvalidCastException here rather than returning a
                // result.
                TimedLicenseProperties timedLicenseProperties = (TimedLicenseProperties)currentLicense.LicenseProperties;
                var nagType = GetNagType(timedLicenseProperties);
                return (true, nagType, currentLicense);
            }
            else
            {
                // Non-timed registered licences never expire here, so they never nag.
                return (true, NagType.None, currentLicense);
            }
        }


        /// <summary>
        /// Get type of naging
        /// </summary>
        public static NagType GetNagType(TimedLicenseProperties props)
        {
            // If there's a grace period, calculate relative to this.
            // Otherwise relative to original expiry
            if (props.GracePeriod > 0)
            {
                // Any positive grace period switches the check to the expiry plus grace date and
                // ignores the plain expiry entirely.
                var days = props.GetExpiryWithGrace().DaysUntil();

                // Arms are tried in order, so zero or negative days means expired, and 1 to 14
                // days means expiring. With 15 days left there is no nag.
                return days switch
                {
                    <= 0 => NagType.GracePeriodExpired,
                    <= 14 => NagType.GracePeriodExpiring,
                    _ => NagType.None
                };
            }
            else
            {
                // Without a grace period the warning window is wider: 30 days instead of 14.
                var days = props.Expiry.DaysUntil();

                // With 0 days left this reports expired, not expiring; with 31 days it reports no
                // nag.
                return days switch
                {
                    <= 0 => NagType.SubscriptionExpired,
                    <= 30 => NagType.SubscriptionExpiring,
                    _ => NagType.None
                };
            }
        }

        #endregion


        #region Style locking

        /// <summary>
        /// Performs the action only if a style is not locked, otherwise it performs the fail action
        /// </summary>
        /// <param name="license">The license</param>
        /// <param name="style">The style to check</param>
        /// <param name="success">The operation to perform if successful</param>
        /// <param name="fail">The operation to perform if the style is locked</param>
        public static void StyleLockedGuard(LicenseDataModel license, StyleDefinition style, Action success, Action fail)
        {
            // Exactly one of the two actions runs, chosen by the lock check.
            if (IsStyleLocked(license, style))
            {
                fail();
            }
            else
            {
                success();
            }
        }


        /// <summary>
        /// Determines if a style is locked or not
        /// </summary>
        /// <param name="license">The license to check</param>
        /// <param name="style">The style to check</param>
        /// <returns>True if locked</returns>
        public static bool IsStyleLocked(ILicenseModel? license, StyleDefinition? style)
        {
            // With no licence, or no current licence, the lock mask falls back to 0, so only
            // styles unlocked without any flags count as unlocked.
            var value = style.GlobalSettings.IsUnlockedByPerfectIt(license?.CurrentLicense?.GetStyleLocks() ?? 0) == false;
            return value;
        }

        #endregion
    }
}
