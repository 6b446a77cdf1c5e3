// Written new: members of WordAppExtensions that the Word task pane calls and the first commit does not hold.
using System;
using System.Threading.Tasks;
using Word = TorvoTor.PerfectIt.Interop.Word;

namespace PerfectIt.Word.Hosts
{
    public static partial class WordAppExtensions
    {
        /// <summary>
        /// Leaves header/footer editing, so the checks start from the main document.
        /// </summary>
        public static void ExitEditMode(WordApp wdApp)
        {
            var view = wdApp.Application.ActiveWindow.ActivePane.View;
            if (view.SeekView != Word::WdSeekView.wdSeekMainDocument)
            {
                view.SeekView = Word::WdSeekView.wdSeekMainDocument;
            }
        }

        /// <summary>
        /// Runs the body over the variations of the active document's text that the flow names:
        /// NoTrackChanges reads the text with the revision marks hidden; All reads it as it
        /// stands, tracked changes included. The document's revision display is restored after.
        /// </summary>
        public static Task ForEachVariation(this WordApp wdApp, VariationFlow flow, Action body)
        {
            var document = wdApp.Application.ActiveDocument;
            var showRevisions = document.ShowRevisions;
            try
            {
                if (flow == VariationFlow.NoTrackChanges)
                {
                    document.ShowRevisions = false;
                }

                body();
            }
            finally
            {
                document.ShowRevisions = showRevisions;
            }

            return Task.CompletedTask;
        }
    }
}
