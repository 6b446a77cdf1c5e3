// Written new: members of the Word task pane that its parts call and the first commit does not
// hold. Only what the callers use, in the pane's own style.
namespace PerfectIt
{
    public partial class PerfectItTaskPane
    {
        /// <summary>
        /// Whether FillItem adds a new row to a list or replaces the row at the given index.
        /// </summary>
        internal enum AddOrReplace
        {
            Add,
            Replace
        }
    }
}
