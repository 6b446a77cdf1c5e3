/*
 * Holds a set of static string fields: some are String.Empty and the rest come from
 * StringDecoder.GetString with an integer key, so each is produced once when EncodedStrings is
 * first initialised. StringDecoder keeps one shared static ConcurrentDictionary from key to
 * string. GetString returns an entry from it when one exists and otherwise passes the key to
 * Decode with true as the second argument.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;

[ExcludeFromCodeCoverage]
internal static class EncodedStrings
{
    /// <summary>
    /// Several fields pass the same key as another field, for example Text01 and Text02, Text13 to
    /// Text16, and Text21 and Text22.
    /// </summary>
    public static string Text01 = StringDecoder.GetString(-316699461);
    public static string Text02 = StringDecoder.GetString(-316699461);
    public static string Text03 = StringDecoder.GetString(-316699469);
    public static string Text04 = String.Empty;
    public static string Text05 = String.Empty;
    public static string Text06 = String.Empty;
    public static string Text07 = String.Empty;
    public static string Text08 = String.Empty;
    public static string Text09 = StringDecoder.GetString(-316699477);
    public static string Text10 = String.Empty;
    public static string Text11 = String.Empty;
    public static string Text12 = StringDecoder.GetString(-316699489);
    public static string Text13 = StringDecoder.GetString(-316699426);
    public static string Text14 = StringDecoder.GetString(-316699426);
    public static string Text15 = StringDecoder.GetString(-316699426);
    public static string Text16 = StringDecoder.GetString(-316699426);
    public static string Text17 = StringDecoder.GetString(-316699438);
    public static string Text18 = StringDecoder.GetString(-316699438);
    public static string Text19 = StringDecoder.GetString(-316699426);
    public static string Text20 = StringDecoder.GetString(-316699452);
    public static string Text21 = StringDecoder.GetString(-316699523);
    public static string Text22 = StringDecoder.GetString(-316699523);
    public static string Text23 = StringDecoder.GetString(-316699536);
    public static string Text24 = StringDecoder.GetString(-316699583);
    public static string Text25 = StringDecoder.GetString(-316699426);
    public static string Text26 = StringDecoder.GetString(-316699426);
    public static string Text27 = String.Empty;
    public static string Text28 = String.Empty;
    public static string Text29 = StringDecoder.GetString(-316699536);
    public static string Text30 = StringDecoder.GetString(-316699213);
    public static string Text31 = StringDecoder.GetString(-316699221);
    public static string Text32 = StringDecoder.GetString(-316699232);
    public static string Text33 = StringDecoder.GetString(-316699240);
}

internal static partial class StringDecoder
{
    /// <summary>
    /// Shared by every caller of GetString; ConcurrentDictionary lets threads read it at once
    /// without an outside lock.
    /// </summary>
    private static readonly ConcurrentDictionary<int, string> Cache = new ConcurrentDictionary<int, string>();

    internal static string GetString(int key)
    {
        string value;
        // A hit returns straight away without calling Decode; GetString itself never adds entries
        // to Cache.
        if (Cache.TryGetValue(key, out value))
            return value;

        return Decode(key, true);
    }
}
