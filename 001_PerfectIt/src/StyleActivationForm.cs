/*
 * Shows a dialog in which the user enters a linked key to unlock the style currentStyle in the
 * host application. Submit builds license data from the current license's name and email plus the
 * trimmed key, and passes it to ActivationHelper.Activate along with the injected services.
 * Success closes the dialog with DialogResult.OK. Failure or a passed validation keeps it open for
 * another try, and an error closes it with HitError set.
 */
using TorvoTor.Licensing.Core;
using TorvoTor.Licensing.Core.Models;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.Logging;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Application;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.UI.Winforms.DataTypes;
using LanguageExt;
using PerfectIt.Helpers;
using PerfectIt.Shared;
using PerfectIt.Shared.Hosts;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace PerfectIt
{
    public class StyleActivationForm : Form
    {
        private static LoggerAdapter tracer = LogManagerAdapter.GetLogger(typeof(StyleActivationForm));
        private readonly HostApp host;
        private readonly ILoggerService logger;
        private readonly ILicenseRegistration licenseRegistration;
        private readonly ILicenseModel licenseModel;
        private readonly IStyleReaderService styleService;
        private readonly StyleId currentStyle;
        private readonly string regEmail;
        private readonly string regName;
        private IContainer components;
        private Label label9;
        private TorvoTor.Controls.ExTextBox textRegLicense;
        private Label subHeadingLabel;
        private Button buttonSubmit;
        private Button buttonCancel;
        private Button buttonLink;

        /// <summary>
        /// A null service argument throws ArgumentNullException. InitializeComponent must run
        /// before the key box and label are used, because it creates them.
        /// </summary>
        public StyleActivationForm(HostApp host, ILoggerService logger, IStyleReaderService styleService, ILicenseRegistration licenseRegistration, ILicenseModel licenseModel, StyleId currentStyle) 
        {
            tracer.TraceEnter(".ctor(HostApp, ILoggerService, IStyleReaderService, ILicenseRegistration, ILicenseModel, StyleId)", null, new[] { nameof(host), nameof(logger), nameof(styleService), nameof(licenseRegistration), nameof(licenseModel), nameof(currentStyle) }, new object[] { host, logger, styleService, licenseRegistration, licenseModel, currentStyle });
            long _methodTimestamp = Stopwatch.GetTimestamp();
            components = null;
            try
            {
                this.host = host ?? throw new ArgumentNullException(nameof(host));
                this.logger = logger ?? throw new ArgumentNullException(nameof(logger));
                this.styleService = styleService ?? throw new ArgumentNullException(nameof(styleService));
                this.licenseRegistration = licenseRegistration ?? throw new ArgumentNullException(nameof(licenseRegistration));
                this.licenseModel = licenseModel ?? throw new ArgumentNullException(nameof(licenseModel));
                this.currentStyle = currentStyle;
                InitializeComponent();
                regEmail = licenseModel.CurrentLicense?.Email ?? string.Empty;
                regName = licenseModel.CurrentLicense?.Name ?? string.Empty;
                textRegLicense.Text = licenseModel.CurrentLicense?.Key ?? string.Empty;

                AppName appName = host.GetAppName();
                Text = $"Get Access to {StyleNameHelper.GetDisplayName(currentStyle)} for {appName}";

                subHeadingLabel.Text = $"Link your PerfectIt and CMOS Online subscriptions. Then enter your linked key below.";

                // This clears the key box again, so the dialog always opens with it empty.
                textRegLicense.Text = string.Empty;
            }
            catch (Exception ex_8C)
            {
                var _loggable = ex_8C;
                tracer.TraceLeave(".ctor(HostApp, ILoggerService, IStyleReaderService, ILicenseRegistration, ILicenseModel, StyleId)", null, _methodTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { _loggable });
                throw;
            }
            tracer.TraceLeave(".ctor(HostApp, ILoggerService, IStyleReaderService, ILicenseRegistration, ILicenseModel, StyleId)", null, _methodTimestamp, Stopwatch.GetTimestamp());
        }

        /// <summary>
        /// Set on the error paths, which close the dialog without setting DialogResult; callers
        /// read it to tell an error apart from a cancel.
        /// </summary>
        public bool HitError { get; set; }
        public ILicenseModel LicenseModel => licenseModel;

        /// <summary>
        /// Message 132 is WM_NCHITTEST. Its sizing-edge and corner results, 10 to 17, are turned
        /// into 18 (HTBORDER), so the dialog cannot be resized by dragging. For example, the
        /// bottom-right corner gives 17, which becomes 18.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == 132)
            {
                int num = m.Result.ToInt32();
                if (num >= 10 && num <= 17)
                    m.Result = new IntPtr(18);
            }
        }
        /// <summary>
        /// IfLeft runs only when opening the members area fails; if it succeeds, the dialog stays
        /// open so the key can be entered.
        /// </summary>
        private void buttonLink_Click(object sender, EventArgs e)
        {
            ActivationHelper.OpenMembersArea(this)
                .IfLeft(err =>
                {
                    logger.LogDebug(err);
                    HitError = true;
                    Close();
                    return Unit.Default;
                });
        }      

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void buttonSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                LicenseData licenseData = new()
                {
                    Name = regName?.Trim(),
                    Email = regEmail?.Trim(),
                    Key = textRegLicense.Text?.Trim()
                };

                RegistrationResult<ILicenseModel> registrationResult = PerfectIt.Helpers.ActivationHelper.Activate(this, host, licenseRegistration, licenseModel, styleService, currentStyle, licenseData);
                switch (registrationResult)
                {
                    case Success<ILicenseModel>:
                        SucceedAndClose();
                        break;
                    // Both of these results leave the dialog open, so the user can correct the key
                    // and submit again.
                    case Failure<ILicenseModel>:
                        Continue();
                        break;
                    case ValidationPassed<ILicenseModel>:
                        Continue();
                        break;
                    case Exception<ILicenseModel> ex1:
                        ErrorAndClose(ex1.Value);
                        break;
                    // A result of an unknown type closes the dialog as an error.
                    default:
                        ErrorAndClose(new InvalidDataException(nameof(registrationResult)));
                        break;
                }
            }
            catch (System.Exception ex)
            {
                // Anything thrown during activation takes the same error path as an Exception
                // result.
                ErrorAndClose(ex);
            }
        }

        private Unit Continue()            
        {
            return Unit.Default;
        }

        private Unit SucceedAndClose()
        {
            DialogResult = DialogResult.OK;
            Close();
            return Unit.Default;
        }

        private Unit ErrorAndClose(System.Exception ex)
        {
            logger.LogDebug(ex);
            HitError = true;
            Close();
            return Unit.Default;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null ))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the label, key box and three buttons and wires their Click handlers. ControlBox
        /// is false, so the title bar has no close button and Cancel is the way out.
        /// AutoScaleMode.Dpi with a 96 dpi baseline scales the layout on high-DPI screens.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StyleActivationForm));
            label9 = new Label();
            textRegLicense = new TorvoTor.Controls.ExTextBox();
            subHeadingLabel = new Label();
            buttonSubmit = new Button();
            buttonCancel = new Button();
            buttonLink = new Button();

            SuspendLayout();
            // 
            // label9
            // 
            label9.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(11, 59);
            label9.Margin = new Padding(2, 0, 2, 0);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(64, 15);
            label9.TabIndex = 19;
            label9.Text = "Linked Key";
            // 
            // textRegLicense
            // 
            textRegLicense.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            textRegLicense.BackColor = System.Drawing.SystemColors.Window;
            textRegLicense.BorderColor = System.Drawing.Color.DarkGray;
            textRegLicense.ErrorBorder = false;
            textRegLicense.Location = new System.Drawing.Point(85, 55);
            textRegLicense.Margin = new Padding(2);
            textRegLicense.MultiLine = false;
            textRegLicense.Name = "textRegLicense";
            textRegLicense.Padding = new Padding(5);
            textRegLicense.Size = new System.Drawing.Size(398, 26);
            textRegLicense.TabIndex = 18;
            //
            // subHeadingLabel
            //
            subHeadingLabel.AutoSize = true;
            subHeadingLabel.Location = new System.Drawing.Point(11, 16);
            subHeadingLabel.Margin = new Padding(2, 0, 2, 0);
            subHeadingLabel.Name = "subHeadingLabel";
            subHeadingLabel.Size = new System.Drawing.Size(457, 15);
            subHeadingLabel.TabIndex = 20;
            subHeadingLabel.Text = "Link your PerfectIt and CMOS Online subscriptions. Then enter your linked key below.";
            //
            // buttonSubmit
            //
            buttonSubmit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonSubmit.Location = new System.Drawing.Point(85, 92);
            buttonSubmit.Margin = new Padding(2);
            buttonSubmit.Name = "buttonSubmit";
            buttonSubmit.Size = new System.Drawing.Size(130, 30);
            buttonSubmit.TabIndex = 21;
            buttonSubmit.Text = "Submit";
            buttonSubmit.UseVisualStyleBackColor = true;
            buttonSubmit.Click += new EventHandler(buttonSubmit_Click);
            //
            // buttonCancel
            //
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Location = new System.Drawing.Point(353, 92);
            buttonCancel.Margin = new Padding(2);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(130, 30);
            buttonCancel.TabIndex = 22;
            buttonCancel.Text = "Cancel";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += new EventHandler(buttonCancel_Click);
            //
            // buttonLink
            //
            buttonLink.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonLink.Location = new System.Drawing.Point(219, 92);
            buttonLink.Margin = new Padding(2);
            buttonLink.Name = "buttonLink";
            buttonLink.Size = new System.Drawing.Size(130, 30);
            buttonLink.TabIndex = 23;
            buttonLink.Text = "Link Accounts";
            buttonLink.UseVisualStyleBackColor = true;
            buttonLink.Click += new EventHandler(buttonLink_Click);
            //
            // StyleActivationForm
            //
            AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(494, 133);
            Controls.Add(buttonLink); 
            Controls.Add(buttonCancel);
            Controls.Add(buttonSubmit);
            Controls.Add(subHeadingLabel);
            Controls.Add(label9);
            Controls.Add(textRegLicense);
            ControlBox = false;
            Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            Icon = AddinImages.Icon; 
            Margin = new Padding(2);
            Name = "StyleActivationForm";
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Get Access to this style in PerfectIt";

            ResumeLayout(false);
            PerformLayout();
        }
    }
}
