namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// <p class="label">Constant members</p>
    /// <table class="clsSummary">
    /// <thead>
    /// <tr><th>Name</th><th>Value</th><th>Description</th></tr>
    /// </thead>
    /// <tbody>
    /// <tr>
    /// <td><p class="code" xml:space="preserve">wdNotThemeColor</p></td>
    /// <td>
    ///     <p>-1</p>
    /// </td>
    /// <td>
    ///     The color is not a theme color.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdThemeColorMainDark1</p></td>
    /// <td>
    ///     <p>0</p>
    /// </td>
    /// <td>
    ///     The color is the main dark 1 theme color.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdThemeColorMainLight1</p></td>
    /// <td>
    ///     <p>1</p>
    /// </td>
    /// <td>
    ///     The color is the main light 1 theme color.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdThemeColorMainDark2</p></td>
    /// <td>
    ///     <p>2</p>
    /// </td>
    /// <td>
    ///     The color is the main dark 2 theme color.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdThemeColorMainLight2</p></td>
    /// <td>
    ///     <p>3</p>
    /// </td>
    /// <td>
    ///     The color is the main light 2 theme color.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdThemeColorAccent1</p></td>
    /// <td>
    ///     <p>4</p>
    /// </td>
    /// <td>
    ///     The color is the accent 1 theme color.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdThemeColorAccent2</p></td>
    /// <td>
    ///     <p>5</p>
    /// </td>
    /// <td>
    ///     The color is the accent 2 theme color.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdThemeColorAccent3</p></td>
    /// <td>
    ///     <p>6</p>
    /// </td>
    /// <td>
    ///     The color is the accent 3 theme color.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdThemeColorAccent4</p></td>
    /// <td>
    ///     <p>7</p>
    /// </td>
    /// <td>
    ///     The color is the accent 4 theme color.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdThemeColorAccent5</p></td>
    /// <td>
    ///     <p>8</p>
    /// </td>
    /// <td>
    ///     The color is the accent 5 theme color.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdThemeColorAccent6</p></td>
    /// <td>
    ///     <p>9</p>
    /// </td>
    /// <td>
    ///     The color is the accent 6 theme color.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdThemeColorHyperlink</p></td>
    /// <td>
    ///     <p>10</p>
    /// </td>
    /// <td>
    ///     The color is the hyperlink theme color.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdThemeColorHyperlinkFollowed</p></td>
    /// <td>
    ///     <p>11</p>
    /// </td>
    /// <td>
    ///     The color is the followed hyperlink theme color.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdThemeColorBackground1</p></td>
    /// <td>
    ///     <p>12</p>
    /// </td>
    /// <td>
    ///     The color is the background 1 theme color.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdThemeColorText1</p></td>
    /// <td>
    ///     <p>13</p>
    /// </td>
    /// <td>
    ///     The color is the text 1 theme color.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdThemeColorBackground2</p></td>
    /// <td>
    ///     <p>14</p>
    /// </td>
    /// <td>
    ///     The color is the background 2 theme color.</td>
    /// </tr>
    /// <tr>
    /// <td><p>wdThemeColorText2</p></td>
    /// <td>
    ///     <p>15</p>
    /// </td>
    /// <td>
    ///     The color is the text 2 theme color.</td>
    /// </tr>
    /// </tbody>
    /// </table>
    public class WdThemeColorIndex : System.IEquatable<WdThemeColorIndex>
    {
        /// <summary>
        /// The value -1 means "not a theme colour", and 0 to 15 are the theme slots. A check such
        /// as value &gt;= 0 therefore separates theme colours from non-theme colours, and 0 is a
        /// real slot, not "unset".
        /// </summary>
        public static readonly int wdNotThemeColor = -1;

        public static readonly int wdThemeColorMainDark1 = 0;

        public static readonly int wdThemeColorMainLight1 = 1;

        public static readonly int wdThemeColorMainDark2 = 2;

        public static readonly int wdThemeColorMainLight2 = 3;

        public static readonly int wdThemeColorAccent1 = 4;

        public static readonly int wdThemeColorAccent2 = 5;

        public static readonly int wdThemeColorAccent3 = 6;

        public static readonly int wdThemeColorAccent4 = 7;

        public static readonly int wdThemeColorAccent5 = 8;

        public static readonly int wdThemeColorAccent6 = 9;

        /// <summary>
        /// The two hyperlink slots come right after the six accents, and the background and text
        /// slots come after them. Code that treats the slots as a numeric range must use these
        /// exact numbers, not guess at a grouping.
        /// </summary>
        public static readonly int wdThemeColorHyperlink = 10;

        public static readonly int wdThemeColorHyperlinkFollowed = 11;

        /// <summary>
        /// The background and text slots interleave: background 1 is 12, text 1 is 13, background 2
        /// is 14, and text 2 is 15.
        /// </summary>
        public static readonly int wdThemeColorBackground1 = 12;

        public static readonly int wdThemeColorText1 = 13;

        public static readonly int wdThemeColorBackground2 = 14;

        public static readonly int wdThemeColorText2 = 15;

        /// <summary>
        /// Throws NullReferenceException for a null wrapper. The number returned may be -1.
        /// </summary>
        public static implicit operator int(WdThemeColorIndex v)
        {
            return v.value;
        }

        /// <summary>
        /// No check is made against the range -1 to 15, and each call creates a new instance.
        /// </summary>
        public static implicit operator WdThemeColorIndex(int v)
        {
            return new WdThemeColorIndex(v);
        }

        /// <summary>
        /// Two nulls compare equal, and a null never equals a non-null. Otherwise Equals decides by
        /// value.
        /// </summary>
        public static bool operator ==(WdThemeColorIndex x, WdThemeColorIndex y)
        {
            return ReferenceEquals(x, y) || x is object && x.Equals(y);
        }

        public static bool operator !=(WdThemeColorIndex x, WdThemeColorIndex y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Separate instances are equal when they wrap the same number.
        /// </summary>
        public virtual bool Equals(WdThemeColorIndex other)
        {
            return other is object && value.Equals(other.value);
        }

        /// <summary>
        /// Only another wrapper of this type can be equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is WdThemeColorIndex objWdThemeColorIndex && Equals(objWdThemeColorIndex);
        }

        /// <summary>
        /// The hash is the value itself, so -1 hashes to -1.
        /// </summary>
        public override int GetHashCode()
        {
            return value;
        }

        private WdThemeColorIndex(int v)
        {
            value = v;
        }

        private readonly int value;
    }
}
