using TorvoTor.Licensing.Core.Models;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.Licensing.DataTypes.Helpers;

namespace TorvoTor.Licensing.Core.Extensions
{
    public static class LicenseModelExtensions
    {
        /// <summary>
        /// True when the current licence carries the PowerPoint product lock; no licence has none.
        /// </summary>
        public static bool HasPowerPointProductLock(this ILicenseModel model) =>
            model.CurrentLicense != null && model.CurrentLicense.GetProductLocks().HasFlag(ProductLocks.PowerPoint);

        public static bool DoesNotHavePowerPointProductLock(this ILicenseModel model) =>
            !model.HasPowerPointProductLock();

        /// <summary>
        /// No trial data, or trial data without a PowerPoint date.
        /// </summary>
        public static bool IsPowerPointTrialNullOrEmpty(this ILicenseModel model) =>
            model.Trial == null || model.Trial.IsPowerPointTrialMissing();
    }
}
