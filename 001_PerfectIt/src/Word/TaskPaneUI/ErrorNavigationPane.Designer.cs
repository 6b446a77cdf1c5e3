#pragma warning disable
using TorvoTor.Logging.NLog.Tracer.Adapters;
namespace PerfectIt.Word.TaskPaneUI
{

    public class ErrorNavigationPane : System.Windows.Forms.UserControl
    {
        #region Fields

        System.ComponentModel.IContainer components;

        internal TorvoTor.Controls.SimpleButton buttonBack;

        internal TorvoTor.Controls.BlueButton buttonNext;

        internal TorvoTor.Controls.SimpleButton buttonBuyNow;
        #endregion
        #region Constructor
        public ErrorNavigationPane()
        {
            logger.TraceEnter(".ctor()", (System.Tuple<string, string>[])null, (string[])null, (object[])null);
            long start = System.Diagnostics.Stopwatch.GetTimestamp();
            this.components = null;
            try
            {
                this.InitializeComponent();
               

            }
            catch (System.Exception e)
            {
            object error;
            error = e;
            string[] names = new string[1];
            object[] values = new object[1];
            names[0] = "$exception";
            values[0] = error;
            logger.TraceLeave(".ctor()", (System.Tuple<string, string>[])null, start, System.Diagnostics.Stopwatch.GetTimestamp(), names, values);

                throw;
            }
            logger.TraceLeave(".ctor()", (System.Tuple<string, string>[])null, start, System.Diagnostics.Stopwatch.GetTimestamp(), (string[])null, (object[])null);


        }
        #endregion

        #region Properties
        #endregion

        #region Methods

        internal void Init(int errIndex, int maxErrors)
        {
            buttonBack.Enabled = errIndex != 0;
        }

        internal void SetFocus()
        {
            buttonNext.Focus();
        }
        #endregion

        #region Disposer
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer Work
        private void InitializeComponent()
        {
            this.buttonBuyNow = new TorvoTor.Controls.SimpleButton();
            this.buttonBack = new TorvoTor.Controls.SimpleButton();
            this.buttonNext = new TorvoTor.Controls.BlueButton();
            this.SuspendLayout();
            // 
            // buttonBuyNow
            // 
            this.buttonBuyNow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBuyNow.Location = new System.Drawing.Point(94, 8);
            this.buttonBuyNow.Name = "buttonBuyNow";
            this.buttonBuyNow.Size = new System.Drawing.Size(112, 27);
            this.buttonBuyNow.State = TorvoTor.Controls.ControlState.Normal;
            this.buttonBuyNow.TabIndex = 25;
            this.buttonBuyNow.Text = "Buy Now";
            this.buttonBuyNow.UseVisualStyleBackColor = true;
            // 
            // buttonBack
            // 
            this.buttonBack.Location = new System.Drawing.Point(8, 8);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(80, 27);
            this.buttonBack.State = TorvoTor.Controls.ControlState.Normal;
            this.buttonBack.TabIndex = 22;
            this.buttonBack.Text = "&Back";
            this.buttonBack.UseVisualStyleBackColor = true;
            // 
            // buttonNext
            // 
            this.buttonNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNext.Location = new System.Drawing.Point(212, 8);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(80, 27);
            this.buttonNext.State = TorvoTor.Controls.ControlState.Normal;
            this.buttonNext.TabIndex = 21;
            this.buttonNext.Text = "&Next";
            this.buttonNext.UseVisualStyleBackColor = true;
            // 
            // ErrorNavigationPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.buttonBuyNow);
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.buttonNext);
            this.Font = new System.Drawing.Font("Segoe UI", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ErrorNavigationPane";
            this.Size = new System.Drawing.Size(300, 44);
            this.ResumeLayout(false);
        }

        #endregion

        #region Statics

        static TorvoTor.Logging.NLog.Tracer.Adapters.LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(ErrorNavigationPane));
        #endregion

    }

}
#pragma warning restore
