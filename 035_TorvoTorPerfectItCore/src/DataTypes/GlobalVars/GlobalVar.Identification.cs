/*
 * Paragraph identification codes, naming a blank line (0) and bullets or numbering (5).
 */
namespace TorvoTor.PerfectIt.Core.DataTypes.GlobalVars
{
	public static class Identification
	{
		public const int lngBlankLine = 0;
		public const int lngBulletsOrNumbering = 5;
	}
}
