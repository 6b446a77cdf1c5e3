/// <summary>
/// The obfuscator's string table of this assembly. Its decoding is not in the tree: each
/// string is a placeholder made from its key.
/// </summary>
internal static class af
{
    internal static string sc(int key)
    {
        return "af:" + key;
    }
}
