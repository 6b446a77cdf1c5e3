/*
 * Builds a themed start screen for a task pane: a large button that either starts a run or asks
 * for activation, branding images, a style dropdown and two link labels. The host passes in two
 * callbacks. RefreshStartScreenImages lets LicenseDataHelpers.StyleLockedGuard choose the locked
 * or unlocked layout, then picks custom or default branding. The isLocked flag set by that layout
 * decides which callback the big button runs. A Paint handler draws a soft drop shadow around each
 * visible control in shadowControls onto a cached bitmap, and the child controls are painted over
 * it.
 */
using AddinExpress.WD.UI;
using static TorvoTor.Controls.DpiCursors;
using TorvoTor.Controls;
using TorvoTor.Controls.Helpers;
using TorvoTor.Controls.Utilities;
using TorvoTor.Logging;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Interop.Word;
using TorvoTor.PerfectIt.Styles.Helpers.Branding;
using TorvoTor.PerfectIt.UI.Winforms.Components;
using LanguageExt.UnsafeValueAccess;
using PerfectIt.Shared;
using PerfectIt.Shared.Extensions;
using PerfectIt.Shared.Helpers.Licensing;
using PerfectIt.Shared.Licensing;
using PerfectIt.Shared.Services;
using PerfectIt.Shared.Services.Licensing;
using PerfectIt.Shared.Theme;
using PerfectIt.Word.TaskPaneUI.Components;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Threading.Tasks;
using System.Windows.Forms;
using PerfectIt.Word.Addin.Fod;
using Task = System.Threading.Tasks.Task;
using Label = System.Windows.Forms.Label;
using Point = System.Drawing.Point;
using Font = System.Drawing.Font;
using Rectangle = System.Drawing.Rectangle;
using Control = System.Windows.Forms.Control;

namespace PerfectIt.Word.TaskPaneUI.Pages
{
    public partial class StartPage : UserControl
    {
        private readonly ILoggerService logger;
        /// <summary>
        /// A single static tracer is shared by every instance, and each traced method opens a
        /// disposable scope from it with using var.
        /// </summary>
        private static readonly TorvoTor.Logging.NLog.Tracer.Adapters.LoggerAdapter
            _trace = TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter.GetLogger(typeof(StartPage));
        /// <summary>
        /// startClick is awaited when the screen is unlocked, and activateClick is invoked when it
        /// is locked.
        /// </summary>
        private readonly Func<Task> startClick;
        private readonly Action activateClick;
        /// <summary>
        /// Holds the controls that get a painted shadow. The constructor adds only
        /// pictureCustomBranding.
        /// </summary>
        private readonly List<Control> shadowControls = new List<Control>();
        /// <summary>
        /// Kept between paints and rebuilt only when the control's size changes.
        /// </summary>
        private Bitmap? shadowBmp = null;
        /// <summary>
        /// Starts false, so the big button runs startClick until a refresh locks the screen.
        /// </summary>
        private bool isLocked = false;
        // Written new: the pane sets it while it shuts down or resets; the first commit does not declare it.
        internal bool ShuttingDown { get; set; }
        private IContainer? components = null;
        internal RoundedButton BigStartButton;
        internal DropDownList dropdownSelectStyle;
        internal SimpleButton buttonChooseChecks;
        private PictureBox picturePerfectIt;
        private Label labelEdition;
        private PictureBox picturePerfectItText;
        internal SimpleButton buttonBuyNow;
        private PictureBox pictureCustomBranding;
        private TorvoTor.Controls.LinkLabel learnMoreLinkLabel;
        private TorvoTor.Controls.LinkLabel generateLinkedLicenseLink;
        private PoweredByPane poweredByPane;

