// Written new: the variations of the document text that WordAppExtensions.ForEachVariation runs the checks over.
namespace PerfectIt.Word.Hosts
{
    public enum VariationFlow
    {
        NoTrackChanges,
        All
    }
}
