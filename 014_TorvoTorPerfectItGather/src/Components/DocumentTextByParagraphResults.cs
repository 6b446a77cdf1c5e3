/*
 * Holds counters, paragraph and table collections and heading format names as plain
 * auto-properties with no logic of their own; the constructor sets nothing, so numbers start at 0
 * and references at null.
 */
using System;
using TorvoTor.PerfectIt.Gather.Domain;
using TorvoTor.Spelling;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Gather;
namespace TorvoTor.PerfectIt.Gather.Components
{
    public class DocumentTextByParagraphResults
    {
        #region .CTor

        public DocumentTextByParagraphResults()
        {

        }

        #endregion

        #region Properties

        public Int32 CountHeader { get; set; }

        public Int32 CountCurrentTable { get; set; }

        public Int32 CheckColorForTable { get; set; }

        public Int32 LocateAbbrevHeader { get; set; }

        public Int32 LocateGlossary { get; set; }

        public Int32 ReferenceHeaderParagraphNumber { get; set; }

        public Int32 ReferenceSecondHeaderParagraphNumber { get; set; }

        public Int32 ParagraphNumber { get; set; }

        /// <summary>
        /// Stays null until a caller assigns it.
        /// </summary>
        public string[] HeadingFormats { get; set; }

        public GatherParagraphs Paragraphs { get; set; }

        public GatherTables Tables { get; set; }

        #endregion

    }
}