        public StartPage(ILoggerService logger, Func<Task> startClick, Action activateClick)
        {
            using var _ = _trace.TraceMethod(new
                {
                    logger,
                    startClick,
                    activateClick
                }
            );

            // The arguments are checked before InitializeComponent, so a null argument throws
            // before any child control is created.
            this.logger = logger ?? throw new ArgumentNullException(nameof(logger));
            this.startClick = startClick ?? throw new ArgumentNullException(nameof(startClick));
            this.activateClick = activateClick ?? throw new ArgumentNullException(nameof(activateClick));
            this.InitializeComponent();
            InitializeMissingComponent();


            // These theme colours are assigned after InitializeComponent, so they override the
            // fixed colours set in the designer code.
            BackColor = ThemeManager.CurrentTheme.Secondary.ToColor();
            ForeColor = ThemeManager.CurrentTheme.SecondaryContrastText.ToColor();

            labelEdition.ForeColor = ThemeManager.CurrentTheme.SecondaryContrastText.ToColor();
            generateLinkedLicenseLink.ForeColor = ThemeManager.CurrentTheme.SecondaryContrastText.ToColor();
            learnMoreLinkLabel.ForeColor = ThemeManager.CurrentTheme.SecondaryContrastText.ToColor();


            BigStartButton.ForeColor = ThemeManager.CurrentTheme.SecondaryContrastText.ToColor();
            BigStartButton.BorderColor = ThemeManager.CurrentTheme.SecondaryContrastText.ToColor();
            BigStartButton.SurfaceColor = ThemeManager.CurrentTheme.Secondary.ToColor();

            buttonChooseChecks.Cursor = DpiCursors.Hand.GetCursor(Utils.DPI);

            // Replaces the designer's unscaled 240 by 500 scroll minimum with sizes scaled by
            // Utils.GetDPISize.
            AutoScrollMinSize = new System.Drawing.Size(Utils.GetDPISize(240), Utils.GetDPISize(500));

            shadowControls.Add(pictureCustomBranding);

            // The default logo stays on screen until RefreshStartScreenImages runs.
            SetupDefaultStartScreenBrandingLogo();
        }

        public PoweredByPane PoweredByPane => poweredByPane;

        public void RefreshStartScreenImages(LicenseDataModel license, StyleDefinition currentStyle)
        {
            using var _ = _trace.TraceMethod(new
                {
                    license,
                    currentStyle
                }
            );

            try
            {
                // StyleLockedGuard receives an unlock callback and a lock callback, so exactly one
                // layout is applied from the license and style.
                LicenseDataHelpers.StyleLockedGuard(license, currentStyle,
                    UnlockStartScreen,
                    () => LockStartScreen(currentStyle));


                // This runs after the layout step because the custom image is resized to the
                // branding box size that step just set.
                SetupStartScreenImages(currentStyle);
            }
            catch (Exception)
            {
                // Any exception from the guard or from the branding lookup falls back to the
                // default logo. The exception is not logged or rethrown.
                SetupDefaultStartScreenBrandingLogo();
            }
        }

        private void SetupStartScreenImages(StyleDefinition currentStyle)
        {
            // When the style has a branding image, the custom logo is shown; otherwise the default
            // images are shown.
            StyleBrandingHelper.GetBrandingImage(currentStyle).Match(
                SetupCustomStartScreenBrandingLogo,
                SetupDefaultStartScreenBrandingLogo);
        }

        private void UnlockStartScreen()
        {
            isLocked = false;
            var w = Utils.GetDPISize(175);
            pictureCustomBranding.Size = new System.Drawing.Size(w, w);
            // The box is centred horizontally at the top edge of the default icon. At width 240
            // with a 175 box, the left edge is 120 - 87 = 33.
            pictureCustomBranding.Location =
                new Point(Width / 2 - pictureCustomBranding.Width / 2, picturePerfectIt.Location.Y);
            generateLinkedLicenseLink.Visible = false;
            learnMoreLinkLabel.Visible = false;
            BigStartButton.Text = "Start";
            // Invalidate makes the RoundedButton repaint with its new caption.
            BigStartButton.Invalidate();
            buttonChooseChecks.Enabled = true;
        }

        private void LockStartScreen(StyleDefinition currentStyle)
        {
            isLocked = true;
            // The smaller 125 box leaves room for the link label that becomes visible below it.
            var w = Utils.GetDPISize(125);
            pictureCustomBranding.Size = new System.Drawing.Size(w, w);
            pictureCustomBranding.Location =
                new Point(Width / 2 - pictureCustomBranding.Width / 2, picturePerfectIt.Location.Y);
            generateLinkedLicenseLink.Visible = true;
            generateLinkedLicenseLink.Text =
                $"Link your PerfectIt and CMOS Online subscriptions to {Environment.NewLine}get your linked license key";
            // The link covers only the last 27 characters, which are exactly "get your linked
            // license key". This replaces the designer's LinkArea(79, 23).
            generateLinkedLicenseLink.LinkArea = new LinkArea(generateLinkedLicenseLink.Text.Length - 27, 27);
            learnMoreLinkLabel.Visible = true;
            BigStartButton.Text = "Activate";
            BigStartButton.Invalidate();
            buttonChooseChecks.Enabled = false;
        }

