// Written new: the helper the Word task pane calls to build the clipboard data object for the
// current class data; the first commit does not hold it.
using System.Windows.Forms;

namespace PerfectIt.Helpers
{
    /// <summary>
    /// Builds data objects for the clipboard.
    /// </summary>
    public static class IDataObjectHelper
    {
        /// <summary>
        /// A data object holding the text under the given clipboard format.
        /// </summary>
        public static IDataObject Create(string format, string text) => new DataObject(format, text);
    }
}
