// Key-based string table left by the obfuscator; its decoding table is not part of the source.
// No string is decoded: each member returns a placeholder made from its key.
internal static class e
{
    public static string aj(int key) => "e:" + key;
}
