/*
 * Lists three levels of change: none, text only, and inter-paragraph.
 */
namespace TorvoTor.PerfectIt.Core.Gather.DataTypes
{
    public enum ChangeStatus
    {
        None,
        TextOnly,
        InterParagraph
    }
}
