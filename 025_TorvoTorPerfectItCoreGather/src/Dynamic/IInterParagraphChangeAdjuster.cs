/*
 * Declares one operation that takes paragraph adjustment data together with sections data and
 * returns a pair of those same two types.
 */
using TorvoTor.PerfectIt.Core.Gather;
using TorvoTor.PerfectIt.Core.Gather.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Sections;

namespace TorvoTor.PerfectIt.Core.Gather.Dynamic
{
    public interface IInterParagraphChangeAdjuster
    {
        (ParagraphAdjustmentData data, SectionsData sections) AdjustFor(ParagraphAdjustmentData data, SectionsData sections);
    }
}
