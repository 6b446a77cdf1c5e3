// Rest of StringDecoder (RCSource.cs). The obfuscator's decoding table is not part of the
// source: no string is decoded, a key comes back as a placeholder made from it.
internal static partial class StringDecoder
{
    private static string Decode(int key, bool cache)
    {
        return "StringDecoder:" + key;
    }
}
