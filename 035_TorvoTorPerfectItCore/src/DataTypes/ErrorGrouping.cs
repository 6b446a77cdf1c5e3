namespace TorvoTor.PerfectIt.Core.DataTypes
{
    /// <summary>
    /// The matches of one result group: how many paragraphs matched and the paragraph the group
    /// is reported at.
    /// </summary>
    public class ErrorGrouping
    {
        public int GroupId { get; set; }

        public int MatchCount { get; set; }

        public int FirstParagraphId { get; set; }

        public bool Bespoke { get; set; }
    }
}
