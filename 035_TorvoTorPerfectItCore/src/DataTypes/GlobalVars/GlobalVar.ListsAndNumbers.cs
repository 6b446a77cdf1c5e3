/*
 * Codes for a list's numbering kind: outline, unknown, or bullets, starting at 2.
 */
namespace TorvoTor.PerfectIt.Core.DataTypes.GlobalVars
{
	public static class ListsAndNumbers
	{
		public const int bytOutlineNumbering = 2;
		public const int bytUnknownNumbering = 3;
		public const int bytBullets = 4;
	}

}
