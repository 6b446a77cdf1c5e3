/*
 * Converts text to and from Base64 via ASCII bytes, so the pair round-trips ASCII text.
 */
using System;
using System.Text;

namespace TorvoTor.PerfectIt.Core.Helpers
{
  public static class Base64StringExtensions
  {
    public static string ToBase64(this string value) => Convert.ToBase64String(Encoding.ASCII.GetBytes(value));
    public static string FromBase64(this string value)
    {
      // Invalid Base64 input throws FormatException.
      var valueBytes = Convert.FromBase64String(value);
      return Encoding.ASCII.GetString(valueBytes);
    }
  }
}
