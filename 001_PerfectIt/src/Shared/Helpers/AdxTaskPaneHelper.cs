/*
 * Decides task pane sizing, icon, caption and visibility for the add-in host through static
 * helpers. The icon side is fixed once per process in the static constructor. The title is built
 * from licence state. Visibility is decided by comparing a document name stored in a file against
 * the host's active document, which the caller reaches through delegates. The caller also supplies
 * a delegate so the COM object it returns can be released.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using TorvoTor.Controls.Utilities;
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Application;

namespace PerfectIt.Shared.Helpers
{
    public static class AdxTaskPaneHelper
    {
        /// <summary>
        /// Side length in pixels of the square task pane icon, set once in the static constructor
        /// and reused by every GetTaskPaneIcon call.
        /// </summary>
        private static int iconSize;
        private static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(AdxTaskPaneHelper));

        static AdxTaskPaneHelper()
        {
            // The icon size should be based on the DPI to provide a scalable size
            iconSize = Utils.GetDPISize(16);
        }

        /// <summary>
        /// A resize is rejected only if it moves toward a limit and crosses it. For example,
        /// original 300, new 250, min 280 gives a difference of 50, so the pane is shrinking, and
        /// 250 &lt; 280 makes it invalid. When new equals original the difference is 0, so the
        /// result is false even if the size lies outside the range.
        /// </summary>
        public static bool IsInvalidSize(int newSize, int originalSize, int minSize, int maxSize)
        {
            using (var tracer = new MethodTracer(log, new() { { nameof(newSize), newSize }, { nameof(originalSize), originalSize }, { nameof(minSize), minSize }, { nameof(maxSize), maxSize } }, false))
            {
                var difference = originalSize - newSize;

                // Trying to make it smaller
                var invalid = 
                    ((difference > 0) && (newSize < minSize))

                    // Trying to make it larger
                    || ((difference < 0) && (newSize > maxSize));

                return tracer.Return(invalid);
            }
        }

        public static Icon GetTaskPaneIcon()
        {
            using (var tracer = new MethodTracer(log, new(), false))
            {
                // picture has to be a specific size and quality
                return tracer.Return(new Icon(AddinImages.Icon, new Size(iconSize, iconSize)));
            }
        }

        /// <summary>
        /// The caption is "{app}{beta} - {licence name}" when registered, otherwise "{app}{beta}
        /// (Unregistered)". The registered flag alone picks the form, so a non-empty name on an
        /// unregistered licence is not shown. For example, registered with beta " Beta" gives "App
        /// Beta - Jane". The multi-doc marker is appended after either form.
        /// </summary>
        public static void SetTaskpaneTitle(this Form taskPaneForm, AppName applicationName, bool isLicenseRegistered, string nameOnCurrentLicense, bool isMultiDocTests = false, string betaString = "")
        {
            using (var tracer = new MethodTracer(log, new() { { nameof(taskPaneForm), taskPaneForm }, { nameof(applicationName), applicationName }, { nameof(isLicenseRegistered), isLicenseRegistered }, { nameof(nameOnCurrentLicense), nameOnCurrentLicense }, { nameof(isMultiDocTests), isMultiDocTests }, { nameof(betaString), betaString } }, false))
            {
                // We want to check for if this is an active license. Having a name is not enough!
                if (isLicenseRegistered)
                {
                    taskPaneForm.Text = $"{applicationName}{betaString} - {nameOnCurrentLicense}";
                }
                else
                {
                    taskPaneForm.Text = $"{applicationName}{betaString} (Unregistered)";
                }

                if (isMultiDocTests)
                {
                    taskPaneForm.Text += " [MultiDoc Tests]";
                }
            }
        }

        public static void CommonProcessADXBeforeTaskPaneShow(string localFolder, Func<int> getOpenDocumentsCount, Func<object?> getActiveDocument, Func<string> getCurrentDocumentName, Action<object?> releaseComObject, Form taskPane)
        {
            using (var tracer = new MethodTracer(log, new() { { nameof(localFolder), localFolder }, { nameof(getOpenDocumentsCount), getOpenDocumentsCount }, { nameof(getActiveDocument), getActiveDocument }, { nameof(getCurrentDocumentName), getCurrentDocumentName }, { nameof(releaseComObject), releaseComObject }, { nameof(taskPane), taskPane } }, false))
            {
                // The file named "filename" in localFolder holds the name of the document the pane
                // belongs to. Reading happens outside the try below, so a missing or unreadable
                // file throws to the caller before visibility changes.
                var filename = string.Empty;
                var filePath = Path.Combine(localFolder, "filename");
                var sr = new StreamReader(filePath);
                filename = sr.ReadToEnd();
                sr.Close();

                // With no open documents the pane is hidden outright, and the host is not asked
                // for an active document.
                if (getOpenDocumentsCount() > 0)
                {
                    object? activeDocument = null;
                    try
                    {
                        activeDocument = getActiveDocument();
                        if (activeDocument != null)
                        {
                            var currentlyOpenDocFilename = getCurrentDocumentName();
                            // Both names are cut to the file name without directory or extension
                            // before comparison, so "C:\a\Report.docx" and "Report.doc" match as
                            // "Report".
                            currentlyOpenDocFilename = Path.GetFileNameWithoutExtension(currentlyOpenDocFilename);
                            filename = Path.GetFileNameWithoutExtension(filename);
                            // The comparison is an exact, case-sensitive string equality. When the
                            // active document is null, this line is skipped and visibility stays
                            // as it was.
                            taskPane.Visible = (filename == currentlyOpenDocFilename) ? true : false;
                        }
                    }
                    catch (System.Runtime.InteropServices.COMException)
                    {
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        if (activeDocument != null)
                        {
                            // The COM object is released through the caller's delegate whenever
                            // one was obtained, including when the name lookup threw.
                            releaseComObject(activeDocument);
                        }
                    }
                }
                else
                {
                    taskPane.Visible = false;
                }
            }
        }
    }
}
