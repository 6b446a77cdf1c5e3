/*
 * Bundles the license registration service and the license data model into one record whose
 * properties are set only in the constructor, and lets it be converted to and from a two-element
 * tuple in constructor order.
 */
using TorvoTor.Licensing.Core;
using TorvoTor.Logging;
using LanguageExt;
using PerfectIt.Shared.Licensing;
using System;

namespace PerfectIt
{
    /// <summary>
    /// Singleton services that are shared across the Word and PowerPoint host apps
    /// </summary>
    public class HostAppLicensingServices : Record<HostAppLicensingServices>
    {
        /// <summary>
        /// New instance
        /// </summary>
        public HostAppLicensingServices(
            ILicenseRegistration licenseRegistration,
            LicenseDataModel licenseDataModel)
        {
            LicenseRegistrationService = licenseRegistration;
            LicenseDataModel = licenseDataModel;
        }

        /// <summary>
        /// Private setters are assigned only in the constructor, so the tuple conversion is the
        /// only other way to build an instance. Because the class derives from LanguageExt's
        /// Record, two instances holding the same service references compare equal.
        /// </summary>
        public ILicenseRegistration LicenseRegistrationService { get; private set; }
        public LicenseDataModel LicenseDataModel { get; private set; }


        /// <summary>
        /// Convert to tuple
        /// </summary>
        public static implicit operator
            (
                ILicenseRegistration licenseRegistration,
                LicenseDataModel licenseDataModel
            )
            (HostAppLicensingServices value) =>
            (
                value.LicenseRegistrationService,
                value.LicenseDataModel
            );

        /// <summary>
        /// Convert from tuple
        /// </summary>
        public static implicit operator HostAppLicensingServices
            (
        (
                ILicenseRegistration licenseRegistration,
                LicenseDataModel licenseDataModel
            ) value
            ) =>
            new(
                value.licenseRegistration,
                value.licenseDataModel
                );
    }
}
