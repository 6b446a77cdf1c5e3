// Key-based string table left by the obfuscator; its decoding table is not part of the source.
// No string is decoded: each member returns a placeholder made from its key.
public static class ResourceStrings
{
    public static string GetString(int key) => "ResourceStrings:" + key;
}
