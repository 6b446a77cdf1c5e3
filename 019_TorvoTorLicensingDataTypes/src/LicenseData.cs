/*
 * Carries a license holder's details and a string property dictionary, with extensions that check
 * the name and email and read the style and product locks. The lock readers convert
 * LicenseProperties into TimedLicenseProperties and take its StyleLock or ProductLock, falling
 * back to None.
 */
using TorvoTor.Utilities;
using System;
using System.Collections.Generic;

namespace TorvoTor.Licensing.DataTypes
{
    public class LicenseData
    {
        private Dictionary<string, string> _licenseProperties;

        public LicenseData()
        {
        }

        public string Name { get; set; }
        public string Email { get; set; }
        public string Key { get; set; }
        public LicenseType LicenseType { get; set; }
        public LicenseVersion LicenseVersion { get; set; }

        /// <summary>
        /// A dictionary of properties describing the initial State of the License.
        /// Clients can pass arbitrary data here to set the initial state of the License object.
        /// NOTE: You should use this in preference to the Property approach for serialization
        /// of the license object.
        /// </summary>
        public virtual Dictionary<string, string> LicenseProperties
        {
            get
            {
                // Creates the dictionary on first read, so after null is assigned, the next read
                // returns a new empty dictionary rather than null.
                return _licenseProperties ?? (_licenseProperties = new Dictionary<string, string>());
            }
            set
            {
                _licenseProperties = value;
            }
        }
    }

    public static class LicenseDataExtensions
    {
        public static bool IsNameValid(this LicenseData license)
        {
            return license.Name.IsNotEmpty();
        }

        public static bool IsEmailValid(this LicenseData license)
        {
            // An email must be non-empty and must pass ContainsAny with '.' and '@'.
            return license.Email.IsNotEmpty() && license.Email.ContainsAny('.', '@');
        }
        
        /// <summary>
        /// With the base getter, LicenseProperties is never null, so the None arm is reached only
        /// if an override returns null.
        /// </summary>
        public static StyleLocks GetStyleLocks(this LicenseData license) => license switch
            {
                { LicenseProperties: not null } => GetStyleLocks(license.LicenseProperties),
                _ => StyleLocks.None
            };
        
        /// <summary>
        /// The cast uses the conversion from the dictionary to TimedLicenseProperties; the property
        /// pattern matches any non-null result, so None is returned only when that conversion gives
        /// null.
        /// </summary>
        private static StyleLocks GetStyleLocks(Dictionary<string, string> x) => (TimedLicenseProperties)x switch
            {
                { StyleLock: var p } => p,
                _ => StyleLocks.None
            };

        public static ProductLocks GetProductLocks(this LicenseData license) => license switch
            {
                { LicenseProperties: not null } => GetProductLocks(license.LicenseProperties),
                _ => ProductLocks.None
            };
      
        private static ProductLocks GetProductLocks(Dictionary<string, string> x) => (TimedLicenseProperties)x switch
            {
                { ProductLock: var p } => p,
                _ => ProductLocks.None
            };
    }
}
