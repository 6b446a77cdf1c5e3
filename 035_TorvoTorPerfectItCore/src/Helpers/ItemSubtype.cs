using TorvoTor.PerfectIt.Core.DataTypes;

namespace TorvoTor.PerfectIt.Core.Helpers
{
    /// <summary>
    /// What the first word of a paragraph makes of it as a list item, as the expected paragraph
    /// type the gather stores: an item of a numbered list, or no list item, which leaves the
    /// paragraph unknown.
    /// </summary>
    public enum ItemSubtype
    {
        IoE = ParagraphTypes.ExpectedType.Unknown,
        FirstItem = ParagraphTypes.ExpectedType.NumberedList,
        SubsequentItem = ParagraphTypes.ExpectedType.NumberedList
    }
}
