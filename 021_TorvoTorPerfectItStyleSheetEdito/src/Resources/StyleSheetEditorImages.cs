// Written new: the editor's image resource (the resx and its images are not in the first
// commit); the missing images are blank placeholders.
using System.Drawing;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Resources
{
    public static class StyleSheetEditorImages
    {
        public static Bitmap spinner => new Bitmap(16, 16);
        public static Bitmap doc_details_about => new Bitmap(16, 16);
    }
}
