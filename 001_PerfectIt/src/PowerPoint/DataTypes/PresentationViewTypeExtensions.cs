/*
 * Translates PowerPoint interop PpViewType enum values into the program's PresentationViewType
 * objects. ConvertToDataType, an extension on PpViewType, switches over twelve members and
 * delegates each to the matching PresentationViewTypeCon factory, so every call yields a new
 * object. Any other value raises InvalidCastException. The conversion runs in the same
 * TraceEnter/TraceLeave frame as the factories, so a successful call logs the factory's
 * enter/leave pair nested inside its own.
 */
using System;
using System.Diagnostics;
using NLog.Fluent;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace PerfectIt.PowerPoint.DataTypes
{
    public static class PresentationViewTypeExtensions
    {
        /// <summary>
        /// The incoming enum value is handed to TraceEnter under the name "ppViewType", so the
        /// input shows in the trace before any mapping happens.
        /// </summary>
        public static PresentationViewType ConvertToDataType(this Microsoft.Office.Interop.PowerPoint.PpViewType ppViewType)
        {
            logger.TraceEnter("ConvertToDataType(PpViewType)", null, new[] { "ppViewType" }, new object[] { ppViewType });
            long startTimestamp = Stopwatch.GetTimestamp();
            PresentationViewType result;
            try
            {
                switch(ppViewType)
                {
                    case Microsoft.Office.Interop.PowerPoint.PpViewType.ppViewSlide:
                        result = PresentationViewTypeCon.ViewSlide();
                        break;
                    case Microsoft.Office.Interop.PowerPoint.PpViewType.ppViewSlideMaster:
                        result = PresentationViewTypeCon.ViewSlideMaster();
                        break;
                    case Microsoft.Office.Interop.PowerPoint.PpViewType.ppViewNotesPage:
                        result = PresentationViewTypeCon.ViewNotesPage();
                        break;
                    case Microsoft.Office.Interop.PowerPoint.PpViewType.ppViewHandoutMaster:
                        result = PresentationViewTypeCon.ViewHandoutMaster();
                        break;
                    case Microsoft.Office.Interop.PowerPoint.PpViewType.ppViewNotesMaster:
                        result = PresentationViewTypeCon.ViewNotesMaster();
                        break;
                    case Microsoft.Office.Interop.PowerPoint.PpViewType.ppViewOutline:
                        result = PresentationViewTypeCon.ViewOutline();
                        break;
                    case Microsoft.Office.Interop.PowerPoint.PpViewType.ppViewSlideSorter:
                        result = PresentationViewTypeCon.ViewSlideSorter();
                        break;
                    case Microsoft.Office.Interop.PowerPoint.PpViewType.ppViewTitleMaster:
                        result = PresentationViewTypeCon.ViewTitleMaster();
                        break;
                    case Microsoft.Office.Interop.PowerPoint.PpViewType.ppViewNormal:
                        result = PresentationViewTypeCon.ViewNormal();
                        break;
                    case Microsoft.Office.Interop.PowerPoint.PpViewType.ppViewPrintPreview:
                        result = PresentationViewTypeCon.ViewPrintPreview();
                        break;
                    case Microsoft.Office.Interop.PowerPoint.PpViewType.ppViewThumbnails:
                        result = PresentationViewTypeCon.ViewThumbnails();
                        break;
                    case Microsoft.Office.Interop.PowerPoint.PpViewType.ppViewMasterThumbnails:
                        result = PresentationViewTypeCon.ViewMasterThumbnails();
                        break;
                    default:
                        // Reached for any value that matches no case, such as an integer cast to
                        // PpViewType. The message is built from the value and the enum type, and
                        // the exception passes through the catch below so it is traced before it
                        // propagates.
                        throw new InvalidCastException(string.Format("{0} is not valid {1}", ppViewType, typeof(Microsoft.Office.Interop.PowerPoint.PpViewType)));
                }
            }
            catch (Exception ex)
            {
                logger.TraceLeave("ConvertToDataType(PpViewType)", null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
            logger.TraceLeave("ConvertToDataType(PpViewType)", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Keyed by this class's type, so the outer conversion and the inner factory call log under
        /// different loggers.
        /// </summary>
        private static readonly LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(PresentationViewTypeExtensions));
    }
}
