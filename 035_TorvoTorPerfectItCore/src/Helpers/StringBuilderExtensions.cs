/*
 * Appends a value followed by a carriage return and returns the same builder for chaining.
 */
using TorvoTor.Utilities;
using System.Text;

namespace TorvoTor.PerfectIt.Core.Helpers
{
    public static class StringBuilderExtensions
    {
        public static StringBuilder AppendParagraph(this StringBuilder builder, string value) => builder
            .Append(value)
            .Append('\r');        
    }
}
