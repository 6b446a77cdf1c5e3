using System;

namespace TorvoTor.Utilities
{
  public static class CharExtensions
  {
    private static readonly string foreignUpperCase = "ÀÁÂÃÄÅÆÈÉÊËÌÍÎÏÐÑÒÓÔÕÖÙÚÛÜÝĂĄĆČĎĒĘĚĞİİĹĽŁŃŇŐŘŠŚŞŤŢŪŮŲŸŹŻŽƏƒ";
    private static readonly string foreignLowerCase = "àáâãäåæèéêëìíîïñòóôõöùúûüýăąćčďēęěğĺľłńňŕśşťţūůűÿźżžəſ";
    private static readonly string lowerCase = "abcdefghijklmnopqrstuvwxyz";
    private static readonly string upperCase = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";

    public static bool IsEnglishLetter(this char value)
    {
      // Anything below 'A' or above 'z' is rejected first, so the next check only has to exclude
      // the punctuation between 'Z' and 'a'.
      if (value < 'A' || value > 'z') return false;  // Therefore not a letter

      return value <= 'Z' || value >= 'a';
    }

    public static bool IsLetter(this char value)
    {
      // Foreign letters are decided by code point ranges in IsForeignLetter, not by the
      // foreignUpperCase and foreignLowerCase lists.
      return value.IsEnglishLetter() || value.IsForeignLetter();
    }

    public static bool IsNumeric(this char value)
    {
      return value >= '0' && value <= '9';
    }

    public static bool IsUppercase(this char value)
    {
      if (value <= 'Z') return value >= 'A';

      // Index based indexing on characters doesn't work with extended characters (UTF-16 characters > 65,535)
      // Hence the use of .IndexOf.
      return foreignUpperCase.IndexOf(value) >= 0;
    }

    public static bool IsLowercase(this char value)
    {
      if (value <= 'z') return value >= 'a';

      // Index based indexing on characters doesn't work with extended characters (UTF-16 characters > 65,535)
      // Hence the use of .Contains.
      return foreignLowerCase.Contains(value);
    }

    public static bool IsUppercaseLowercaseOrNumeric(this char value)
    {
      return value.IsUppercase() || value.IsLowercase() || value.IsNumeric();
    }

    /// <summary>
    /// Membership is an exact char match against the list, so a base letter followed by a combining
    /// mark is not found.
    /// </summary>
    public static bool IsUpperCaseForeign(this char value)
    {
      return foreignUpperCase.Contains(value);
    }

    public static bool IsLowerCaseForeign(this char value)
    {
      return foreignLowerCase.Contains(value);
    }

    // Latin-1 Supplement, Latin Extended-A, Latin Extended-B and IPA Extensions letters - https://en.wikipedia.org/wiki/Latin_script_in_Unicode
    public static bool IsForeignLetter(this char value)
    {
      // Each test is an inclusive range of UTF-16 code units. The ranges do not overlap, so their
      // order only changes which test returns first.
      if (value >= 0x0289 && value <= 0x02AF) return true; // Latin Extended-B - Part 1 - For Phonetic Systems
      if (value >= 0x01C4 && value <= 0x0276) return true; // Latin Extended-B - Part 2 - For European Languages and Transliteration of Other Systems
      if (value >= 0x00F8 && value <= 0x01BF) return true; // Latin Extended-A - For European Languages and Transliteration of Other Systems
      if (value >= 0x00E0 && value <= 0x00F6) return true; // Latin-1 - part 2 - Upper half (Part 1)
      if (value >= 0x00D8 && value <= 0x00DF) return true; // Latin-1 - Part 2 - Upper half (Part 2)
      // Gaps such as 0x00D7 and 0x00F7 fall outside every range and return false.
      if (value >= 0x00C0 && value <= 0x00D6) return true; // Latin-1 - Part 1 - Upper half
      return false;
    }
  }
}
