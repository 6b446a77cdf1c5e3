/// <summary>
/// The obfuscator's string table of this assembly. Its decoding is not in the tree: each
/// string is a placeholder made from its key.
/// </summary>
internal static class ResourceStrings
{
    internal static string GetString(int key)
    {
        return "ResourceStrings:" + key;
    }
}
