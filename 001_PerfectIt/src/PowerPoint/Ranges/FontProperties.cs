/*
 * Captures the font settings of one text range (name, size, style flags and RGB colour) as a plain
 * object, filled in a single step by FromCharacter.
 */
using TorvoTor.PerfectIt.Interop.PowerPoint;

namespace PerfectIt.PowerPoint.Ranges
{
    public class FontProperties
    {
        public string Name { get; set; }
        public float? Size { get; set; }
        /// <summary>
        /// The style flags and colour are typed as object, so whatever the font reports is stored
        /// here without conversion to a specific type.
        /// </summary>
        public object Bold { get; set; }
        public object Italic { get; set; }
        public object Underline { get; set; }
        public object Shadow { get; set; }
        public object Subscript { get; set; }
        public object Superscript { get; set; }
        public object ColorRGB { get; set; }

        /// <summary>
        /// Reads each property from the range's Font in one initializer, so the character must be
        /// non-null and expose a Font. Colour is taken from Font.Color.RGB.
        /// </summary>
        public static FontProperties FromCharacter(TextRange character)
        {
            return new FontProperties
            {
                Name = character.Font.Name,
                Size = character.Font.Size,
                Bold = character.Font.Bold,
                Italic = character.Font.Italic,
                Underline = character.Font.Underline,
                Shadow = character.Font.Shadow,
                Subscript = character.Font.Subscript,
                Superscript = character.Font.Superscript,
                ColorRGB = character.Font.Color.RGB
            };
        }
    }
}
