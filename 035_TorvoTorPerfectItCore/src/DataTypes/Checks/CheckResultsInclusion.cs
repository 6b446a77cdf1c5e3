/*
 * Selects which check results to include: all, style choices only, or none.
 */
namespace TorvoTor.PerfectIt.Core.DataTypes.Checks
{
	public enum CheckResultsInclusion
	{
		All,
		StyleChoicesOnly,
		None
	}
}
