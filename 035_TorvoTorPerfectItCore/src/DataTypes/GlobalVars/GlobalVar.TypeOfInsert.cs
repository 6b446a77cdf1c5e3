/*
 * Codes for the three kinds of inserted item: table 1, figure 2, box 3.
 */
namespace TorvoTor.PerfectIt.Core.DataTypes.GlobalVars
{
	public static class TypeOfInsert
	{
		public const int lngTable = 1;
		public const int lngFigure = 2;
		public const int lngBox = 3;
    }
}
