/*
 * Writes text plus a newline to a stream as UTF-8 bytes, then flushes so each line is written out
 * at once.
 */
using System.IO;
using System.Text;

namespace PerfectIt.MultiDoc
{
    static class LogExtensions
    {
        public static void WriteLine(this Stream log, string text)
        {
            string newText = text + "\n";
            byte[] bytes = Encoding.UTF8.GetBytes(newText);
            log.Write(bytes, 0, bytes.Length);
            log.Flush();
        }
    }
}
