/*
 * Holds one immutable log entry and rebuilds entries from text. Parse splits a line on a separator
 * string from StringTable, then checks whether the first or the second piece is wrapped in
 * StringTable marker strings to decide whether the line starts with a level or with a category.
 * The private helpers strip wrapper characters, rejoin the message pieces and parse the timestamp.
 * Unreadable input falls back to DateTime.MinValue, or to the raw line as the message.
 */
using System;
using System.Linq;

namespace TorvoTor.Logging {
  public struct LogItem {
    private readonly string _category;
    private readonly string _level;
    private readonly DateTime _timestamp;
    private readonly string _message;

    public LogItem(string category, string level, DateTime timestamp, string message) {
      _category = category;
      _level = level;
      _timestamp = timestamp;
      _message = message;
    }

    /// <summary>
    /// Entries built this way carry an empty category.
    /// </summary>
    public LogItem(string level, DateTime timestamp, string message) : this(
      string.Empty, level, timestamp, message) {
    }

    public string Category { get { return _category; } }
    public string Level { get { return _level; } }
    public DateTime Timestamp { get { return _timestamp; } }
    public string Message { get { return _message; } }

    public static LogItem Parse(string logLine) {
      if (string.IsNullOrWhiteSpace(logLine)) return new LogItem(string.Empty, DateTime.MinValue, string.Empty);
      var parts = logLine.Split(new string[] { StringTable.y(264885834) }, StringSplitOptions.None);
      // A line with fewer than three pieces cannot hold a level, a timestamp and a message, so the
      // whole line becomes the message.
      if (parts.Length < 3) return new LogItem(string.Empty, DateTime.MinValue, logLine);
      try {
        var firstPart = (parts.ElementAtOrDefault(0)?.Trim() ?? string.Empty);
        var secondPart = (parts.ElementAtOrDefault(1)?.Trim() ?? string.Empty);
        var restPart = (parts.ElementAtOrDefault(2)?.Trim() ?? string.Empty);
        var category = string.Empty;
        var level = string.Empty;
        var timestamp = DateTime.MinValue;
        string message;
        // Level-first layout: level, then timestamp, then message. Pieces from index 2 are
        // rejoined with the separator, so a separator inside the message survives.
        if (firstPart.StartsWith(StringTable.y(264885811)) && firstPart.EndsWith(StringTable.y(264885819))) {
          level = Clean(firstPart);
          timestamp = ParseTimestamp(secondPart);
          message = CleanText(parts.Skip(2));
        } else if (secondPart.StartsWith(StringTable.y(264885811)) && secondPart.EndsWith(StringTable.y(264885819))) {
          // Category-first layout: with four pieces, these are category, level, timestamp and
          // message. With exactly three pieces the message ends up empty.
          category = CleanText(firstPart);
          level = Clean(secondPart);
          timestamp = ParseTimestamp(restPart);
          message = CleanText(parts.Skip(3));
        } else {
          message = logLine;
        }
        return new LogItem(category, level, timestamp, message);
      } catch {
        return new LogItem(string.Empty, DateTime.MinValue, logLine);
      }
    }

    private static string CleanText(System.Collections.Generic.IEnumerable<string> parts) {
      return string.Join(StringTable.y(264885834), parts.ToArray()).Trim();
    }

    private static string CleanText(string category) {
      return category.Trim(new char[] { '{', '}' });
    }

    private static string Clean(string category) {
      return category.Trim(new char[] { '<', '>' });
    }

    private static DateTime ParseTimestamp(string text) {
      DateTime parsed;
      // An unparseable timestamp becomes DateTime.MinValue.
      if (!DateTime.TryParse(text, out parsed)) parsed = DateTime.MinValue;
      return parsed;
    }
  }
}
