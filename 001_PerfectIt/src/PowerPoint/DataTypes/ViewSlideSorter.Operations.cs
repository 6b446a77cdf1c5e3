/*
 * Factory that returns a fresh, stateless slide-sorter view value.
 */
namespace PerfectIt.PowerPoint.DataTypes;

public sealed partial class ViewSlideSorter
{
    public static ViewSlideSorter New() =>
        new();
}
