using System.Globalization;
using System.Linq;
using System.Text;

namespace TorvoTor.PerfectIt.Core.Helpers
{
    /// <summary>
    /// Accented letters: finding them and replacing them with their plain forms.
    /// </summary>
    public static class AccentsHelpers
    {
        /// <summary>
        /// Letters that do not decompose into a base letter and a mark, written out in plain letters.
        /// </summary>
        private static readonly (char Letter, string Plain)[] Ligatures =
        {
            ('æ', "ae"), ('Æ', "AE"), ('œ', "oe"), ('Œ', "OE"), ('ø', "o"), ('Ø', "O"), ('ß', "ss"),
            ('đ', "d"), ('Đ', "D"), ('ł', "l"), ('Ł', "L"), ('ı', "i")
        };

        /// <summary>
        /// The text with every accent removed, e.g. "café" gives "cafe" and "æ" gives "ae".
        /// </summary>
        public static string RemoveAccents(this string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            var result = new StringBuilder(text.Length);
            foreach (var c in text.Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) == UnicodeCategory.NonSpacingMark)
                {
                    continue;
                }

                var ligature = Ligatures.FirstOrDefault(l => l.Letter == c);
                result.Append(ligature.Plain ?? c.ToString());
            }

            return result.ToString().Normalize(NormalizationForm.FormC);
        }

        /// <summary>
        /// True when the text holds a letter that <see cref="RemoveAccents"/> would change.
        /// </summary>
        public static bool ContainsAccents(this string text)
        {
            return !string.IsNullOrEmpty(text) && text.RemoveAccents() != text;
        }
    }
}
