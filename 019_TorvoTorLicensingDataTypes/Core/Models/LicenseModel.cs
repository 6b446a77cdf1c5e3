using TorvoTor.Licensing.DataTypes;

namespace TorvoTor.Licensing.Core.Models
{
    /// <summary>
    /// Plain holder; starts with no licence and no trial.
    /// </summary>
    public class LicenseModel : ILicenseModel
    {
        public LicenseData CurrentLicense { get; set; }

        public TrialExpiryData Trial { get; set; }
    }
}
