/*
 * Pairs a PowerPoint presentation name with its Add-in Express task pane.
 */
using AddinExpress.PP;

namespace PerfectIt
{
    internal interface IPresentationNamedTaskPane
    {
        string PresentationName();

        ADXPowerPointTaskPane TaskPane();
    }
}
