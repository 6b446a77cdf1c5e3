namespace TorvoTor.Licensing.DataTypes
{
    /// <summary>
    /// The part's resource strings; their texts are not part of the source, so each returns a
    /// placeholder made from its key.
    /// </summary>
    internal static class Resources
    {
        internal static string ExpiryAttributeKey => "Resources:ExpiryAttributeKey";

        internal static string ExpiryPropertiesDisplayString => "Resources:ExpiryPropertiesDisplayString";
    }
}
