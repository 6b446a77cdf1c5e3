/*
 * Start-screen pane with a start button, a style drop-down, two further buttons, a description
 * label and three picture boxes. The company logo box and the pair of affinity and NI boxes take
 * turns: SetBrandingVisibility shows the pair exactly when the company logo is hidden. The
 * constructor chooses the first images from IsSolriza(). RefreshStartScreenImages then either
 * shows the style's branding image or falls back to default branding. It falls back when the style
 * has no branding image or when showing it throws. The buttons and drop-down are internal so other
 * code can wire their events.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using TorvoTor.Controls;
using TorvoTor.Controls.Utilities;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;

namespace PerfectIt.TaskPaneUI
{
    public class StartButtonsPane : UserControl
    {
        #region Constructor

        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof (StartButtonsPane));

        /// <summary>
        /// Chooses the initial logo set from IsSolriza(). In the wide-image case the other logo is
        /// cleared and the company logo is hidden.
        /// </summary>
        public StartButtonsPane(IFeaturesService featuresService)
        {
            Logger.TraceEnter("StartButtonsPane", null, new[] { nameof(featuresService) }, new object[] { featuresService });

            var logSw = Stopwatch.GetTimestamp();
            components = null;

            try
            {
                    InitializeComponent();

                    // The hand cursor is chosen for the current Utils.DPI, after
                    // InitializeComponent has created MiddleButton.
                    MiddleButton.Cursor = DpiCursors.Hand.GetCursor(Utils.DPI);

                    // This branch does not call SetBrandingVisibility, so the affinity and NI
                    // boxes keep their visible-on-creation state. The affinity box shows nothing
                    // because its image is null.
                    if (featuresService.IsSolriza())
                    {
                        _pictureBoxCompanyLogo.Visible = false;
                        _pictureBoxAffinityLogo.Image = null;
                        _pictureBoxNI.Image = DpiImages2.CreateWideImages().GetImage(Utils.DPI);
                    }
                    else
                    {
                        SetDefaultBranding();
                    }

            }
            catch (Exception ex)
            {
                Logger.TraceLeave("StartButtonsPane", null, logSw, Stopwatch.GetTimestamp(), new[] { "Exception" }, new object[] { ex });
                throw;
            }
            Logger.TraceLeave("StartButtonsPane", null, logSw, Stopwatch.GetTimestamp(), null, null);
        }

        #endregion

        public void RefreshStartScreenImages(StyleDefinition currentStyle)
        {
            Logger.TraceEnter("RefreshStartScreenImages", null, new[] { nameof(currentStyle) }, new object[] { currentStyle });

            var logSw = Stopwatch.GetTimestamp();
            try
            {
                // Any exception while applying a style's branding, such as a failed bitmap
                // conversion, is swallowed and replaced by default branding. Only an exception
                // from SetDefaultBranding itself reaches the outer catch and is logged and
                // rethrown.
                try
                {
                    // A style whose BrandingImage equals BrandingImage.Empty gets default branding
                    // instead of an empty company logo.
                    if (currentStyle.BrandingImage == BrandingImage.Empty)
                    {
                        SetDefaultBranding();
                    }
                    else
                    {
                        UpdateBranding(currentStyle);
                    }
                }
                catch (Exception)
                {
                    SetDefaultBranding();
                }
            }
            catch (Exception ex)
            {
                Logger.TraceLeave("RefreshStartScreenImages", null, logSw, Stopwatch.GetTimestamp(), new[] { "Exception" }, new object[] { ex });
                throw;
            }
            Logger.TraceLeave("RefreshStartScreenImages", null, logSw, Stopwatch.GetTimestamp(), null, null);
        }

        /// <summary>
        /// Visible is set before SetBrandingVisibility, because that method reads it to hide the
        /// affinity and NI boxes. If the bitmap step then throws, the caller's fallback restores
        /// the default layout.
        /// </summary>
        private void UpdateBranding(StyleDefinition styleDefinition)
        {
            _pictureBoxCompanyLogo.Visible = true;
            SetBrandingVisibility();
            _pictureBoxCompanyLogo.Image = styleDefinition.BrandingImage.Value.ToBitmap().Resize(_pictureBoxCompanyLogo.Size);
        }

        /// <summary>
        /// Hides the company logo first so SetBrandingVisibility shows the affinity and NI boxes,
        /// then loads the compact and large images for the current DPI. The company logo's old
        /// image is not cleared.
        /// </summary>
        private void SetDefaultBranding()
        {
            _pictureBoxCompanyLogo.Visible = false;
            SetBrandingVisibility();
            _pictureBoxAffinityLogo.Image = DpiImages2.CompactImages.GetImage(Utils.DPI);
            // Overwrites the wide image the constructor may have set in the IsSolriza() case, so
            // a style without branding always shows the large image.
            _pictureBoxNI.Image = DpiImages2.CreateLargeImages().GetImage(Utils.DPI);
        }

        /// <summary>
        /// Keeps one layout invariant: the affinity and NI boxes are visible if and only if the
        /// company logo is not. Callers set the company logo's Visible first.
        /// </summary>
        private void SetBrandingVisibility()
        {
            _pictureBoxAffinityLogo.Visible = !_pictureBoxCompanyLogo.Visible;
            _pictureBoxNI.Visible = !_pictureBoxCompanyLogo.Visible;
        }

        #region dispose

        /// <summary> Clean up any resources being used. </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Never assigned in this class, so Dispose only runs the base disposal.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary> 
        private void InitializeComponent()
        {
            this.BottomButton = new TorvoTor.Controls.SimpleButton();
            this._labelDescription = new TorvoTor.Controls.Label();
            this.MiddleButton = new TorvoTor.Controls.SimpleButton();
            this.StyleDropDown = new TorvoTor.Controls.DropDownList();
            this.StartButton = new TorvoTor.Controls.BlueButton();
            this._pictureBoxCompanyLogo = new System.Windows.Forms.PictureBox();
            this._pictureBoxNI = new System.Windows.Forms.PictureBox();
            this._pictureBoxAffinityLogo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxCompanyLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxNI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxAffinityLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // _buttonInstructions
            // 
            this.BottomButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BottomButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.BottomButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.BottomButton.Location = new System.Drawing.Point(43, 406);
            this.BottomButton.Margin = new System.Windows.Forms.Padding(2);
            this.BottomButton.Name = "_buttonInstructions";
            this.BottomButton.Size = new System.Drawing.Size(216, 31);
            this.BottomButton.State = TorvoTor.Controls.ControlState.Normal;
            this.BottomButton.TabIndex = 14;
            this.BottomButton.Text = "Instructions";
            this.BottomButton.UseVisualStyleBackColor = true;
            // 
            // _labelDescription
            // 
            this._labelDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._labelDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._labelDescription.Location = new System.Drawing.Point(43, 141);
            this._labelDescription.Name = "_labelDescription";
            this._labelDescription.Size = new System.Drawing.Size(216, 19);
            this._labelDescription.TabIndex = 12;
            this._labelDescription.Text = "Welcome Description";
            this._labelDescription.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _buttonProperties
            // 
            this.MiddleButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MiddleButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.MiddleButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.MiddleButton.Location = new System.Drawing.Point(43, 361);
            this.MiddleButton.Margin = new System.Windows.Forms.Padding(2);
            this.MiddleButton.Name = "_buttonProperties";
            this.MiddleButton.Size = new System.Drawing.Size(216, 31);
            this.MiddleButton.State = TorvoTor.Controls.ControlState.Normal;
            this.MiddleButton.TabIndex = 9;
            this.MiddleButton.Text = "WhyPerfectIt";
            this.MiddleButton.UseVisualStyleBackColor = true;
            // 
            // _comboBoxStyleSheets
            // 
            this.StyleDropDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.StyleDropDown.BackColor = System.Drawing.SystemColors.Window;
            this.StyleDropDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.StyleDropDown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.StyleDropDown.Location = new System.Drawing.Point(43, 314);
            this.StyleDropDown.Name = "_comboBoxStyleSheets";
            this.StyleDropDown.Size = new System.Drawing.Size(216, 31);
            this.StyleDropDown.State = TorvoTor.Controls.ControlState.Normal;
            this.StyleDropDown.TabIndex = 5;
            this.StyleDropDown.UseVisualStyleBackColor = false;
            // 
            // _buttonWizard
            // 
            this.StartButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.StartButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.StartButton.Location = new System.Drawing.Point(43, 225);
            this.StartButton.Name = "_buttonWizard";
            this.StartButton.Size = new System.Drawing.Size(216, 40);
            this.StartButton.State = TorvoTor.Controls.ControlState.Normal;
            this.StartButton.TabIndex = 0;
            this.StartButton.Text = "Wizard";
            // 
            // _pictureBoxCompanyLogo
            // 
            this._pictureBoxCompanyLogo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureBoxCompanyLogo.Location = new System.Drawing.Point(65, 18);
            this._pictureBoxCompanyLogo.Name = "_pictureBoxCompanyLogo";
            this._pictureBoxCompanyLogo.Size = new System.Drawing.Size(175, 175);
            this._pictureBoxCompanyLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureBoxCompanyLogo.TabIndex = 15;
            this._pictureBoxCompanyLogo.TabStop = false;
            // 
            // _pictureBoxNI
            // 
            this._pictureBoxNI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._pictureBoxNI.Image = ImageResources.LoadImage92();
            this._pictureBoxNI.Location = new System.Drawing.Point(43, 96);
            this._pictureBoxNI.Name = "_pictureBoxNI";
            this._pictureBoxNI.Size = new System.Drawing.Size(216, 45);
            this._pictureBoxNI.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureBoxNI.TabIndex = 13;
            this._pictureBoxNI.TabStop = false;
            // 
            // _pictureBoxAffinityLogo
            // 
            this._pictureBoxAffinityLogo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._pictureBoxAffinityLogo.Image = ImageResources.LoadImage89();
            this._pictureBoxAffinityLogo.Location = new System.Drawing.Point(43, 19);
            this._pictureBoxAffinityLogo.Name = "_pictureBoxAffinityLogo";
            this._pictureBoxAffinityLogo.Size = new System.Drawing.Size(216, 64);
            this._pictureBoxAffinityLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureBoxAffinityLogo.TabIndex = 10;
            this._pictureBoxAffinityLogo.TabStop = false;
            // 
            // StartButtonsPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this._pictureBoxCompanyLogo);
            this.Controls.Add(this.BottomButton);
            this.Controls.Add(this._pictureBoxNI);
            this.Controls.Add(this._labelDescription);
            this.Controls.Add(this._pictureBoxAffinityLogo);
            this.Controls.Add(this.MiddleButton);
            this.Controls.Add(this.StyleDropDown);
            this.Controls.Add(this.StartButton);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "StartButtonsPane";
            this.Size = new System.Drawing.Size(300, 460);
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxCompanyLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxNI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxAffinityLogo)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Control Variables Declaration Area

        /// <summary>
        /// Internal so the owning task pane can attach handlers and set texts.
        /// </summary>
        internal SimpleButton BottomButton;
        private TorvoTor.Controls.Label _labelDescription;
        internal SimpleButton MiddleButton;
        internal DropDownList StyleDropDown;
        internal BlueButton StartButton;
        /// <summary>
        /// 175x175 box that UpdateBranding fills with the style's resized branding image.
        /// </summary>
        private PictureBox _pictureBoxCompanyLogo;
        /// <summary>
        /// Holds either the wide or the large image depending on the path taken; SetDefaultBranding
        /// always leaves the large one.
        /// </summary>
        private PictureBox _pictureBoxNI;
        private PictureBox _pictureBoxAffinityLogo;

        #endregion

    }
}
