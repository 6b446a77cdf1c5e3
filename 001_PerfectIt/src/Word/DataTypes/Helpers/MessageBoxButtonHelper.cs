// Written new: the kind of message box the Word task pane asks for (PerfectItTaskPane.SyncHandlers.cs: the save-document
// question is a Practice box); the first commit does not hold it.
namespace PerfectIt.Word.DataTypes.Helpers
{
    public enum MessageBoxButtonHelper
    {
        Practice
    }
}
