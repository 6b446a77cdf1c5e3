// Written new: what the Word task pane's start screen shows of the current style's images (PerfectItTaskPane.RibbonAndBalloonTips.cs:
// RefreshStartScreenImages); the first commit does not hold it.
using TorvoTor.PerfectIt.DataTypes.Styles;

namespace PerfectIt
{
    public class StyleImagesViewModel
    {
        public BrandingImage BrandingImage { get; private set; }

        public PoweredByImage PoweredByImage { get; private set; }

        public bool IsProprietaryBranding { get; private set; }

        public void UpdateDetails(StyleDefinition style)
        {
            BrandingImage = style.BrandingImage;
            PoweredByImage = style.PoweredByImage;
            IsProprietaryBranding = style.IsProprietaryBranding;
        }
    }
}
