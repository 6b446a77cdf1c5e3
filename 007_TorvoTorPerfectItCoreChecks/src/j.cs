/// <summary>
/// The obfuscator's string table of this assembly. Its decoding is not in the tree: each
/// string is a placeholder made from its key.
/// </summary>
internal static class j
{
    internal static string fj(int key)
    {
        return "j:" + key;
    }
}
