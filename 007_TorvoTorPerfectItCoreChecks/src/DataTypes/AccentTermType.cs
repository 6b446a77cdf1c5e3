/*
 * Three accent term kinds, with explicit values 0, 1 and 2.
 */
namespace TorvoTor.PerfectIt.Core.Checks.DataTypes
{
    internal enum AccentTermType
    {
        Consistency = 0,
        BespokeSearch = 1,
        BespokeReplace = 2
    }
}
