/*
 * Shows a "powered by" label and picture box whose visibility depends on a feature check and on
 * the branding of the current style. The constructor builds both controls and hides them when
 * featuresService.IsSolriza() is false. RefreshStartScreenImages asks
 * StyleBrandingHelper.GetPoweredByLogo for a logo, using the current style, the optional parent
 * style and the built-in image. It then either shows the resized logo or hides both controls. The
 * label and picture box are always shown or hidden together. Both public methods log timing and
 * rethrow exceptions.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;

using LanguageExt;

namespace PerfectIt.TaskPaneUI
{
    public class PoweredByPane : UserControl
    {
        #region Constructor

        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof (PoweredByPane));

        /// <summary>
        /// Shows the "powered by" logo area. It starts hidden when IsSolriza() is false and stays
        /// hidden until RefreshStartScreenImages finds a logo to show.
        /// </summary>
        public PoweredByPane(IFeaturesService featuresService)
        {
            Logger.TraceEnter("PoweredByPane", null, new[] { nameof(featuresService) }, new object[] { featuresService });

            var logSw = Stopwatch.GetTimestamp();
            components = null;

            try
            {
                    InitializeComponent();

                    // This must follow InitializeComponent, because HidePoweredBy sets properties
                    // on controls created there.
                    if (!featuresService.IsSolriza())
                    {
                        HidePoweredBy();
                    }
            }
            catch (Exception ex)
            {
                Logger.TraceLeave("PoweredByPane", null, logSw, Stopwatch.GetTimestamp(), new[] { "Exception" }, new object[] { ex });
                throw;
            }
            Logger.TraceLeave("PoweredByPane", null, logSw, Stopwatch.GetTimestamp(), null, null);
        }

        #endregion

        /// <summary>
        /// The PerfectIt powered by icon as a Seq Byte
        /// </summary>
        public static PoweredByImage PerfectItPoweredByImage => PoweredByImage.New(ImageResources.LoadImage97().ToSeq());


        /// <summary>
        /// Only visibility changes; any image set earlier stays in the picture box while it is
        /// hidden.
        /// </summary>
        private void HidePoweredBy()
        {
            _labelPoweredBy.Visible = false;
            _pictureBoxPoweredByImage.Visible = false;
        }

        public void RefreshStartScreenImages(StyleDefinition currentStyle, Option<StyleDefinition> parentStyle)
        {
            Logger.TraceEnter("RefreshStartScreenImages", null, new[] { nameof(currentStyle), nameof(parentStyle) }, new object[] { currentStyle, parentStyle });

            var logSw = Stopwatch.GetTimestamp();

            try
            {
                // PerfectItPoweredByImage is an expression-bodied property, so each call loads the
                // resource image again and converts it to a Seq before it is passed to the helper.
                // The helper decides which candidate is returned.
                var poweredByLogo = StyleBrandingHelper.GetPoweredByLogo(currentStyle, parentStyle, PerfectItPoweredByImage);

                // Some shows both controls and sets the image; None hides both. No call leaves one
                // control visible without the other.
                poweredByLogo.Match(image =>
                {
                    _labelPoweredBy.Visible = true;
                    _pictureBoxPoweredByImage.Visible = true;
                    // The logo bytes are turned into a bitmap and resized to the picture box's
                    // current Size; CenterImage then centres the result.
                    _pictureBoxPoweredByImage.Image = image.Value.ToBitmap().Resize(_pictureBoxPoweredByImage.Size);
                },
                    () => HidePoweredBy());
            }
            catch (Exception ex)
            {
                Logger.TraceLeave("RefreshStartScreenImages", null, logSw, Stopwatch.GetTimestamp(), new[] { "Exception" }, new object[] { ex });
                throw;
            }
            Logger.TraceLeave("RefreshStartScreenImages", null, logSw, Stopwatch.GetTimestamp(), null, null);
        }


        #region dispose

        /// <summary> Clean up any resources being used. </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so only base disposal does work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Created in InitializeComponent; the constructor must run that method before
        /// HidePoweredBy or the refresh method touch this field.
        /// </summary>
        private System.Windows.Forms.PictureBox _pictureBoxPoweredByImage = null;

        /// <summary> 
        /// The IContainer requided by designer 
        /// </summary> 
        private IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary> 
        private void InitializeComponent()
        {
            this._pictureBoxPoweredByImage = new System.Windows.Forms.PictureBox();
            this._labelPoweredBy = new TorvoTor.Controls.Label();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxPoweredByImage)).BeginInit();
            this.SuspendLayout();
            // 
            // _pictureBoxPoweredByImage
            // 
            this._pictureBoxPoweredByImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this._pictureBoxPoweredByImage.Location = new System.Drawing.Point(74, 28);
            this._pictureBoxPoweredByImage.Name = "_pictureBoxPoweredByImage";
            this._pictureBoxPoweredByImage.Size = new System.Drawing.Size(150, 40);
            this._pictureBoxPoweredByImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureBoxPoweredByImage.TabIndex = 15;
            this._pictureBoxPoweredByImage.TabStop = false;
            // 
            // _labelPoweredBy
            // 
            this._labelPoweredBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this._labelPoweredBy.AutoSize = true;
            this._labelPoweredBy.Location = new System.Drawing.Point(113, 10);
            this._labelPoweredBy.Name = "_labelPoweredBy";
            this._labelPoweredBy.Size = new System.Drawing.Size(69, 15);
            this._labelPoweredBy.TabIndex = 16;
            this._labelPoweredBy.Text = "PoweredBy";
            // 
            // PoweredByPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this._labelPoweredBy);
            this.Controls.Add(this._pictureBoxPoweredByImage);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "PoweredByPane";
            this.Size = new System.Drawing.Size(300, 90);
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxPoweredByImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Control Variables Declaration Area

        /// <summary>
        /// Hidden and shown in step with the picture box.
        /// </summary>
        private TorvoTor.Controls.Label _labelPoweredBy;

        #endregion

    }
}
