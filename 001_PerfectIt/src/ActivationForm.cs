/*
 * Dialog that collects a name, email and license key, passes them to ActivationHelper.Activate,
 * then closes or stays open depending on the kind of result returned. The constructor stores the
 * services that the activation call needs and builds the controls. It then pre-fills name and
 * email from the current license and puts the host's app name into the captions. Success closes
 * with DialogResult.OK and Cancel closes with DialogResult.Cancel. Every error path logs the
 * error, sets HitError and closes, and callers read HitError and LicenseModel after the dialog
 * ends.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TorvoTor.Controls;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.Licensing.Core;
using TorvoTor.Licensing.Core.Models;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.Logging;
using LanguageExt;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.UI.Winforms.DataTypes;
using PerfectIt.Helpers;
using PerfectIt.Shared;
using PerfectIt.Shared.Hosts;
using Label = TorvoTor.Controls.Label;
using Exception = System.Exception;

namespace PerfectIt
{
    public class ActivationForm : Form
    {
        /// <summary>
        /// Win32 values: 0x84 is WM_NCHITTEST, codes 10 through 17 are the eight sizing edges and
        /// corners (left, right, top, top-left, top-right, bottom, bottom-left, bottom-right), and
        /// 18 is the non-sizing border.
        /// </summary>
        private const int WmNcHitTest = 0x84;
        private const int HtLeft = 10;
        private const int HtBottomRight = 17;
        private const int HtBorder = 18;

        private readonly HostApp host;
        private readonly ILoggerService logger;
        private readonly ILicenseRegistration licenseRegistration;
        private readonly ILicenseModel licenseModel;
        private readonly IStyleReaderService styleService;
        private readonly StyleId currentStyle;

        private IContainer components = null;
        private Label label9;
        private ExTextBox textRegLicense;
        private Label label8;
        private ExTextBox textRegEmail;
        private Label label7;
        private ExTextBox textRegName;
        private Label subHeadingLabel;
        private Button buttonSubmit;
        private Button buttonCancel;
        private Button buttonBuy;
        private Label descriptionText;

        public ActivationForm(HostApp host, ILoggerService logger, IStyleReaderService styleService, ILicenseRegistration licenseRegistration, ILicenseModel licenseModel, StyleId currentStyle)
        {
            // A missing dependency fails here at construction rather than later on Submit;
            // currentStyle gets no such check.
            this.host = host ?? throw new ArgumentNullException(nameof(host));
            this.logger = logger ?? throw new ArgumentNullException(nameof(logger));
            this.styleService = styleService ?? throw new ArgumentNullException(nameof(styleService));
            this.licenseRegistration = licenseRegistration ?? throw new ArgumentNullException(nameof(licenseRegistration));
            this.licenseModel = licenseModel ?? throw new ArgumentNullException(nameof(licenseModel));
            this.currentStyle = currentStyle;

            // Must run before the lines below, because the text boxes and labels they write to are
            // created here; the captions set below replace the designer's fixed PerfectIt text.
            InitializeComponent();

            // Fills out any existing license details already caotured
            // That's useful for re-activating PerfectIt
            textRegEmail.Text = licenseModel.CurrentLicense?.Email ?? string.Empty;
            textRegName.Text = licenseModel.CurrentLicense?.Name ?? string.Empty;
            // The key box is always cleared, so re-activating needs the key pasted again even when
            // name and email are filled in.
            textRegLicense.Text = string.Empty;

            var appTitle = host.GetAppName();
            this.Text = $"Activate {appTitle}";

            subHeadingLabel.Text = $"Purchase {appTitle} online and copy/paste details here:";

            descriptionText.Text = $"Your license key validates your {appTitle} purchase. When you receive an updated key for your purchase, simply copy and paste the new details below.";
        }

        /// <summary>
        /// Set only on error paths (a Buy error, an Exception result, an unrecognised result, or a
        /// thrown exception); it lets a caller tell an error close from a Cancel.
        /// </summary>
        public bool HitError { get; set; }

        /// <summary>
        /// Returns the same instance given to the constructor and handed to Activate, for the
        /// caller to read after the dialog closes.
        /// </summary>
        public ILicenseModel LicenseModel => this.licenseModel;

        protected override void WndProc(ref Message m)
        {
            // Base handling runs first so that m.Result holds Windows' own hit-test answer before
            // it is rewritten; a pointer on the bottom-right corner gives 17, which becomes 18.
            base.WndProc(ref m);
            if (m.Msg == WmNcHitTest)
            {
                // Report the sizing edges as a plain border so the form can't be resized.
                var hitTest = m.Result.ToInt32();
                if (hitTest >= HtLeft && hitTest <= HtBottomRight)
                {
                    m.Result = new IntPtr(HtBorder);
                }
            }
        }

        /// <summary>
        /// IfLeft runs only when BuyFromSite returns an error value; otherwise the dialog stays
        /// open so details can be pasted in after buying.
        /// </summary>
        private void buttonBuy_Click(object sender, EventArgs e) =>
            ActivationHelper.BuyFromSite(this)
               .IfLeft(
                    err =>
                    {
                        logger.LogDebug(err);
                        HitError = true;
                        Close();
                        return Unit.Default;
                    });

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void buttonSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                // The ?. operator leaves a field null instead of throwing when a box's Text is
                // null; no emptiness check happens before Activate.
                var license = new LicenseData
                {
                    Name = textRegName.Text?.Trim(),
                    Email = textRegEmail.Text?.Trim(),
                    Key = textRegLicense.Text?.Trim()
                };

                var registrationResult = ActivationHelper.Activate(
                    this,
                    this.host,
                    this.licenseRegistration, 
                    this.licenseModel,
                    this.styleService, 
                    this.currentStyle,
                    license);

                // Failure and ValidationPassed both keep the dialog open for another try with the
                // input unchanged. Only Success closes with OK, and Exception or any unrecognised
                // result type is handled as an error.
                switch (registrationResult)
                {
                    case Success<ILicenseModel> success:
                        SucceedAndClose();
                        break;
                    case Failure<ILicenseModel> failure:
                        Continue();
                        break;
                    case ValidationPassed<ILicenseModel> pass:
                        Continue();
                        break;
                    case Exception<ILicenseModel> exception:
                        ErrorAndClose(exception.Value);
                        break;
                    default:
                        ErrorAndClose(new InvalidDataException(nameof(registrationResult)));
                        break;
                }
            }
            catch (Exception err)
            {
                // Any exception from building the data or from Activate is logged and closes the
                // dialog instead of escaping the click handler.
                ErrorAndClose(err);
            }
        }

        /// <summary>
        /// No-op that leaves the dialog open; it returns Unit like the other outcome helpers.
        /// </summary>
        private Unit Continue() => Unit.Default;

        private Unit SucceedAndClose()
        {
            DialogResult = DialogResult.OK;
            Close();
            return Unit.Default;
        }

        /// <summary>
        /// Closes without setting DialogResult itself, so HitError is what marks this close as a
        /// failure.
        /// </summary>
        private Unit ErrorAndClose(Exception ex)
        {
            logger.LogDebug(ex);
            HitError = true;
            Close();
            return Unit.Default;
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null because InitializeComponent never assigns it, so only the base
            // disposal does work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Input fields are anchored to the bottom and stretch right, while the description
        /// stretches on all sides; AutoScaleMode.Dpi scales these 96-DPI sizes to the screen.
        /// </summary>
        private void InitializeComponent()
        {
            this.label9 = new Label();
            this.textRegLicense = new ExTextBox();
            this.label8 = new Label();
            this.textRegEmail = new ExTextBox();
            this.label7 = new Label();
            this.textRegName = new ExTextBox();
            this.subHeadingLabel = new Label();
            this.buttonSubmit = new Button();
            this.buttonCancel = new Button();
            this.buttonBuy = new Button();
            this.descriptionText = new Label();
            this.SuspendLayout();
            // 
            // label9
            // 
            this.label9.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label9.AutoSize = true;
            this.label9.Location = new Point(11, 167);
            this.label9.Margin = new Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new Size(68, 15);
            this.label9.TabIndex = 19;
            this.label9.Text = "License Key";
            // 
            // textRegLicense
            // 
            this.textRegLicense.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textRegLicense.BackColor = SystemColors.Window;
            this.textRegLicense.BorderColor = Color.DarkGray;
            this.textRegLicense.ErrorBorder = false;
            this.textRegLicense.Location = new Point(110, 163);
            this.textRegLicense.Margin = new Padding(2);
            this.textRegLicense.MultiLine = false;
            this.textRegLicense.Name = "textRegLicense";
            this.textRegLicense.Padding = new Padding(5);
            this.textRegLicense.Size = new Size(396, 26);
            this.textRegLicense.TabIndex = 18;
            // 
            // label8
            // 
            this.label8.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label8.AutoSize = true;
            this.label8.Location = new Point(11, 132);
            this.label8.Margin = new Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new Size(36, 15);
            this.label8.TabIndex = 17;
            this.label8.Text = "Email";
            // 
            // textRegEmail
            // 
            this.textRegEmail.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textRegEmail.BackColor = SystemColors.Window;
            this.textRegEmail.BorderColor = Color.DarkGray;
            this.textRegEmail.ErrorBorder = false;
            this.textRegEmail.Location = new Point(110, 128);
            this.textRegEmail.Margin = new Padding(2);
            this.textRegEmail.MultiLine = false;
            this.textRegEmail.Name = "textRegEmail";
            this.textRegEmail.Padding = new Padding(5);
            this.textRegEmail.Size = new Size(396, 26);
            this.textRegEmail.TabIndex = 16;
            // 
            // label7
            // 
            this.label7.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Location = new Point(11, 97);
            this.label7.Margin = new Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new Size(39, 15);
            this.label7.TabIndex = 14;
            this.label7.Text = "Name";
            // 
            // textRegName
            // 
            this.textRegName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textRegName.BackColor = SystemColors.Window;
            this.textRegName.BorderColor = Color.DarkGray;
            this.textRegName.ErrorBorder = false;
            this.textRegName.Location = new Point(110, 93);
            this.textRegName.Margin = new Padding(2);
            this.textRegName.MultiLine = false;
            this.textRegName.Name = "textRegName";
            this.textRegName.Padding = new Padding(5);
            this.textRegName.Size = new Size(396, 26);
            this.textRegName.TabIndex = 15;
            // 
            // subHeadingLabel
            // 
            this.subHeadingLabel.AutoSize = true;
            this.subHeadingLabel.Location = new Point(11, 16);
            this.subHeadingLabel.Margin = new Padding(2, 0, 2, 0);
            this.subHeadingLabel.Name = "subHeadingLabel";
            this.subHeadingLabel.Size = new Size(289, 15);
            this.subHeadingLabel.TabIndex = 20;
            this.subHeadingLabel.Text = "Purchase PerfectIt online and copy/paste details here:";
            // 
            // buttonSubmit
            // 
            this.buttonSubmit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonSubmit.Location = new Point(108, 200);
            this.buttonSubmit.Margin = new Padding(2);
            this.buttonSubmit.Name = "buttonSubmit";
            this.buttonSubmit.Size = new Size(130, 30);
            this.buttonSubmit.TabIndex = 21;
            this.buttonSubmit.Text = "Submit";
            this.buttonSubmit.UseVisualStyleBackColor = true;
            this.buttonSubmit.Click += new EventHandler(this.buttonSubmit_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.Location = new Point(376, 200);
            this.buttonCancel.Margin = new Padding(2);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(130, 30);
            this.buttonCancel.TabIndex = 22;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // buttonBuy
            // 
            this.buttonBuy.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonBuy.Location = new Point(242, 200);
            this.buttonBuy.Margin = new Padding(2);
            this.buttonBuy.Name = "buttonBuy";
            this.buttonBuy.Size = new Size(130, 30);
            this.buttonBuy.TabIndex = 23;
            this.buttonBuy.Text = "Buy License";
            this.buttonBuy.UseVisualStyleBackColor = true;
            this.buttonBuy.Click += new EventHandler(this.buttonBuy_Click);
            // 
            // descriptionText
            // 
            this.descriptionText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.descriptionText.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.descriptionText.ForeColor = SystemColors.ControlDarkDark;
            this.descriptionText.Location = new Point(11, 41);
            this.descriptionText.Margin = new Padding(2, 0, 2, 0);
            this.descriptionText.Name = "descriptionText";
            this.descriptionText.Size = new Size(495, 40);
            this.descriptionText.TabIndex = 24;
            this.descriptionText.Text = "Your license key validates your PerfectIt purchase. When you receive an updated key for your purchase, simply copy and paste the new details below.";
            // 
            // ActivationForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(517, 241);
            this.ControlBox = false;
            this.Controls.Add(this.descriptionText);
            this.Controls.Add(this.buttonBuy);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSubmit);
            this.Controls.Add(this.subHeadingLabel);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.textRegLicense);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textRegEmail);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textRegName);
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = AddinImages.Icon;
            this.Margin = new Padding(2);
            this.Name = "ActivationForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Activate PerfectIt";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
