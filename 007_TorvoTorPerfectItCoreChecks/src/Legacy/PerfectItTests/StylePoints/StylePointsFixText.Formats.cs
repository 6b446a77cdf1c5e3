namespace TorvoTor.PerfectIt.Core.Checks.Legacy.PerfectItTests.StylePoints
{
    /// <summary>
    /// Formats and character sets of the style point fixes.
    /// </summary>
    public static partial class StylePointsFixText
    {
        /// <summary>
        /// Joins the three parts of a fixed word.
        /// </summary>
        private const string ThreePartFormat = "{0}{1}{2}";

        /// <summary>
        /// Characters other than letters that can start a unit after a number, as in "20°C" or "5%".
        /// </summary>
        private const string UnitStartCharacters = "°%‰′″";
    }
}
