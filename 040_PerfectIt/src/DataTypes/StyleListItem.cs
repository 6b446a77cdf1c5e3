/*
 * Wraps a StyleId as a list entry with value equality from the LanguageExt Record base, and
 * converts implicitly to and from string and StyleId so callers can pass either form.
 */
using System.Runtime.Serialization;
using TorvoTor.PerfectIt.Core.Styles.DataTypes;
using LanguageExt;

namespace PerfectIt.DataTypes
{
    public class StyleListItem : Record<StyleListItem>
    {
        public readonly StyleId StyleId;
        

        public StyleListItem(StyleId styleId)
        {
            StyleId = styleId;
        }

        /// <summary>
        /// Built through the string conversion, so it holds whatever StyleId the string-to-StyleId
        /// cast makes from an empty string.
        /// </summary>
        public static readonly StyleListItem Empty = (StyleListItem)string.Empty;

        public override string ToString()
        {
            return StyleId.Name;
        }

        public string FullName => StyleId.ToString();


        /// <summary>
        /// Yields only the short Name, not FullName, so a round trip through string rebuilds the
        /// StyleId from that name alone.
        /// </summary>
        public static implicit operator string(StyleListItem s) => s.ToString();
        public static implicit operator StyleListItem(string s) => new StyleListItem((StyleId)s);

        public static implicit operator StyleId(StyleListItem s) => s.StyleId;
        public static implicit operator StyleListItem(StyleId s) => new StyleListItem(s);

        /// <summary>
        /// Deserialization is handed to the Record base.
        /// </summary>
        StyleListItem(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
