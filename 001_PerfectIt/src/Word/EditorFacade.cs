// Written new: the editor helper the Word task pane calls and the first commit does not hold.
using TorvoTor.PerfectIt.Interop.Word;

namespace PerfectIt
{
    /// <summary>
    /// Questions about the editor's state that the task pane asks.
    /// </summary>
    internal static class EditorFacade
    {
        /// <summary>
        /// A selection is empty when it is only an insertion point: its start and end are the same.
        /// </summary>
        internal static bool IsEmptySelection(Selection selection) => selection.Start == selection.End;
    }
}
