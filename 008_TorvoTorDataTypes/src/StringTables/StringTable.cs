// Key-based string table left by the obfuscator; its decoding table is not part of the source.
// No string is decoded: each member returns a placeholder made from its key.
public static class StringTable
{
    public static string Get(int key) => "StringTable:" + key;

    public static string Lookup(int key) => "StringTable:" + key;

    public static string y(int key) => "StringTable:" + key;

    public static string GetString(int key) => "StringTable:" + key;
}
