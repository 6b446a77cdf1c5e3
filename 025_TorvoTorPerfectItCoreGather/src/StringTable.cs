/// <summary>
/// The string table the gather reads its trace and serialization names from. Its decoding is not
/// part of the project: each key stands for itself.
/// </summary>
internal static class StringTable
{
    public static string Lookup(int key)
    {
        return "StringTable:" + key;
    }
}
