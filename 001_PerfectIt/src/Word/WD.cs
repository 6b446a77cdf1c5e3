// Written new: Word's save dialog as the Word task pane calls it (PerfectItTaskPane.SyncHandlers.cs: PerfectIt.WD.ShowSaveDocumentDialog());
// the first commit does not hold it.
using System.Windows.Forms;
using Word = TorvoTor.PerfectIt.Interop.Word;

namespace PerfectIt
{
    public static class WD
    {
        /// <summary>
        /// Asks where to save the active Word document and saves it there; false when the user
        /// cancels or no Word document is open.
        /// </summary>
        public static bool ShowSaveDocumentDialog()
        {
            Word::Document document = AddinModule.CurrentInstance.HostApp.Match(w => w.Application?.ActiveDocument, p => null);
            if (document == null)
            {
                return false;
            }

            using (var dialog = new SaveFileDialog { FileName = document.Name, Filter = "Word documents|*.docx;*.doc|All files|*.*" })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }

                document.SaveAs2(dialog.FileName);
                return true;
            }
        }
    }
}