        private void SetupCustomStartScreenBrandingLogo(BrandingImage s)
        {
            // resize to fit (otherwise it may be clipped.)
            var bmp = GraphicHelpers.ToBitmap(s.Value);
            // The target size is whatever the most recent Lock or Unlock call set, 175 or 125
            // after DPI scaling.
            pictureCustomBranding.Image = GraphicHelpers.Resize(bmp, pictureCustomBranding.Size);
             SetBrandingVisibility(true);
        }

        private void SetupDefaultStartScreenBrandingLogo()
        {
            picturePerfectIt.Image = AddinDPIImages.PerfectItBig.GetImage(Utils.DPI);
            picturePerfectItText.Image = AddinDPIImages.PerfectItWhiteText.GetImage(Utils.DPI);

            SetBrandingVisibility(false);
        }

        /// <summary>
        /// The custom logo and the three default items are never visible together. Invalidate
        /// repaints the control, so the shadow follows pictureCustomBranding's new visibility.
        /// </summary>
        private void SetBrandingVisibility(bool isCustomBranding)
        {
            pictureCustomBranding.Visible = isCustomBranding;
            picturePerfectIt.Visible = !isCustomBranding;
            picturePerfectItText.Visible = !isCustomBranding;
            labelEdition.Visible = !isCustomBranding;
            Invalidate();
        }

        private void generateLinkedLicenseLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var url = "https://members.vendor.example?utm_source=Add-In&utm_medium=windows&utm_campaign=appstartpage";
            var msg = "PerfectIt could not open the browser. To link with external providers, please email sales@vendor.example with your license key details and we will send instructions on how to link your accounts.";
            // Browse returns a result with an error side. Only that Left branch is handled here:
            // it logs the error and shows its message in a dialog.
            InternetBrowserService.Browse(this, url, msg).IfLeft(err =>
            {
                logger.LogDebug(err);
                DialogHelper.ShowBox(this, err.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            });
        }

        private void learnMoreLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var url = "https://vendor.example/chicagostyle?utm_source=Add-In&utm_medium=windows&utm_campaign=appstartpage";
            var msg = "PerfectIt could not open the browser.";
            InternetBrowserService.Browse(this, url, msg).IfLeft(err =>
            {
                logger.LogDebug(err);
                DialogHelper.ShowBox(this, err.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            });
        }

        /// <summary>
        /// This is async void because it is an event handler. The await hands the UI thread back
        /// while the task from startClick runs.
        /// </summary>
        private async void BigStartButton_Click(object sender, EventArgs e)
        {
      
            if (isLocked)
            {
                activateClick();
            } else 
                await startClick();
        }

        private void StartPage_Paint(object sender, PaintEventArgs e)
        {
            // The bitmap is rebuilt when it is absent or the wrong size. A zero width or height
            // skips the rebuild, because a Bitmap cannot have zero dimensions.
            if ((shadowBmp == null || shadowBmp.Size != Size) && Width > 0 && Height > 0)
            {
                shadowBmp?.Dispose();
                shadowBmp = new Bitmap(Width, Height, PixelFormat.Format32bppArgb);
            }

            using (var graph = Graphics.FromImage(shadowBmp))
            {
                // Clearing on every paint stops old shadows from piling up. SourceCopy makes each
                // stroke replace pixels instead of blending, so every narrower ring overwrites the
                // middle of the wider ring under it.
                graph.Clear(Color.Transparent);
                graph.CompositingMode = CompositingMode.SourceCopy;

                foreach (var ctl in shadowControls)
                {
                    if (!ctl.Visible)
                        continue;

                    using var path = new GraphicsPath();
                    path.AddRectangle(new Rectangle(ctl.Location.X, ctl.Location.Y, ctl.Size.Width, ctl.Size.Height));

                    // Each shadow uses intensity 80 and radius 30, and DrawShadowSmooth turns
                    // these into an alpha ramp.
                    DrawShadowSmooth(graph, path, 80, 30);
                }

                // The shadow layer is drawn onto the control surface, and child controls are
                // painted on top of it, so only the halo around them shows.
                e.Graphics.DrawImage(shadowBmp, new Point(0, 0));
            }
        }

