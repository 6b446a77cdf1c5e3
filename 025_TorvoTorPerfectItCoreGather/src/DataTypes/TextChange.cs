using TorvoTor.PerfectIt.DataTypes.Sections;
using LanguageExt;
namespace TorvoTor.PerfectIt.Core.Gather.DataTypes
{
    /// <summary>
    /// A change in text in a paragraph
    /// The following properties are available:
    /// 	 paragraphIndex
    /// 	 oldText
    /// 	 newText
    /// </summary>
    public class TextChange : LanguageExt.Record<TextChange>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="paragraphIndex">index of paragraph</param>
        /// <param name="oldText">old text</param>
        /// <param name="newText">new text</param>
        public TextChange(int paragraphIndex, string oldText, string newText)
        {
            // paragraphIndex is not range-checked here. A negative value or one past the paragraph
            // count is stored as given.
            this.paragraphIndex = paragraphIndex;
            // Neither text is checked for null. Equality, hashing and ordering come from the
            // Record base, which works over these public readonly fields.
            this.oldText = oldText;
            this.newText = newText;
        }
        /// <summary>
        /// index of paragraph
        /// </summary>
		public readonly int paragraphIndex;
        /// <summary>
        /// old text
        /// </summary>
		public readonly string oldText;
        /// <summary>
        /// new text
        /// </summary>
		public readonly string newText;
    }
}
