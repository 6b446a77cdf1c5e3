namespace TorvoTor.PerfectIt.DataTypes.Styles.ActionTypes
{
    /// <summary>
    /// What the user is asked to do with the results of a check.
    /// </summary>
    public abstract class ActionType
    {
    }

    /// <summary>
    /// The results are reviewed by category.
    /// </summary>
    public sealed class ReviewCategories : ActionType
    {
    }

    public static class ActionTypeCon
    {
        /// <summary>
        /// Constructor for a ReviewCategories.
        /// </summary>
        public static readonly ActionType ReviewCategories = new ReviewCategories();
    }
}
