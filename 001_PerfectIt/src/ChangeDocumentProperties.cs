/*
 * Records which program processed a Word document by adding a short code to the document's
 * built-in Comments property. The constructor stores the document and the program choice.
 * AddComment reads the current Comments value through GetComments, works out the new value and
 * writes it through ReplaceComment. Both helpers release the COM property objects they fetch. Each
 * public member wraps its body in the same trace pattern: enter, timestamp, then leave with or
 * without the exception.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using LoggerAdapter = TorvoTor.Logging.NLog.Tracer.Adapters.LoggerAdapter;

namespace PerfectIt
{
    public class ChangeDocumentProperties
    {
        /// <summary>
        /// Every parameter defaults to zero, so the event can be raised with no arguments.
        /// </summary>
        public delegate void UpdateFormHandler(int count = 0, int topValue = 0, int proportionOfBar = 0, int countDirect = 0);

        /// <summary>
        /// The integer values index the code array in AddComment, so reordering or renumbering
        /// members changes which code gets written.
        /// </summary>
        public enum SelectProgram
        {
            iCE = 0,
            AutoFix = 1,
            Cleanup = 2,
            Other = 3
        }

        public bool blnHitError;

        public TorvoTor.PerfectIt.Interop.Word.Document docTesting;

        public TorvoTor.PerfectIt.Interop.Word.Application WordApp;

        public SelectProgram programUsed;

        public event UpdateFormHandler UpdateForm;

        public ChangeDocumentProperties(TorvoTor.PerfectIt.Interop.Word.Document docToTest, SelectProgram programSelect)
        {
            traceLogger.TraceEnter(".ctor(Document, SelectProgram)", null, new string[2]
            {
                "docToTest",
                "programSelect"
            }, new object[2]
            {
                docToTest,
                programSelect
            });
            long startTimestamp = Stopwatch.GetTimestamp();
            try
            {
                docTesting = docToTest;
                programUsed = programSelect;
            }
            catch (Exception ex)
            {
                // The exception is traced with the elapsed timestamps, then rethrown unchanged
                // with a bare throw.
                traceLogger.TraceLeave(".ctor(Document, SelectProgram)", null, startTimestamp, Stopwatch.GetTimestamp(), new string[1] { "$exception" }, new object[1] { ex });
                throw;
            }
            traceLogger.TraceLeave(".ctor(Document, SelectProgram)", null, startTimestamp, Stopwatch.GetTimestamp(), null, null);
        }

        public void AddComment()
        {
            traceLogger.TraceEnter("AddComment()", null, null, null);
            long startTimestamp = Stopwatch.GetTimestamp();
            try
            {
                // Codes are indexed by the programUsed value, so only iCE, AutoFix and Cleanup
                // have a code. Other (3) has no code, so nothing is written for it.
                string[] programCodes = new string[3] { "CE", "AF", "CU" };
                // The early return needs its own TraceLeave because the one at the end of the
                // method is skipped.
                if ((int)programUsed >= programCodes.Length)
                {
                    traceLogger.TraceLeave("AddComment()", null, startTimestamp, Stopwatch.GetTimestamp(), null, null);
                    return;
                }
                string existingComments = GetComments();
                string newComment = string.Empty;
                if (string.IsNullOrEmpty(existingComments))
                {
                    // With no existing comment the code stands alone; for example, AutoFix writes
                    // "AF".
                    newComment = programCodes[(int)programUsed];
                }
                else
                {
                    // This is a substring search, so the code counts as present if it appears
                    // anywhere in the text. For example, "CE" plus Cleanup becomes "CE-CU", and a
                    // second Cleanup run finds "CU" and leaves newComment empty.
                    int codeIndex = existingComments.IndexOf(programCodes[(int)programUsed]);
                    if (codeIndex == -1)
                    {
                        newComment = existingComments + "-" + programCodes[(int)programUsed];
                    }
                }
                // An empty value means the code is already recorded, so the document is not
                // touched.
                if (!string.IsNullOrEmpty(newComment))
                {
                    ReplaceComment(newComment);
                }
            }
            catch (Exception ex)
            {
                traceLogger.TraceLeave("AddComment()", null, startTimestamp, Stopwatch.GetTimestamp(), new string[1] { "$exception" }, new object[1] { ex });
                throw;
            }
            traceLogger.TraceLeave("AddComment()", null, startTimestamp, Stopwatch.GetTimestamp(), null, null);
        }

        /// <summary>
        /// Looks up the Comments property by name and overwrites its value. The finally block
        /// releases both COM objects even if the assignment throws.
        /// </summary>
        private void ReplaceComment(string newComment)
        {
            DocumentProperties documentProperties = null;
            DocumentProperty documentProperty = null;
            try
            {
                documentProperties = docTesting.BuiltInDocumentProperties as DocumentProperties;
                documentProperty = documentProperties["Comments"];
                if (documentProperty != null)
                {
                    documentProperty.Value = newComment;
                }
            }
            finally
            {
                if (documentProperty != null && Marshal.IsComObject(documentProperty))
                    Marshal.ReleaseComObject(documentProperty);
                if (documentProperties != null && Marshal.IsComObject(documentProperties))
                    Marshal.ReleaseComObject(documentProperties);
            }
        }

        /// <summary>
        /// Scans every built-in property instead of indexing by name. Returns the Comments value as
        /// text, or an empty string if it is absent or null.
        /// </summary>
        private string GetComments()
        {
            DocumentProperties documentProperties = null;
            documentProperties = docTesting.BuiltInDocumentProperties as DocumentProperties;
            string text = string.Empty;
            foreach (DocumentProperty item in documentProperties)
            {
                object objectValue = null;
                // An exception while reading one property is swallowed so that the scan goes on to
                // the next property.
                try
                {
                    objectValue = item.Value;
                    if (objectValue != null && item.Name.ToString() == "Comments")
                    {
                        text = objectValue.ToString();
                        break;
                    }
                }
                catch
                {
                }
            }
            if (documentProperties != null && Marshal.IsComObject(documentProperties))
                Marshal.ReleaseComObject(documentProperties);
            return text;
        }

        /// <summary>
        /// One static logger is shared by all instances.
        /// </summary>
        private static LoggerAdapter traceLogger = LogManagerAdapter.GetLogger(typeof(ChangeDocumentProperties));
    }
}
