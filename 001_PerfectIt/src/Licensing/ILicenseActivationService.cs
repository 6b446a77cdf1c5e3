/*
 * Contract for activating a member's license with an activation key, returning success.
 */
namespace PerfectIt.Licensing
{
    public interface ILicenseActivationService
    {
        bool ActivateLicense(string memberEmail, ActivationKey activationKey);
    }
}
