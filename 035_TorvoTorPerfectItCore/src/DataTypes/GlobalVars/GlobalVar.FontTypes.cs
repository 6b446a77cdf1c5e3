/*
 * Integer codes from 1 to 8 for which font effects count: none, all, or underline, all caps and
 * small caps alone or in pairs.
 */
namespace TorvoTor.PerfectIt.Core.DataTypes.GlobalVars
{
	public static class FontTypes
	{
		public const int lngNoFonts = 1;
		public const int lngAllFonts = 2;
		public const int lngUnderLineAndAllCaps = 3;
		public const int lngUnderLineAndSmallCaps = 4;
		public const int lngAllCapsAndSmallCaps = 5;
		public const int lngUnderLine = 6;
		public const int lngAllCaps = 7;
		public const int lngSmallCaps = 8;
    }

}
