using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AddinExpress.WD;
using AddinExpress.PP;
using LanguageExt;
using PerfectIt.Word.Configuration;

namespace PerfectIt.Helpers
{
    /// <summary>
    /// Provides extensions to the Task Pane helpers.
    /// </summary>
    internal static class TaskPaneExtensions
    {
        /// <summary>
        /// Returns true if the task pane is a named task pane, and its name is different to the name of the document.
        /// </summary>
        /// <param name="taskPane">Task pane.</param>
        /// <param name="currentWordWindowHandle">Current Word window.</param>
        /// <param name="docName">Document name.</param>
        /// <returns>True if the task pane is a named task pane and the name is different to the name of the document.</returns>
        public static bool IsNamedTaskPane(this ADXWordTaskPane taskPane, IntPtr currentWordWindowHandle, string docName) =>
            taskPane is IDocNamedTaskPane taskPaneWithName
            && docName != Path.GetFileNameWithoutExtension(taskPaneWithName.DocName())
            && currentWordWindowHandle == taskPane.CurrentWordWindowHandle;

        /// <summary>
        /// Returns true if the task pane is a named task pane, and its name is different to the name of the document.
        /// </summary>
        /// <param name="taskPane">Task pane.</param>
        /// <param name="currentPowerPointWindowHandle">Current PowerPoint window.</param>
        /// <param name="docName">Document name.</param>
        /// <returns>True if the task pane is a named task pane, and the name is different to the name of the presentation.</returns>
        public static bool IsNamedTaskPane(this ADXPowerPointTaskPane taskPane, IntPtr currentPowerPointWindowHandle, string docName) =>
            taskPane is IPresentationNamedTaskPane taskPaneWithName
            && docName != Path.GetFileNameWithoutExtension(taskPaneWithName.PresentationName())
            && currentPowerPointWindowHandle == taskPane.CurrentPowerPointWindowHandle;

        /// <summary>
        /// Hides the task pane if it is a named task pane with a different name.
        /// </summary>
        /// <param name="taskPane">Task pane.</param>
        /// <param name="currentWordWindowHandle">Current Word window.</param>
        /// <param name="docName">Document name.</param>
        /// <returns>Unit.</returns>
        public static Unit HideIfNamedTaskPane(this ADXWordTaskPane taskPane, IntPtr currentWordWindowHandle, string docName)
        {
            // The filename is taken before the check so that both log branches can name the pane;
            // panes without a document name log an empty name.
            string filename = taskPane is IDocNamedTaskPane taskPaneWithName ? FileHelper.EscapeFilename(taskPaneWithName.DocName()) : string.Empty;

            // A pane is hidden only when it is document-named, belongs to this Word window and its
            // document name, without extension, differs from docName.
            if (IsNamedTaskPane(taskPane, currentWordWindowHandle, docName))
            {
                SingletonServices.Logger.LogDebug("HideAllTaskPaneExceptDocName taskpane " + filename + " was hidden");
                taskPane.Hide();
            }
            else
            {
                SingletonServices.Logger.LogDebug("HideAllTaskPaneExceptDocName taskpane " + filename + " was not hidden");
            }

            // Unit is returned so the call can be used inside LanguageExt pipelines that expect a
            // value.
            return Unit.Default;
        }
        /// <summary>
        /// Hides the task pane if it is a named task pane with a different name.
        /// </summary>
        /// <param name="taskPane">Task pane.</param>
        /// <param name="currentPowerPointWindowHandle">Current PowerPoint window.</param>
        /// <param name="docName">Document name.</param>
        /// <returns>Unit.</returns>
        public static Unit HideIfNamedTaskPane(this ADXPowerPointTaskPane taskPane, IntPtr currentPowerPointWindowHandle, string docName)
        {
            // Same rule as the Word overload, but nothing is logged here.
            if (IsNamedTaskPane(taskPane, currentPowerPointWindowHandle, docName))
            {
                taskPane.Hide();
            }
            return Unit.Default;
        }


        /// <summary>
        /// Returns task panes.
        /// </summary>
        /// <param name="manager">Task pane manager.</param>
        /// <returns>List of task panes.</returns>
        public static IEnumerable<ADXWordTaskPane> TaskPanes(this ADXWordTaskPanesManager manager) =>
            manager.Items.Cast<ADXWordTaskPanesCollectionItem>().SelectMany(item => item.TaskPaneInstances.Cast<ADXWordTaskPane>(), (item, taskPane) => taskPane);

        /// <summary>
        /// Returns task panes.
        /// </summary>
        /// <param name="manager">Task pane manager.</param>
        /// <returns>List of task panes.</returns>
        public static IEnumerable<ADXPowerPointTaskPane> TaskPanes(this ADXPowerPointTaskPanesManager manager) =>
            manager.Items.Cast<ADXPowerPointTaskPanesCollectionItem>().SelectMany(item => item.TaskPaneInstances.Cast<ADXPowerPointTaskPane>(), (item, taskPane) => taskPane);
    }
}
