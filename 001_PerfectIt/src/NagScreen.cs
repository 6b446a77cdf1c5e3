/*
 * Shows a license reminder form whose texts come from a model built from the nag type, license
 * model and host, with buttons to continue the trial, exit, activate or open a purchase link. The
 * constructor fills the labels, arranges the buttons and records whether continuing is allowed.
 * The Load handler then blinks the warning for trial types before enabling the continue and exit
 * buttons. Outcomes leave through DialogResult and the HitError flag, which the failure paths set.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using TorvoTor.Controls.Helpers;
using TorvoTor.Logging;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.Licensing.Core;
using TorvoTor.Licensing.Core.Models;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles;
using PerfectIt.DataTypes;
using PerfectIt.Helpers;
using PerfectIt.Shared;
using PerfectIt.Shared.Hosts;

namespace PerfectIt
{
    public class NagScreen : Form
    {
        private readonly HostApp host;
        private readonly ILoggerService logger;
        private readonly ILicenseRegistration licenseRegistration;
        private readonly ILicenseModel licenseModel;
        private readonly IStyleReaderService styleService;
        /// <summary>
        /// Computed once from the nag type; Load uses it as the final enabled state of the continue
        /// button.
        /// </summary>
        private readonly bool allowContinue;
        private readonly NagType nagType;
        /// <summary>
        /// Shared by every instance; the constructor brackets its work with TraceEnter and
        /// TraceLeave calls on it, passing start and end timestamps.
        /// </summary>
        private static LoggerAdapter tracer = LogManagerAdapter.GetLogger(typeof(NagScreen));

        private IContainer components;
        private PictureBox nagImage;
        private Button useTrialButton;
        private Label labelWarning;
        private Button exitButton;
        private Button activateButton;
        private Label labelDaysLeft;
        private Button buttonBuy;
        private Label labelLicenseStatus;
        private Label labelLicenseCTA;

        public NagScreen(NagType nagType, HostApp host, ILoggerService logger, IStyleReaderService styleService, ILicenseRegistration licenseRegistration, ILicenseModel licenseModel)
        {
            const string tMethodName = ".ctor(NagType, HostApp, ILoggerService, IStyleReaderService, ILicenseRegistration, ILicenseModel)";

            tracer.TraceEnter(
                tMethodName,
                null,
                new[] { "nagType", "host", "logger", "styleService", "licenseRegistration", "licenseModel" },
                new object[] { nagType, host, logger, styleService, licenseRegistration, licenseModel });

            var sp = Stopwatch.GetTimestamp();
            components = null;
            try
            {
            InitializeComponent();
            this.host = host ?? throw new ArgumentNullException(nameof(host));
            this.logger = logger ?? throw new ArgumentNullException(nameof(logger));
            this.styleService = styleService ?? throw new ArgumentNullException(nameof(styleService));
            this.licenseRegistration = licenseRegistration ?? throw new ArgumentNullException(nameof(licenseRegistration));
            this.licenseModel = licenseModel ?? throw new ArgumentNullException(nameof(licenseModel));
            this.nagType = nagType;

            // A transparent label paints its parent's background, so re-parenting both status
            // labels onto the picture box lets the image show behind their text instead of the
            // form colour.
            this.labelLicenseStatus.Parent = nagImage;
            this.labelLicenseStatus.BackColor = Color.Transparent;
            this.labelLicenseCTA.Parent = nagImage;
            this.labelLicenseCTA.BackColor = Color.Transparent;

            // Only these three states let the user continue; expired trials, expired grace periods
            // and any other value fall to false.
            allowContinue = nagType switch
            {
                NagType.ActiveTrial => true,
                NagType.SubscriptionExpiring => true,
                NagType.GracePeriodExpiring => true,
                _ => false
            };

            // Supplies every text set below; the warning text is optional, so an absent value
            // leaves that label empty and hidden.
            var nagScreenModel = NagScreenHelpers.GenerateNagScreenModel(nagType, licenseModel, host);

            this.labelDaysLeft.Text = nagScreenModel.DaysLeftMessage;
            this.labelWarning.Text = nagScreenModel.WarningText.IfNone(string.Empty);
            this.labelWarning.Visible = nagScreenModel.WarningText.IsSome;
            this.buttonBuy.Text = nagScreenModel.BuyButtonText;
            this.useTrialButton.Text = nagScreenModel.UseTrialButtonText;
            // Load later overwrites this with allowContinue, so this value holds only until the
            // form loads.
            this.useTrialButton.Enabled = nagScreenModel.TrialButtonEnabled;
            this.labelLicenseStatus.Text = nagScreenModel.LicenseStatusText;
            this.labelLicenseCTA.Text = nagScreenModel.LicenseCTAText;

            SetButtonPositions(nagType);
            this.buttonBuy.Focus();
            }
            catch (Exception ex)
            {
                tracer.TraceLeave(
                    tMethodName,
                    null,
                    sp,
                    Stopwatch.GetTimestamp(),
                    new[] { "$exception" },
                    new object[] { ex });
                throw;
            }

            tracer.TraceLeave(tMethodName, null, sp, Stopwatch.GetTimestamp(), null, null);
        }

        /// <summary>
        /// Places the four buttons into the four slots from GetButtonPositions, each layout putting
        /// every button in a distinct slot. A new Random is drawn on each call, so for nag types
        /// that are not pinned the order can differ each time the form is built.
        /// </summary>
        private void SetButtonPositions(NagType nagType)
        {
            var random = new Random();
            var buttonLayout = random.Next(1, 5); // A number between 1 and 4

            var (buttonsStartingPoint, activateButtonPosition, buyButtonPosition, buttonsFinishingPoint)
                = GetButtonPositions();
            // By De Morgan the test is true when the layout is 1 or the nag type is
            // SubscriptionExpiring, GracePeriodExpiring or GracePeriodExpired, so those three
            // types always get Activate, Exit, Buy, Use Trial from left to right.
            if (!(buttonLayout != 1 && nagType != NagType.SubscriptionExpiring && nagType != NagType.GracePeriodExpiring) || nagType == NagType.GracePeriodExpired)
            {
                // If grace period is active, it doesn't matter what layout, it needs to fit into the act / exit positions
                activateButton.Left = buttonsStartingPoint;
                exitButton.Left = activateButtonPosition;
                buttonBuy.Left = buyButtonPosition;
                useTrialButton.Left = buttonsFinishingPoint;
            }

            else if (buttonLayout == 2)
            {
                activateButton.Left = buttonsFinishingPoint;
                exitButton.Left = buttonsStartingPoint;
                buttonBuy.Left = activateButtonPosition;
                useTrialButton.Left = buyButtonPosition;
            }
            else if (buttonLayout == 3)
            {
                activateButton.Left = buyButtonPosition;
                exitButton.Left = buttonsFinishingPoint;
                buttonBuy.Left = buttonsStartingPoint;
                useTrialButton.Left = activateButtonPosition;
            }
            else if (buttonLayout == 4)
            {
                activateButton.Left = activateButtonPosition;
                exitButton.Left = buyButtonPosition;
                buttonBuy.Left = buttonsFinishingPoint;
                useTrialButton.Left = buttonsStartingPoint;
            }
        }

        /// <summary>
        /// Returns four evenly spaced left edges spanning the picture box, in slot order from left
        /// to right. With the designer sizes (image left 12, width 420, button width 100) the gap
        /// is (420 - 400) / 3 = 6 by integer division, giving 12, 118, 226 and 332. The trial
        /// button's width is used for every slot.
        /// </summary>
        private (int, int, int, int) GetButtonPositions()
        {
            // Calculate the position
            var buttonWidth = useTrialButton.Width;
            var buttonsStartingPoint = nagImage.Left;
            var buttonsFinishingPoint = nagImage.Left + nagImage.Width - buttonWidth;
            var spaceBetweenButtons = (nagImage.Width - (4 * buttonWidth)) / (4 - 1);

            var buyButtonPosition = buttonsFinishingPoint - buttonWidth - spaceBetweenButtons;
            var activateButtonPosition = buttonsStartingPoint + buttonWidth + spaceBetweenButtons;
            return (buttonsStartingPoint, activateButtonPosition, buyButtonPosition, buttonsFinishingPoint);
        }

        /// <summary>
        /// Set true by the activation, buy and load paths when they fail; nothing in this form
        /// clears it.
        /// </summary>
        public bool HitError { get; set; }

        private void UseTrialButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void ExitButton_Click(object sender, EventArgs e)
        {
            // Only sets the result; for a form shown with ShowDialog, assigning DialogResult is
            // enough to close it.
            DialogResult = DialogResult.Abort;
        }

        private void ActivateButton_Click(object sender, EventArgs e)
        {
            try
            {
                using var activationForm = new ActivationForm(host, logger, styleService, licenseRegistration, licenseModel, StyleId.Empty);
                if (DialogHelper.IsYesOrOK(activationForm.ShowDialog()))
                {
                    host.RebuildFeaturesService();
                    DialogResult = DialogResult.OK;
                    Close();
                }

                // Checked even after a successful activation, so an activation form that reported
                // an error still sets HitError here.
                if (activationForm.HitError)
                {
                    HitError = true;
                    Close();
                }
            }
            catch (Exception ex)
            {
                // Any failure while opening or handling activation is logged as critical and
                // closes the form with HitError set.
                logger.LogCritical(ex);
                HitError = true;
                Close();
            }
        }

        private void NagScreen_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reuses the exit handler, so running this sets DialogResult to Abort whatever it was
            // before.
            ExitButton_Click(sender, e);
        }

        private void buttonBuy_Click(object sender, EventArgs e)
        {
            try
            {
                var url = NagScreenHelpers.GetBuyNowUrl(nagType);
                Process.Start(url);
            }
            catch (Win32Exception ex)
            {
                // Only this error code shows its message to the user; any other Win32Exception
                // from starting the link is caught with no further action.
                if (ex.ErrorCode == -2147467259)
                {
                    DialogHelper.ShowBox(this, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.None);
                }
            }
            catch (Exception ex)
            {
                logger.LogDebug(ex);
                HitError = true;
                Close();
            }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            const int wmNcHitTest = 0x84;
            if (m.Msg == wmNcHitTest)
            {
                int resizeStart = m.Result.ToInt32();
                // Hit-test codes 10 to 17 are the four edges and four corners used for resizing.
                if (resizeStart >= 10 && resizeStart <= 17)
                    m.Result = new IntPtr(18); // Report the border instead of a sizing edge so the form cannot be resized
            }
        }

        private void NagScreen_Load(object sender, EventArgs e)
        {
            try
            {
                // Shown before the loop so the blinking is visible even though Load has not yet
                // returned.
                Show();
                activateButton.Enabled = true;

                if (nagType == NagType.ActiveTrial || nagType == NagType.ExpiredTrial)
                {
                    var timer = new System.Timers.Timer();
                    // Continue and Exit stay disabled during the blink, while Activate and Buy
                    // remain usable because DoEvents processes their clicks between sleeps.
                    useTrialButton.Enabled = false;
                    exitButton.Enabled = false;
                    Refresh();

                    // Eight toggles of 500 ms each block the UI thread for about four seconds, and
                    // the even count leaves the warning in its starting visibility.
                    for (int i = 0; i < 4 * 2; i++)
                    {
                        timer.Interval = 500;
                        timer.Start();
                        System.Threading.Thread.Sleep(500);
                        labelWarning.Visible = !labelWarning.Visible;
                        Application.DoEvents();
                    }
                }

                labelWarning.Visible = true;
                useTrialButton.Enabled = allowContinue;
                exitButton.Enabled = true;

                if (nagType == NagType.GracePeriodExpiring || nagType == NagType.GracePeriodExpired)
                {
                    activateButton.Focus();
                }
                else
                {
                    buttonBuy.Focus();
                }
            }
            catch (Exception ex)
            {
                // Errors during load are logged, flagged with HitError and close the form.
                logger.LogDebug(ex);
                HitError = true;
                Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.useTrialButton = new System.Windows.Forms.Button();
            this.labelWarning = new System.Windows.Forms.Label();
            this.exitButton = new System.Windows.Forms.Button();
            this.activateButton = new System.Windows.Forms.Button();
            this.labelDaysLeft = new System.Windows.Forms.Label();
            this.buttonBuy = new System.Windows.Forms.Button();
            this.nagImage = new System.Windows.Forms.PictureBox();
            this.labelLicenseStatus = new System.Windows.Forms.Label();
            this.labelLicenseCTA = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nagImage)).BeginInit();
            this.SuspendLayout();
            // 
            // useTrialButton
            // 
            this.useTrialButton.Location = new System.Drawing.Point(331, 322);
            this.useTrialButton.Margin = new System.Windows.Forms.Padding(2);
            this.useTrialButton.Name = "useTrialButton";
            this.useTrialButton.Size = new System.Drawing.Size(100, 30);
            this.useTrialButton.TabIndex = 1;
            this.useTrialButton.Text = "Use Trial";
            this.useTrialButton.UseVisualStyleBackColor = true;
            this.useTrialButton.Click += new System.EventHandler(this.UseTrialButton_Click);
            // 
            // labelWarning
            // 
            this.labelWarning.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWarning.Location = new System.Drawing.Point(12, 288);
            this.labelWarning.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelWarning.Name = "labelWarning";
            this.labelWarning.Size = new System.Drawing.Size(421, 20);
            this.labelWarning.TabIndex = 6;
            this.labelWarning.Text = "This screen does not appear when you activate";
            this.labelWarning.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // exitButton
            // 
            this.exitButton.Location = new System.Drawing.Point(121, 322);
            this.exitButton.Margin = new System.Windows.Forms.Padding(2);
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new System.Drawing.Size(99, 30);
            this.exitButton.TabIndex = 7;
            this.exitButton.Text = "Exit";
            this.exitButton.UseVisualStyleBackColor = true;
            this.exitButton.Click += new System.EventHandler(this.ExitButton_Click);
            // 
            // activateButton
            // 
            this.activateButton.Location = new System.Drawing.Point(226, 322);
            this.activateButton.Margin = new System.Windows.Forms.Padding(2);
            this.activateButton.Name = "activateButton";
            this.activateButton.Size = new System.Drawing.Size(99, 30);
            this.activateButton.TabIndex = 8;
            this.activateButton.Text = "Activate";
            this.activateButton.UseVisualStyleBackColor = true;
            this.activateButton.Click += new System.EventHandler(this.ActivateButton_Click);
            // 
            // labelDaysLeft
            // 
            this.labelDaysLeft.Cursor = System.Windows.Forms.Cursors.AppStarting;
            this.labelDaysLeft.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDaysLeft.Location = new System.Drawing.Point(9, 268);
            this.labelDaysLeft.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelDaysLeft.Name = "labelDaysLeft";
            this.labelDaysLeft.Size = new System.Drawing.Size(421, 20);
            this.labelDaysLeft.TabIndex = 9;
            this.labelDaysLeft.Text = "There are 30 days left in the trial period";
            this.labelDaysLeft.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonBuy
            // 
            this.buttonBuy.Location = new System.Drawing.Point(16, 322);
            this.buttonBuy.Margin = new System.Windows.Forms.Padding(2);
            this.buttonBuy.Name = "buttonBuy";
            this.buttonBuy.Size = new System.Drawing.Size(99, 30);
            this.buttonBuy.TabIndex = 10;
            this.buttonBuy.Text = "Buy Now";
            this.buttonBuy.UseVisualStyleBackColor = true;
            this.buttonBuy.Click += new System.EventHandler(this.buttonBuy_Click);
            // 
            // nagImage
            // 
            this.nagImage.Image = global::PerfectIt.Shared.AddinImages.Nag_Background;
            this.nagImage.Location = new System.Drawing.Point(12, 12);
            this.nagImage.Margin = new System.Windows.Forms.Padding(2);
            this.nagImage.Name = "nagImage";
            this.nagImage.Size = new System.Drawing.Size(420, 240);
            this.nagImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.nagImage.TabIndex = 0;
            this.nagImage.TabStop = false;
            // 
            // labelLicenseStatus
            // 
            this.labelLicenseStatus.BackColor = System.Drawing.Color.Transparent;
            this.labelLicenseStatus.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.labelLicenseStatus.Location = new System.Drawing.Point(46, 103);
            this.labelLicenseStatus.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelLicenseStatus.Name = "labelLicenseStatus";
            this.labelLicenseStatus.Size = new System.Drawing.Size(336, 29);
            this.labelLicenseStatus.TabIndex = 11;
            this.labelLicenseStatus.Text = "Your subscription has expired.";
            // 
            // labelLicenseCTA
            // 
            this.labelLicenseCTA.BackColor = System.Drawing.Color.Transparent;
            this.labelLicenseCTA.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.labelLicenseCTA.Location = new System.Drawing.Point(46, 135);
            this.labelLicenseCTA.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelLicenseCTA.Name = "labelLicenseCTA";
            this.labelLicenseCTA.Size = new System.Drawing.Size(336, 77);
            this.labelLicenseCTA.TabIndex = 12;
            this.labelLicenseCTA.Text = "If you have renewed, click \r\nActivate to enter your details.";
            // 
            // NagScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(446, 364);
            this.ControlBox = false;
            this.Controls.Add(this.labelLicenseCTA);
            this.Controls.Add(this.labelLicenseStatus);
            this.Controls.Add(this.buttonBuy);
            this.Controls.Add(this.labelDaysLeft);
            this.Controls.Add(this.activateButton);
            this.Controls.Add(this.exitButton);
            this.Controls.Add(this.labelWarning);
            this.Controls.Add(this.useTrialButton);
            this.Controls.Add(this.nagImage);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = global::PerfectIt.Shared.AddinImages.Icon;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NagScreen";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PerfectIt";
            this.Load += new System.EventHandler(this.NagScreen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nagImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
