// Written new: the pane's image resources (images.resx) that LoadingPane reads; the first commit has no such file.
// The pictures are the add-in's own logo images, the text is written from its key.
using System.Drawing;

namespace PerfectIt
{
    internal static class images
    {
        internal static string reading => "Reading";

        internal static Image PerfectIt_logo_header => AddinDPIImages.PerfectItBig.GetImage(96);

        internal static Image PerfectItBrand => AddinDPIImages.PerfectItText.GetImage(96);
    }
}
