/*
 * Declares contracts that pair a Word document name with its task pane, and that expose ribbon
 * state: the style-loading task, the trace-logging flag and the host application.
 */
using Microsoft.Office.Interop.Word;
using System.Windows;
using Word = Microsoft.Office.Interop.Word;

namespace PerfectIt
{
    internal interface IDocNamedTaskPane
    {
        string DocName();

        AddinExpress.WD.ADXWordTaskPane TaskPane();
    }

    public interface IPerfectItRibbon
    {
        System.Threading.Tasks.Task LoadingStyles { get; }

        bool AdvancedTraceLogging { get; }

        Shared.Hosts.HostApp HostApp { get; }
    }
}
