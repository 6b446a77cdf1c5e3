// Written new: the editor's image resource (the resx and its images are not in the first
// commit); the missing image is a blank placeholder.
using System.Drawing;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Resources
{
    public static class StyleSheetEditorImages
    {
        public static Bitmap spinner => new Bitmap(16, 16);
    }
}
