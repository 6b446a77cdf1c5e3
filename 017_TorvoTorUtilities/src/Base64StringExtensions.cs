/*
 * Round-trips text through Base64: ToBase64 encodes a string's UTF-8 bytes, and FromBase64 decodes
 * those bytes back into UTF-8 text.
 */
using System;
using System.Text;

namespace TorvoTor.Utilities
{
  public static class Base64StringExtensions
  {
    public static string ToBase64(this string value)
    {
      return Convert.ToBase64String(Encoding.UTF8.GetBytes(value));
    }

    public static string FromBase64(this string value)
    {
      byte[] decodedBytes = Convert.FromBase64String(value);
      return Encoding.UTF8.GetString(decodedBytes);
    }
  }
}
