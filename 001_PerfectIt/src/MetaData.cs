/*
 * Strips metadata from the Word document passed to the constructor: it clears built-in property
 * values, removes saved versions and deletes custom properties. Each of the three Delete methods
 * works on docTesting by itself, so they can be called in any order. Every method traces entry and
 * exit with Stopwatch timestamps through the shared static tracer. An exception that escapes a
 * method is attached to the exit trace and rethrown, while failures on a single property or
 * version are absorbed so the rest of the work goes on.
 */
using MSO = Microsoft.Office.Core;
using TorvoTor.PerfectIt.Interop.Word;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace PerfectIt
{
    public class MetaData
    {
        public Application WordApp;
        public Document docTesting;
        /// <summary>
        /// All four parameters default to 0, so a handler can be raised with only the leading
        /// values.
        /// </summary>
        public delegate void UpdateFormHandler(int count = 0, int topValue = 0, int proportionOfBar = 0, int countDirect = 0);
        public event UpdateFormHandler UpdateForm;

        /// <summary>
        /// One logger is shared by all instances; each method passes its own name and a start
        /// timestamp so the exit trace can show elapsed time.
        /// </summary>
        private static LoggerAdapter tracer = LogManagerAdapter.GetLogger(typeof(MetaData));

        public MetaData(Document docToTest)
        {
            tracer.TraceEnter(".ctor(Document)", null, new [] {nameof(docToTest) }, new object[] { docToTest });
            long _methodTimestamp = Stopwatch.GetTimestamp();
            try
            {
                docTesting = docToTest;
            }
            catch (Exception ex_B3)
            {
                var _loggable = ex_B3;
                // The exception is logged with the exit trace, and the bare throw then passes it
                // on with its original stack.
                tracer.TraceLeave(".ctor(Document)", null, _methodTimestamp, Stopwatch.GetTimestamp(), new [] {"$exception" }, new object[] { _loggable });
                throw;
            }
            tracer.TraceLeave(".ctor(Document)", null, _methodTimestamp, Stopwatch.GetTimestamp());
        }

        /// <summary>
        /// Assigns null to each built-in property value; each assignment has its own empty catch,
        /// so a property whose value cannot be set is skipped and the loop carries on. The
        /// collection's COM wrapper is released at the end.
        /// </summary>
        public void DeleteProperties()
        {
            tracer.TraceEnter("DeleteProperties()");
            long _methodTimestamp = Stopwatch.GetTimestamp();
            try
            {
                MSO.DocumentProperties p = null;
                p = docTesting.BuiltInDocumentProperties as MSO.DocumentProperties;
                foreach (MSO.DocumentProperty pp in p)
                {
                    try
                    { pp.Value = null; }
                    catch 
                    { }
                }
                if (p != null && Marshal.IsComObject(p))
                    Marshal.ReleaseComObject(p);
            }
            catch (Exception ex_100)
            {
                var _loggable = ex_100;
                tracer.TraceLeave("DeleteProperties()", null, _methodTimestamp, Stopwatch.GetTimestamp(), new [] {"$exception" }, new object[] { _loggable });
                throw;
            }
            tracer.TraceLeave("DeleteProperties()", null, _methodTimestamp, Stopwatch.GetTimestamp());
        }

        public void DeleteOldVersions()
        {
            tracer.TraceEnter("DeleteOldVersions()");
            long _methodTimestamp = Stopwatch.GetTimestamp();
            try
            {
                // Nothing is deleted when the document holds no saved version.
                if (docTesting.Versions.Count > 0)
                {
                    do
                    {
                        try
                        {
                            // The collection is 1-based and shifts down after each delete, so
                            // index 1 is always the next version; with 3 versions, Versions[1] is
                            // deleted three times.
                            docTesting.Versions[1].Delete();
                        }
                        catch 
                        { break; }
                    }
                    while (docTesting.Versions.Count > 0);
                }
            }
            catch (Exception ex_114)
            {
                var _loggable = ex_114;
                tracer.TraceLeave("DeleteOldVersions()", null, _methodTimestamp, Stopwatch.GetTimestamp(), new [] {"$exception" }, new object[] { _loggable });
                throw;
            }
            tracer.TraceLeave("DeleteOldVersions()", null, _methodTimestamp, Stopwatch.GetTimestamp());
        }

        public void DeleteCustomProperties()
        {
            tracer.TraceEnter("DeleteCustomProperties()");
            long _methodTimestamp = Stopwatch.GetTimestamp();
            try
            {
                MSO.DocumentProperties x = null;
                x = docTesting.CustomDocumentProperties as MSO.DocumentProperties;
                // Custom properties are deleted, last first, since the collection shifts after each delete.
                for (int i = x.Count; i >= 1; i--)
                {
                    // A failed delete is logged and skipped; with Count 3 the loop still tries 3,
                    // 2 and 1 even if 2 fails.
                    try
                    { x[i].Delete(); }
                    catch (Exception ex)
                    { tracer.Error(ex); }
                }
            }
            catch (Exception ex_135)
            {
                var _loggable = ex_135;
                tracer.TraceLeave("DeleteCustomProperties()", null, _methodTimestamp, Stopwatch.GetTimestamp(), new [] {"$exception" }, new object[] { _loggable });
                throw;
            }
            tracer.TraceLeave("DeleteCustomProperties()", null, _methodTimestamp, Stopwatch.GetTimestamp());
        }
    }
}
