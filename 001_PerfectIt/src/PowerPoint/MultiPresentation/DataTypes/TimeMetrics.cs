using LanguageExt;
using PerfectIt.PowerPoint.MultiPresentation.DataTypes.SimpleTypes;

namespace PerfectIt.PowerPoint.MultiPresentation.DataTypes
{
    /// <summary>
    /// A timestamp
    /// </summary>
    public class TimeMetrics : Record<TimeMetrics>
    {
        /// <summary>
        /// Start time
        /// </summary>
        public StartTime Start { get; private set; }
        
        /// <summary>
        /// End time
        /// </summary>
        public EndTime End { get; }

        /// <summary>
        /// Construct a new timestamp
        /// </summary>
        /// <param name="start">Start time</param>
        /// <param name="end">End time</param>
        public TimeMetrics(StartTime start, EndTime end)
        {
            // Neither constructor nor New checks that start precedes end; Empty uses
            // DateTime.MinValue for both. With treats null as "keep current", so a null start or
            // end can only come in through this constructor or New.
            Start = start;
            End = end;
        }
        
        /// <summary>
        /// Empty metrics
        /// </summary>
        public static TimeMetrics Empty => New(StartTime.Empty, EndTime.Empty);

        /// <summary>
        /// Construct a new timestamp
        /// </summary>
        /// <param name="start">Start time</param>
        /// <param name="end">End time</param>
        public static TimeMetrics New(StartTime start, EndTime end) =>
            new(start, end);

        /// <summary>
        /// Construct with modifications
        /// </summary>
        /// <param name="start">Start time</param>
        /// <param name="end">End time</param>
        /// <returns>Modified metrics</returns>
        public TimeMetrics With(
            StartTime start = null,
            EndTime end = null) =>
            New(start ?? Start, end ?? End);
    }
}
