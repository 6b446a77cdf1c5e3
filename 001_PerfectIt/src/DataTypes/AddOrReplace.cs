// Written new: the first commit uses this enum (the task pane's FillItem) and does not hold it.
namespace PerfectIt.DataTypes
{
    /// <summary>
    /// Whether FillItem adds a new row to a list or replaces the row at the given index.
    /// </summary>
    public enum AddOrReplace
    {
        Add,
        Replace
    }
}
