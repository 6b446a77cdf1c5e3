namespace TorvoTor.PerfectIt.DataTypes.Styles.MethodTypes
{
    /// <summary>
    /// How the changes made through a check are recorded.
    /// </summary>
    public abstract class MethodType
    {
    }

    /// <summary>
    /// The changes are made without tracking.
    /// </summary>
    public sealed class Untracked : MethodType
    {
    }

    public static class MethodTypeCon
    {
        /// <summary>
        /// Constructor for an Untracked.
        /// </summary>
        public static readonly MethodType Untracked = new Untracked();
    }
}
