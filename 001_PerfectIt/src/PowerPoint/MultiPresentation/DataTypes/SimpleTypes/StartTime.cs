using System;
using LanguageExt;

namespace PerfectIt.PowerPoint.MultiPresentation.DataTypes.SimpleTypes
{
    /// <summary>
    /// Represents a multi-presentation definition start time
    /// </summary>
    public class StartTime : NewType<StartTime, DateTime>
    {
        /// <summary>
        /// Empty start time
        /// </summary>
        public static readonly StartTime Empty = NewType<StartTime, DateTime>.New(DateTime.MinValue);
        
        /// <summary>
        /// Construct a start time
        /// </summary>
        /// <param name="value">Start time</param>
        public StartTime(DateTime value) : base(value)
        {
        }

        /// <summary>
        /// Formats the start time
        /// </summary>
        /// <param name="format">Format</param>
        /// <param name="provider">Format provider</param>
        /// <returns>Formatted start time</returns>
        public string ToString(string format, IFormatProvider provider) =>
            Value.ToString(format, provider);
    }
}
