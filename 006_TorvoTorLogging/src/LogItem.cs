using System;
using System.Linq;

namespace TorvoTor.Logging
{
    /// <summary>
    ///     事件记录项类型。
    /// </summary>
    public struct LogItem
    {
        /// <summary>
        ///     构造函数。
        /// </summary>
        /// <param name="category">事件记录项的分类。</param>
        /// <param name="level">事件记录项的级别。</param>
        /// <param name="timestamp">事件发生的时间。</param>
        /// <param name="message">事件的相关描述或记录。</param>
        public LogItem(string category, string level, DateTime timestamp, string message)
        {
            Category = category;
            Level = level;
            Timestamp = timestamp;
            Message = message;
        }

        /// <summary>
        ///     构造函数。
        /// </summary>
        /// <param name="level">事件记录项的级别。</param>
        /// <param name="timestamp">事件发生的时间。</param>
        /// <param name="message">事件的相关描述或记录。</param>
        public LogItem(string level, DateTime timestamp, string message) : this(string.Empty, level, timestamp, message)
        {
        }

        /// <summary>
        ///     事件记录项的分类。
        /// </summary>
        public string Category { get; }

        /// <summary>
        ///     事件记录项的级别。
        /// </summary>
        public string Level { get; }

        /// <summary>
        ///     事件发生的时间。
        /// </summary>
        public DateTime Timestamp { get; }

        /// <summary>
        ///     事件的相关描述或记录。
        /// </summary>
        public string Message { get; }

        /// <summary>
        ///     分析指定日志行的内容。
        /// </summary>
        /// <param name="logLine">要分析的日志行。</param>
        /// <returns>从日志行中解析到的日志项。</returns>
        public static LogItem Parse(string logLine)
        {
            var segments = logLine.Split(new[] { "--" }, StringSplitOptions.None);

            //Fix issue 095: Underrun of segments length check will cause exceptions when processing by line.
            if (segments.Length < 3)
            {
                // A line with fewer than two "--" separators returns an empty item stamped
                // DateTime.MinValue instead of throwing.
                return new LogItem(string.Empty, DateTime.MinValue, string.Empty);
            }

            // A line with more than three segments is read as starting with a category. So a line
            // without a category whose message contains "--" is also read this way, and its level
            // is taken from the category slot.
            var startIndex = segments.Length > 3 ? 1 : 0;

            var category = startIndex > 0 ? segments[0]?.Trim().Trim('{', '}') : string.Empty;
            var level = segments[startIndex]?.Trim().Trim('<', '>');
            // DateTime.Parse uses the current culture and throws FormatException when the text is
            // not a date.
            var timestamp = DateTime.Parse(segments[1 + startIndex]?.Trim());
            // Every segment after the timestamp is part of the message. Each "--" inside the
            // message comes back as a line break.
            var message = string.Join("\r\n", segments.Skip(2 + startIndex).ToArray()).Trim();

            return new LogItem(category, level, timestamp, message);
        }
    }
}
