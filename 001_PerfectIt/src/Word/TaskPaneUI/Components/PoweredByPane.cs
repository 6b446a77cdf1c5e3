/*
 * Shows or hides a "powered by" label and logo for the current style, in theme colours. The
 * constructor starts with both hidden. RefreshStartScreenImages loads the style with its locks and
 * parent, asks StyleBrandingHelper for a logo (passing the PerfectIt image as an argument), then
 * shows both controls or hides them. If the style lookup itself fails, the lookup turns into None,
 * the branding step never runs, and the controls keep whatever visibility they already had. The
 * resize handler keeps both controls centred horizontally.
 */
using System;
using System.Windows.Forms;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.Logging;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.PerfectIt.Styles.Helpers.Branding;
using LanguageExt;
using PerfectIt.Shared.Extensions;
using PerfectIt.Shared.Helpers;
using PerfectIt.Word.Configuration;
using static TorvoTor.PerfectIt.Core.Helpers.GraphicHelpers;
using static LanguageExt.Prelude;

namespace PerfectIt.Word.TaskPaneUI.Components
{
    public partial class PoweredByPane : UserControl
    {
        IStyleReaderService styleService;
        /// <summary>
        /// Fetched from SingletonServices on first access and cached in the field after that.
        /// </summary>
        public IStyleReaderService StyleService => styleService ??= SingletonServices.StyleService;

        /// <summary>
        /// Builds a new PoweredByImage from the add-in resource on every access.
        /// </summary>
        public static PoweredByImage PerfectItPoweredByImage => PoweredByImage.New(PerfectIt.Shared.AddinImages.PoweredByPerfectItWhiteText_150.ToSeq());

        public PoweredByPane()
        {
            InitializeComponent();

            this.BackColor = PerfectIt.Shared.Theme.ThemeManager.CurrentTheme.Secondary.ToColor();
            this.labelPoweredBy.ForeColor = PerfectIt.Shared.Theme.ThemeManager.CurrentTheme.SecondaryContrastText.ToColor();

            SetupDefaultStartScreenImages();
        }

        private void SetupDefaultStartScreenImages()
        {
            this.labelPoweredBy.Visible = false;
            this.picturePoweredBy.Visible = false;
        }

        public Option<PoweredByImage> RefreshStartScreenImages(StyleDefinition currentStyle)
        {
            // Gets the style, its locks and its optional parent as one tuple, which is then passed
            // to GetPoweredByImageAndText.
            var result = StyleService.GetChildAndParentStylesAndLock(currentStyle.Id)
                 .ToOption()
                 .Bind(GetPoweredByImageAndText);

            return result;
        }

        private Option<PoweredByImage> GetPoweredByImageAndText((StyleDefinition style, StyleLocks locks, Option<StyleDefinition> parent) tuple)
        {
            // A logo result shows the text and image and is returned. No logo hides both controls
            // and returns None.
            return GetPoweredByImage(tuple)
                .Match(
                x => (Option<PoweredByImage>)ShowBrandingImageAndText(tuple, x),
                HideBrandingImageAndText
                )
            ;
        }

        private PoweredByImage ShowBrandingImageAndText((StyleDefinition style, StyleLocks locks, Option<StyleDefinition> parent) tuple, PoweredByImage image)
        {
            this.labelPoweredBy.Text = BrandingHelper.GetPoweredByText(tuple.locks);
            this.labelPoweredBy.Visible = true;

            // The bitmap is scaled to the picture box's current size, 150×40 as laid out in the
            // designer.
            this.picturePoweredBy.Image = (System.Drawing.Image)image.Value.ToBitmap().Resize(this.picturePoweredBy.Size);
            this.picturePoweredBy.Visible = true;

            return image;
        }

        private Option<PoweredByImage> HideBrandingImageAndText()
        {
            this.labelPoweredBy.Visible = false;
            this.picturePoweredBy.Visible = false;
            return None;
        }

        private Option<PoweredByImage> GetPoweredByImage((StyleDefinition style, StyleLocks locks, Option<StyleDefinition> parent) value) =>
                StyleBrandingHelper.GetPoweredByLogo(value.style, value.locks, value.parent, PerfectItPoweredByImage);

        private void PoweredByPane_Resize(object sender, EventArgs e)
        {
            // Centring example: a pane 300 wide and a control 150 wide give Left = (300 − 150) / 2
            // = 75.
            this.labelPoweredBy.Left = (this.Width - this.labelPoweredBy.Width) / 2;
            this.picturePoweredBy.Left = (this.Width - this.picturePoweredBy.Width) / 2;
        }
    }
}
