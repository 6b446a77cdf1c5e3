using TorvoTor.Licensing.DataTypes;

namespace TorvoTor.Licensing.Core.Models
{
    /// <summary>
    /// The licence and trial the running program works with.
    /// </summary>
    public interface ILicenseModel
    {
        LicenseData CurrentLicense { get; set; }

        TrialExpiryData Trial { get; set; }
    }
}
