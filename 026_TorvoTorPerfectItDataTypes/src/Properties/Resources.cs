namespace TorvoTor.PerfectIt.Properties
{
    /// <summary>
    /// Resource accessors of this assembly (the generated part of its resx file is absent).
    /// </summary>
    internal static class Resources
    {
    }
}
