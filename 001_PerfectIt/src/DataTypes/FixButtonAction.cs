/*
 * Lists the actions a fix button can carry; Unknown is zero, so it is the default value.
 */
namespace PerfectIt.DataTypes
{
    #region Enumeration

    public enum FixButtonAction
    {
        Unknown,
        Fix,
        FixAll,
        Undo,
        Go
    }

    #endregion // Enumeration
}
