namespace TorvoTor.Licensing.DataTypes
{
    public static class GracePeriodExtensions
    {
        /// <summary>
        /// Converts the byte value to its character representation.
        /// </summary>
        /// <param name="input">The input value to convert</param>
        public static string ToChars(this byte input)
        {
            // Casts the byte straight to a char, so only values 0 to 255 map, as Latin-1 code
            // points.
            return ((char)input).ToString();
        }
    }
}
