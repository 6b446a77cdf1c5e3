#pragma warning disable
using TorvoTor.Logging.NLog.Tracer.Adapters;
namespace PerfectIt.Word.TaskPaneUI
{

    public class StartInstructionsPane : System.Windows.Forms.UserControl
    {
        #region Fields
        System.ComponentModel.IContainer components;

        internal TorvoTor.Controls.Label DescriptionLabel;   

        #endregion
        #region Constructor
        public StartInstructionsPane()
        {
            logger.TraceEnter(".ctor()", (System.Tuple<string, string>[])null, (string[])null, (object[])null);
            long start = System.Diagnostics.Stopwatch.GetTimestamp();
            this.components = null;
            try
            {


                this.InitializeComponent();
                this.SetStyle(System.Windows.Forms.ControlStyles.Selectable, false);
              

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
            this.DescriptionLabel = new TorvoTor.Controls.Label();
            this.SuspendLayout();
            // 
            // DescriptionLabel
            // 
            this.DescriptionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DescriptionLabel.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.DescriptionLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.DescriptionLabel.Location = new System.Drawing.Point(4, 4);
            this.DescriptionLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.DescriptionLabel.Name = "DescriptionLabel";
            this.DescriptionLabel.Size = new System.Drawing.Size(292, 38);
            this.DescriptionLabel.TabIndex = 3;
            this.DescriptionLabel.Text = "Press “Start” to begin PerfectIt’s tests";
            this.DescriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StartInstructionsPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.DescriptionLabel);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "StartInstructionsPane";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(300, 46);
            this.ResumeLayout(false);

        }
        #endregion

        #region Statics
        static TorvoTor.Logging.NLog.Tracer.Adapters.LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(StartInstructionsPane));
        #endregion

}
#pragma warning restore
}
