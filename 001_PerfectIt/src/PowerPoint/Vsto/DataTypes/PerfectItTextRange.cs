/*
 * Wraps a PowerPoint TextRange with a hyperlink flag behind the IRange interface. Instances come
 * from the New overloads. Text reads and writes the underlying range, so setting it changes the
 * presentation text.
 */
using System.ComponentModel;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Interop.PowerPoint;
using LanguageExt;
using static PerfectId.Logging.Attributes;

namespace PerfectIt.PowerPoint.Vsto.DataTypes
{
    [ImmutableObject(true)]
    public partial class PerfectItTextRange : IRange
    {
        public bool IsHyperlink { get; private set; }	

        public TextRange Range { get; private set; }

        public string Text
        {
            get { return Range.Text; }
            set { Range.Text = value; }
        }

        private PerfectItTextRange(TextRange range, bool isHyperlink)
        {
            Range = range;
            IsHyperlink = isHyperlink;
        }

        [AutoTrace(LogOperatorResults.Always)]
        public static PerfectItTextRange New(TextRange range) =>
            new(range, false);

        [AutoTrace(LogOperatorResults.Always)]
        public static PerfectItTextRange New(TextRange range, bool isHyperlink) =>
            new(range, isHyperlink);
    }
}