        /// <summary>
        /// Strokes the path with pens that narrow from radius down to 1, and alpha grows
        /// quadratically as the pens narrow. After k steps the alpha is alphaMax*k(k-1)/2,
        /// truncated to an int. With 80 and 30, alphaMax is 80/450 ≈ 0.178, the first strokes stay
        /// at 0, and the final 1-pixel stroke reaches about 72. The wide faint strokes survive only
        /// at the outer edge, so the shadow fades outward.
        /// </summary>
        private static void DrawShadowSmooth(Graphics graphics, GraphicsPath path, int intensity, int radius)
        {
            var initialAlpha = 0.0;
            var alphaStep = 0.0;

            // This is the constant second difference of the alpha sequence; alphaStep adds it on
            // every loop.
            var alphaMax = (double) intensity / radius / (radius / 2.0);

            for (var size = radius; size > 0; size--)
            {
                using var pen = new Pen(Color.FromArgb((int) initialAlpha, 0, 0, 0), size);
                pen.LineJoin = LineJoin.Round;
                graphics.DrawPath(pen, path);
                initialAlpha += alphaStep;
                alphaStep += alphaMax;
            }
        }

        private void StartPage_Resize(object sender, EventArgs e)
        {
            // The same centring as Lock and Unlock keeps the logos horizontally centred as the
            // pane width changes.
            pictureCustomBranding.Location = new Point((Width - pictureCustomBranding.Width) / 2,
                picturePerfectIt.Location.Y);
            picturePerfectIt.Left = (Width - picturePerfectIt.Width) / 2;
            picturePerfectItText.Left = (Width - picturePerfectItText.Width) / 2;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // Only the components container is disposed here.
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Positions and sizes are in 96-DPI units, and AutoScaleMode.Dpi rescales them. This code
        /// also wires the Click, LinkClicked, Paint and Resize handlers that drive the rest of the
        /// class.
        /// </summary>
        private void InitializeComponent()
        {
            buttonBuyNow = new SimpleButton();
            labelEdition = new Label();
            buttonChooseChecks = new SimpleButton();
            dropdownSelectStyle = new DropDownList();
            BigStartButton = new RoundedButton();
            pictureCustomBranding = new PictureBox();
            picturePerfectItText = new PictureBox();
            picturePerfectIt = new PictureBox();
            learnMoreLinkLabel = new TorvoTor.Controls.LinkLabel();
            generateLinkedLicenseLink = new TorvoTor.Controls.LinkLabel();
            poweredByPane = new PoweredByPane();
            ((ISupportInitialize) pictureCustomBranding).BeginInit();
            ((ISupportInitialize) picturePerfectItText).BeginInit();
            ((ISupportInitialize) picturePerfectIt).BeginInit();
            SuspendLayout();
            // 
            // buttonBuyNow
            // 
            buttonBuyNow.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            buttonBuyNow.Font = new Font("Segoe UI", 10.2f, FontStyle.Regular, GraphicsUnit.Point, 204);
            buttonBuyNow.ForeColor = Color.FromArgb(50, 50, 50);
            buttonBuyNow.Location = new Point(45, 457);
            buttonBuyNow.Margin = new Padding(2);
            buttonBuyNow.Name = "buttonBuyNow";
            buttonBuyNow.Size = new Size(156, 31);
            buttonBuyNow.State = 0;
            buttonBuyNow.TabIndex = 14;
            buttonBuyNow.Text = "Buy Now";
            buttonBuyNow.UseVisualStyleBackColor = true;
            // 
            // labelEdition
            // 
            labelEdition.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            labelEdition.Font = new Font("Segoe UI", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 204);
            labelEdition.ForeColor = Color.White;
            labelEdition.Location = new Point(13, 150);
            labelEdition.Name = "labelEdition";
            labelEdition.Size = new Size(216, 19);
            labelEdition.TabIndex = 12;
            labelEdition.Text = "Windows Edition";
            labelEdition.TextAlign = ContentAlignment.TopCenter;
            // 
            // buttonChooseChecks
            // 
            buttonChooseChecks.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            buttonChooseChecks.Font = new Font("Segoe UI", 10.2f, FontStyle.Regular, GraphicsUnit.Point, 204);
            buttonChooseChecks.ForeColor = Color.FromArgb(50, 50, 50);
            buttonChooseChecks.Location = new Point(45, 412);
            buttonChooseChecks.Margin = new Padding(2);
            buttonChooseChecks.Name = "buttonChooseChecks";
            buttonChooseChecks.Size = new Size(156, 31);
            buttonChooseChecks.State = 0;
            buttonChooseChecks.TabIndex = 9;
            buttonChooseChecks.Text = "Choose Checks";
            buttonChooseChecks.UseVisualStyleBackColor = true;
            // 
            // dropdownSelectStyle
            // 
            dropdownSelectStyle.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            dropdownSelectStyle.BackColor = SystemColors.Window;
            dropdownSelectStyle.Font = new Font("Segoe UI", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 204);
            dropdownSelectStyle.ForeColor = Color.FromArgb(50, 50, 50);
            dropdownSelectStyle.Location = new Point(45, 365);
            dropdownSelectStyle.Name = "dropdownSelectStyle";
            dropdownSelectStyle.Size = new Size(156, 31);
            dropdownSelectStyle.State = 0;
            dropdownSelectStyle.TabIndex = 5;
            dropdownSelectStyle.UseVisualStyleBackColor = false;
            // 
            // BigStartButton
            // 
            BigStartButton.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            BigStartButton.BackColor = Color.FromArgb(36, 54, 123);
            BigStartButton.BorderColor = Color.White;
            BigStartButton.BorderWidth = 2F;
            BigStartButton.Cursor = Cursors.Hand;
            BigStartButton.Font = new Font("Segoe UI", 24F, FontStyle.Regular, GraphicsUnit.Point, 204);
            BigStartButton.ForeColor = Color.White;
            BigStartButton.Location = new Point(45, 245);
            BigStartButton.Name = "BigStartButton";
            BigStartButton.Radius = 15;
            BigStartButton.Size = new Size(156, 71);
            BigStartButton.SurfaceColor = Color.FromArgb(36, 54, 123);
            BigStartButton.TabIndex = 0;
            BigStartButton.Click += this.BigStartButton_Click;
            // 
            // pictureCustomBranding
            // 
            pictureCustomBranding.Anchor = AnchorStyles.None;
            pictureCustomBranding.Location = new Point(35, 16);
            pictureCustomBranding.Name = "pictureCustomBranding";
            pictureCustomBranding.Size = new Size(175, 175);
            pictureCustomBranding.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureCustomBranding.TabIndex = 15;
            pictureCustomBranding.TabStop = false;
            // 
            // picturePerfectItText
            // 
            picturePerfectItText.Anchor = AnchorStyles.None;
            picturePerfectItText.Image = PerfectIt.Shared.AddinImages.PerfectItDarkText_150;
            picturePerfectItText.Location = new Point(13, 94);
            picturePerfectItText.Name = "picturePerfectItText";
            picturePerfectItText.Size = new Size(216, 45);
            picturePerfectItText.SizeMode = PictureBoxSizeMode.CenterImage;
            picturePerfectItText.TabIndex = 13;
            picturePerfectItText.TabStop = false;
            // 
            // picturePerfectIt
            // 
            picturePerfectIt.Anchor = AnchorStyles.None;
            picturePerfectIt.Image = PerfectIt.Shared.AddinImages.Icon_64;
            picturePerfectIt.Location = new Point(13, 17);
            picturePerfectIt.Name = "picturePerfectIt";
            picturePerfectIt.Size = new Size(216, 64);
            picturePerfectIt.SizeMode = PictureBoxSizeMode.CenterImage;
            picturePerfectIt.TabIndex = 10;
            picturePerfectIt.TabStop = false;
            // 
            // learnMoreLinkLabel
            // 
            learnMoreLinkLabel.ActiveLinkColor = Color.FromArgb(218, 218, 218);
            learnMoreLinkLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            learnMoreLinkLabel.Cursor = Cursors.Hand;
            learnMoreLinkLabel.DisabledLinkColor = Color.FromArgb(218, 218, 218);
            learnMoreLinkLabel.ForeColor = Color.White;
            learnMoreLinkLabel.LinkArea = new LinkArea(3, 10);
            learnMoreLinkLabel.LinkBehavior = LinkBehavior.NeverUnderline;
            learnMoreLinkLabel.LinkColor = Color.Silver;
            learnMoreLinkLabel.Location = new Point(39, 321);
            learnMoreLinkLabel.Name = "learnMoreLinkLabel";
            learnMoreLinkLabel.Size = new Size(171, 18);
            learnMoreLinkLabel.TabIndex = 16;
            learnMoreLinkLabel.TabStop = true;
            learnMoreLinkLabel.Text = "or learn more";
            learnMoreLinkLabel.TextAlign = ContentAlignment.TopCenter;
            learnMoreLinkLabel.UseCompatibleTextRendering = true;
            learnMoreLinkLabel.Visible = false;
            learnMoreLinkLabel.VisitedLinkColor = Color.FromArgb(218, 218, 218);
            learnMoreLinkLabel.LinkClicked += learnMoreLinkLabel_LinkClicked;
            // 
            // generateLinkedLicenseLink
            // 
            generateLinkedLicenseLink.ActiveLinkColor = Color.FromArgb(218, 218, 218);
            generateLinkedLicenseLink.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            generateLinkedLicenseLink.Cursor = Cursors.Hand;
            generateLinkedLicenseLink.ForeColor = Color.White;
            generateLinkedLicenseLink.LinkArea = new LinkArea(79, 23);
            generateLinkedLicenseLink.LinkBehavior = LinkBehavior.NeverUnderline;
            generateLinkedLicenseLink.LinkColor = Color.FromArgb(218, 218, 218);
            generateLinkedLicenseLink.Location = new Point(7, 145);
            generateLinkedLicenseLink.Name = "generateLinkedLicenseLink";
            generateLinkedLicenseLink.Size = new Size(231, 49);
            generateLinkedLicenseLink.TabIndex = 17;
            generateLinkedLicenseLink.Text = "Link your PerfectIt and CMOS Online subscriptions to get your partner key";
            generateLinkedLicenseLink.TextAlign = ContentAlignment.TopCenter;
            generateLinkedLicenseLink.UseCompatibleTextRendering = true;
            generateLinkedLicenseLink.Visible = false;
            generateLinkedLicenseLink.VisitedLinkColor = Color.FromArgb(218, 218, 218);
            generateLinkedLicenseLink.LinkClicked += generateLinkedLicenseLink_LinkClicked;
            // 
            // poweredByPane
            // 
            poweredByPane.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            poweredByPane.BackColor = Color.FromArgb(36, 54, 123);
            poweredByPane.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            poweredByPane.ForeColor = Color.White;
            poweredByPane.Location = new Point(-2, 412);
            poweredByPane.Margin = new Padding(2);
            poweredByPane.Name = "poweredByPane";
            poweredByPane.Size = new Size(240, 90);
            poweredByPane.TabIndex = 18;
            poweredByPane.Visible = false;
            // 
            // StartPage
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScroll = true;
            AutoScrollMinSize = new Size(240, 500);
            BackColor = Color.FromArgb(36, 54, 123);
            Controls.Add(BigStartButton);
            Controls.Add(learnMoreLinkLabel);
            Controls.Add(buttonBuyNow);
            Controls.Add(buttonChooseChecks);
            Controls.Add(dropdownSelectStyle);
            Controls.Add(pictureCustomBranding);
            Controls.Add(picturePerfectIt);
            Controls.Add(picturePerfectItText);
            Controls.Add(generateLinkedLicenseLink);
            Controls.Add(labelEdition);
            Controls.Add(poweredByPane);
            Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            Margin = new Padding(2);
            Name = "StartPage";
            Size = new Size(240, 500);
            Paint += StartPage_Paint;
            Resize += StartPage_Resize;
            ((ISupportInitialize) pictureCustomBranding).EndInit();
            ((ISupportInitialize) picturePerfectItText).EndInit();
            ((ISupportInitialize) picturePerfectIt).EndInit();
            ResumeLayout(false);
        }
    }
}
