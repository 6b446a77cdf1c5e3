using System;
using LanguageExt;

namespace PerfectIt.PowerPoint.MultiPresentation.DataTypes.SimpleTypes
{
    /// <summary>
    /// Represents a multi-presentation definition  end time
    /// </summary>
    public class EndTime : NewType<EndTime, DateTime>
    {
        /// <summary>
        /// Empty end time
        /// </summary>
        public static readonly EndTime Empty = NewType<EndTime, DateTime>.New(DateTime.MinValue);
        
        /// <summary>
        /// Construct an end time
        /// </summary>
        /// <param name="value">End time</param>
        public EndTime(DateTime value) : base(value)
        {
        }

        /// <summary>
        /// Formats the end time
        /// </summary>
        /// <param name="format">Format</param>
        /// <param name="provider">Format provider</param>
        /// <returns>Formatted end time</returns>
        public string ToString(string format, IFormatProvider provider) =>
            Value.ToString(format, provider);
    }
}
