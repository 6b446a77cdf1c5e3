/*
 * Declares list handling: ListLevel yields an integer level from bullet and list-number inputs,
 * and CheckBullet returns a GatherParagraph from those same inputs.
 */
using Aspose.Words;
using TorvoTor.PerfectIt.Core.Gather;
using System.Collections.Generic;

namespace TorvoTor.PerfectIt.Gather.Components.List
{
    public interface IListGather
    {
        int ListLevel(GatherParagraph paragraph, bool inTable, bool blnBullet, Paragraph para, string strListNumber);
        GatherParagraph CheckBullet(GatherParagraph currentParagraph, bool blnBullet, string strListNumber);
    }
}
