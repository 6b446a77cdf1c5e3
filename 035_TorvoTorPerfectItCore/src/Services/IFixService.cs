/*
 * Builds fix text and option text for an Issue from FixData, returning an Issue.
 */
namespace TorvoTor.PerfectIt.Core.Services
{
	using TorvoTor.PerfectIt.Core.DataTypes;

	public interface IFixService
	{
		Issue BuildFixText(FixData data, Issue textResult);
		Issue BuildOptionText(FixData data, Issue textResult);
	}
}
