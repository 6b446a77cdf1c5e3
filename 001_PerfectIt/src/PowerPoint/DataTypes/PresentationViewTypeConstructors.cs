/*
 * Builds PowerPoint view-type values as PresentationViewType objects, and supplies an abstract
 * base whose twelve view members all fail with NotSupportedException. Each factory in
 * PresentationViewTypeCon constructs a new instance of the type with its own name and returns it
 * typed as PresentationViewType. ConvertToDataType in the extensions file maps each listed
 * PpViewType member to one of these factories. Every method here runs inside the same tracing
 * frame: TraceEnter with a literal signature, a Stopwatch timestamp, then TraceLeave with start
 * and end timestamps and either the result or the caught exception, which is rethrown unchanged.
 * Each class keeps its own static logger, which all of that class's methods use.
 */
using System;
using System.Diagnostics;
using NLog.Fluent;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace PerfectIt.PowerPoint.DataTypes
{
    /// <summary>
    /// provides some common instance of <see cref="PresentationViewType"/>
    /// </summary>
    public static class PresentationViewTypeCon
    {
        /// <summary>
        /// Returns a newly constructed ViewSlide typed as PresentationViewType. Nothing is cached,
        /// so two calls yield two separate objects and comparing them by reference gives false.
        /// </summary>
        public static PresentationViewType ViewSlide()
        {
            // The literal "ViewSlide()" is the label the tracer records, and it is not derived
            // from the method. Renaming the method leaves the trace label unchanged unless this
            // string and both TraceLeave strings are edited too.
            logger.TraceEnter("ViewSlide()", null, null, null);
            // Taken after TraceEnter, so the interval between this and the end timestamp given to
            // TraceLeave leaves out the TraceEnter call itself.
            long startTimestamp = Stopwatch.GetTimestamp();
            // Declared outside the try so that it is definitely assigned for the success-path
            // TraceLeave and the return below the block.
            PresentationViewType result;
            try
            {
                // Any exception from this constructor is caught below only to be traced; nothing
                // here suppresses or replaces it.
                result = new ViewSlide();
            }
            catch (Exception ex)
            {
                // A constructor failure is traced with the name "$exception" paired with the
                // caught exception, and it reuses the same start timestamp as a normal exit.
                logger.TraceLeave("ViewSlide()", null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                // A bare throw rethrows the original exception with its stack trace intact, so
                // callers see the constructor's failure rather than one raised here.
                throw;
            }
            // On success the single name slot is null and its value is the new instance, in
            // contrast to the "$exception" label on the failure path.
            logger.TraceLeave("ViewSlide()", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Same frame as ViewSlide. Only the traced label and the constructed type differ, and when
        /// editing, the two must be kept matching each other.
        /// </summary>
        public static PresentationViewType ViewSlideMaster()
        {
            logger.TraceEnter("ViewSlideMaster()", null, null, null);
            long startTimestamp = Stopwatch.GetTimestamp();
            PresentationViewType result;
            try
            {
                result = new ViewSlideMaster();
            }
            catch (Exception ex)
            {
                logger.TraceLeave("ViewSlideMaster()", null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
            logger.TraceLeave("ViewSlideMaster()", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        public static PresentationViewType ViewNotesPage()
        {
            logger.TraceEnter("ViewNotesPage()", null, null, null);
            long startTimestamp = Stopwatch.GetTimestamp();
            PresentationViewType result;
            try
            {
                result = new ViewNotesPage();
            }
            catch (Exception ex)
            {
                logger.TraceLeave("ViewNotesPage()", null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
            logger.TraceLeave("ViewNotesPage()", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Reached from the ppViewHandoutMaster case of ConvertToDataType. Each factory is that
        /// switch's only source of its PresentationViewType.
        /// </summary>
        public static PresentationViewType ViewHandoutMaster()
        {
            logger.TraceEnter("ViewHandoutMaster()", null, null, null);
            long startTimestamp = Stopwatch.GetTimestamp();
            PresentationViewType result;
            try
            {
                result = new ViewHandoutMaster();
            }
            catch (Exception ex)
            {
                logger.TraceLeave("ViewHandoutMaster()", null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
            logger.TraceLeave("ViewHandoutMaster()", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        public static PresentationViewType ViewNotesMaster()
        {
            logger.TraceEnter("ViewNotesMaster()", null, null, null);
            long startTimestamp = Stopwatch.GetTimestamp();
            PresentationViewType result;
            try
            {
                result = new ViewNotesMaster();
            }
            catch (Exception ex)
            {
                logger.TraceLeave("ViewNotesMaster()", null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
            logger.TraceLeave("ViewNotesMaster()", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        public static PresentationViewType ViewOutline()
        {
            logger.TraceEnter("ViewOutline()", null, null, null);
            long startTimestamp = Stopwatch.GetTimestamp();
            PresentationViewType result;
            try
            {
                result = new ViewOutline();
            }
            catch (Exception ex)
            {
                logger.TraceLeave("ViewOutline()", null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
            logger.TraceLeave("ViewOutline()", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        public static PresentationViewType ViewSlideSorter()
        {
            logger.TraceEnter("ViewSlideSorter()", null, null, null);
            long startTimestamp = Stopwatch.GetTimestamp();
            PresentationViewType result;
            try
            {
                result = new ViewSlideSorter();
            }
            catch (Exception ex)
            {
                logger.TraceLeave("ViewSlideSorter()", null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
            logger.TraceLeave("ViewSlideSorter()", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        public static PresentationViewType ViewTitleMaster()
        {
            logger.TraceEnter("ViewTitleMaster()", null, null, null);
            long startTimestamp = Stopwatch.GetTimestamp();
            PresentationViewType result;
            try
            {
                result = new ViewTitleMaster();
            }
            catch (Exception ex)
            {
                logger.TraceLeave("ViewTitleMaster()", null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
            logger.TraceLeave("ViewTitleMaster()", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Worked trace: ConvertToDataType(ppViewNormal) calls this method. The tracer receives
        /// TraceEnter("ViewNormal()"), then a new ViewNormal is built, then TraceLeave runs with
        /// that instance, and the instance goes back to the switch, which logs its own TraceLeave
        /// after.
        /// </summary>
        public static PresentationViewType ViewNormal()
        {
            logger.TraceEnter("ViewNormal()", null, null, null);
            long startTimestamp = Stopwatch.GetTimestamp();
            PresentationViewType result;
            try
            {
                result = new ViewNormal();
            }
            catch (Exception ex)
            {
                logger.TraceLeave("ViewNormal()", null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
            logger.TraceLeave("ViewNormal()", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        public static PresentationViewType ViewPrintPreview()
        {
            logger.TraceEnter("ViewPrintPreview()", null, null, null);
            long startTimestamp = Stopwatch.GetTimestamp();
            PresentationViewType result;
            try
            {
                result = new ViewPrintPreview();
            }
            catch (Exception ex)
            {
                logger.TraceLeave("ViewPrintPreview()", null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
            logger.TraceLeave("ViewPrintPreview()", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// If the ViewThumbnails constructor throws, the caller gets that exception after a
        /// TraceLeave carrying it; no value is returned and nothing substitutes a default.
        /// </summary>
        public static PresentationViewType ViewThumbnails()
        {
            logger.TraceEnter("ViewThumbnails()", null, null, null);
            long startTimestamp = Stopwatch.GetTimestamp();
            PresentationViewType result;
            try
            {
                result = new ViewThumbnails();
            }
            catch (Exception ex)
            {
                logger.TraceLeave("ViewThumbnails()", null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
            logger.TraceLeave("ViewThumbnails()", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        public static PresentationViewType ViewMasterThumbnails()
        {
            logger.TraceEnter("ViewMasterThumbnails()", null, null, null);
            long startTimestamp = Stopwatch.GetTimestamp();
            PresentationViewType result;
            try
            {
                result = new ViewMasterThumbnails();
            }
            catch (Exception ex)
            {
                logger.TraceLeave("ViewMasterThumbnails()", null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
            logger.TraceLeave("ViewMasterThumbnails()", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Static readonly, so it is created once when the class is initialized and is used by all
        /// twelve factories. It is keyed by typeof(PresentationViewTypeCon), so factory traces
        /// carry this class's type.
        /// </summary>
        private static readonly LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(PresentationViewTypeCon));
    }

    /// <summary>
    /// base type for a <see cref="PresentationViewType"/> - provides default exception throwing implementations
    /// </summary>
    [Serializable]
    public abstract partial class _PresentationViewTypeBase : PresentationViewType
    {
        /// <inheritdoc />
        public override PresentationViewType ViewSlide()
        {
            // Default for any derived type that does not override ViewSlide: the call is traced
            // and then fails with NotSupportedException. A subclass supports this member only by
            // overriding it.
            logger.TraceEnter("ViewSlide()", null, null, null);
            long startTimestamp = Stopwatch.GetTimestamp();
            try
            {
                // Thrown inside the try so the catch below logs it through the same TraceLeave
                // path the factories use before it propagates.
                throw new NotSupportedException();
            }
            catch (Exception ex)
            {
                // There is no success-path TraceLeave and no result variable, because control can
                // never leave the try normally.
                logger.TraceLeave("ViewSlide()", null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                // Rethrows the same NotSupportedException, so callers can catch that exact type.
                throw;
            }
        }

        /// <inheritdoc />
        public override PresentationViewType ViewSlideMaster()
        {
            logger.TraceEnter("ViewSlideMaster()", null, null, null);
            long startTimestamp = Stopwatch.GetTimestamp();
            try
            {
                throw new NotSupportedException();
            }
            catch (Exception ex)
            {
                logger.TraceLeave("ViewSlideMaster()", null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
        }

        /// <inheritdoc />
        public override PresentationViewType ViewNotesPage()
        {
            logger.TraceEnter("ViewNotesPage()", null, null, null);
            long startTimestamp = Stopwatch.GetTimestamp();
            try
            {
                throw new NotSupportedException();
            }
            catch (Exception ex)
            {
                logger.TraceLeave("ViewNotesPage()", null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
        }

        /// <inheritdoc />
        public override PresentationViewType ViewHandoutMaster()
        {
            logger.TraceEnter("ViewHandoutMaster()", null, null, null);
            long startTimestamp = Stopwatch.GetTimestamp();
            try
            {
                throw new NotSupportedException();
            }
            catch (Exception ex)
            {
                logger.TraceLeave("ViewHandoutMaster()", null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
        }

        /// <inheritdoc />
        public override PresentationViewType ViewNotesMaster()
        {
            // Each default override repeats this throw-and-trace body, with only the literal label
            // changing. A new member added to PresentationViewType needs its own copy here to get
            // the same default.
            logger.TraceEnter("ViewNotesMaster()", null, null, null);
            long startTimestamp = Stopwatch.GetTimestamp();
            try
            {
                throw new NotSupportedException();
            }
            catch (Exception ex)
            {
                logger.TraceLeave("ViewNotesMaster()", null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
        }

        /// <inheritdoc />
        public override PresentationViewType ViewOutline()
        {
            logger.TraceEnter("ViewOutline()", null, null, null);
            long startTimestamp = Stopwatch.GetTimestamp();
            try
            {
                throw new NotSupportedException();
            }
            catch (Exception ex)
            {
                logger.TraceLeave("ViewOutline()", null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
        }

        /// <inheritdoc />
        public override PresentationViewType ViewSlideSorter()
        {
            logger.TraceEnter("ViewSlideSorter()", null, null, null);
            long startTimestamp = Stopwatch.GetTimestamp();
            try
            {
                throw new NotSupportedException();
            }
            catch (Exception ex)
            {
                logger.TraceLeave("ViewSlideSorter()", null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
        }

        /// <inheritdoc />
        public override PresentationViewType ViewTitleMaster()
        {
            logger.TraceEnter("ViewTitleMaster()", null, null, null);
            long startTimestamp = Stopwatch.GetTimestamp();
            try
            {
                throw new NotSupportedException();
            }
            catch (Exception ex)
            {
                logger.TraceLeave("ViewTitleMaster()", null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
        }

        /// <inheritdoc />
        public override PresentationViewType ViewNormal()
        {
            logger.TraceEnter("ViewNormal()", null, null, null);
            long startTimestamp = Stopwatch.GetTimestamp();
            try
            {
                // A derived instance that overrides some members but not ViewNormal still runs
                // this body. The caller then gets NotSupportedException after exactly one
                // TraceEnter and one TraceLeave carrying it.
                throw new NotSupportedException();
            }
            catch (Exception ex)
            {
                logger.TraceLeave("ViewNormal()", null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
        }

        /// <inheritdoc />
        public override PresentationViewType ViewPrintPreview()
        {
            logger.TraceEnter("ViewPrintPreview()", null, null, null);
            long startTimestamp = Stopwatch.GetTimestamp();
            try
            {
                throw new NotSupportedException();
            }
            catch (Exception ex)
            {
                logger.TraceLeave("ViewPrintPreview()", null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
        }

        /// <inheritdoc />
        public override PresentationViewType ViewThumbnails()
        {
            logger.TraceEnter("ViewThumbnails()", null, null, null);
            long startTimestamp = Stopwatch.GetTimestamp();
            try
            {
                throw new NotSupportedException();
            }
            catch (Exception ex)
            {
                logger.TraceLeave("ViewThumbnails()", null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
        }

        /// <inheritdoc />
        public override PresentationViewType ViewMasterThumbnails()
        {
            // The last of the twelve defaults. Together they match the twelve factories in
            // PresentationViewTypeCon and the twelve cases in ConvertToDataType.
            logger.TraceEnter("ViewMasterThumbnails()", null, null, null);
            long startTimestamp = Stopwatch.GetTimestamp();
            try
            {
                throw new NotSupportedException();
            }
            catch (Exception ex)
            {
                logger.TraceLeave("ViewMasterThumbnails()", null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
        }

        /// <summary>
        /// Only derived constructors can call this. It sets nothing, so all per-instance state
        /// belongs to subclasses.
        /// </summary>
        protected _PresentationViewTypeBase()
        {
        }

        /// <summary>
        /// Being static, it is not part of an instance's serialized state despite [Serializable].
        /// Because it is keyed by the base type, traces from inherited default members name
        /// _PresentationViewTypeBase even when the object is a derived instance.
        /// </summary>
        private static readonly LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(_PresentationViewTypeBase));
    }
}
