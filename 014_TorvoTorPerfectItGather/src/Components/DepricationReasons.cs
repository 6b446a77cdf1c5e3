/*
 * Holds two constant message strings that explain why members are slated for removal.
 */
namespace TorvoTor.PerfectIt.Gather.Components
{
    public static class DepricationReasons
    {
        public const string PreDIContainer = "This constructor will be removed once Gather contains a DI container.";
        public const string Refactoring = "This method should be removed during the refactoring process";
    }
}
