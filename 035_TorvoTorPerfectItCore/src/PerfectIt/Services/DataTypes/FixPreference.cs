/*
 * Two-way fix preference: Main is 0, Reverse is 1.
 */
namespace PerfectIt.Services.DataTypes
{
	public enum FixPreference
	{
		Main = 0,
		Reverse = 1
	}
}
