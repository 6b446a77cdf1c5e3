/*
 * Grades a list as very short, short or long, or Unknown at 0, with two bullet cases at 4 and 5.
 */
namespace TorvoTor.PerfectIt.Core.DataTypes.GlobalVars
{
	public enum ListSize
	{
		Unknown = 0,
		VeryShort = 1,
		Short = 2,
		Long = 3,
		Preceeds_Table_Bullet = 4,
		Preceeds_and_Tabbed_Bullet = 5
	}
}
