/*
 * Doubles each lone ampersand in a string and leaves existing double ampersands unchanged.
 */
using System;
using System.Linq;

namespace PerfectIt.Helpers
{
    public static class AmpersandEscaper
    {
        public static string Escape(string text)
        {
            string result;
            // Text that contains no ampersand is returned as the same string, without building a
            // new one.
            if (false == text.Contains('&'))
                result = text;
            else
            {
                var sb = new System.Text.StringBuilder();

                for (int i = 0; i < text.Length; i++)
                {
                    if (text[i] == '&')
                    {
                        int j = i + 1;
                        // The bounds test handles an ampersand at the end of the string, so "x&"
                        // becomes "x&&".
                        if (j < text.Length && text[j] == '&')
                        {
                            sb.Append(text[i]);
                            sb.Append(text[i + 1]);
                            // A pair is copied unchanged and the index skips its second character,
                            // so a run of ampersands is consumed two at a time. For example, "&&&"
                            // becomes "&&&&", and "A & B && C" becomes "A && B && C".
                            i++;
                        }
                        else
                        {
                            sb.Append(text[i]);
                            sb.Append('&');
                        }
                    }
                    else
                        sb.Append(text[i]);
                }

                result = sb.ToString();
            }

            return result;
        }
    }
}
