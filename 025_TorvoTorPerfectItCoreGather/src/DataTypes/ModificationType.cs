/*
 * Names three kinds of change to an item, numbered zero to two.
 */
namespace TorvoTor.PerfectIt.Core.Gather.DataTypes
{
    public enum ModificationType
    {
        Added = 0,
        Removed = 1,
        Modified = 2,
    }
}
