/*
 * Shows a modal license reminder whose message, logo and enabled buttons depend on the NagType
 * passed in. The constructor also places the four buttons across the logo's width in one of four
 * random orders. Load flashes a label for about four seconds, keeping the buy and close buttons
 * disabled in the trial states. The outcome reaches the caller through DialogResult (OK after
 * buying or a successful registration, Abort from the close button) and through HitError when a
 * handler fails. WndProc blocks resizing by turning border hit tests into an error result.
 */
using System;
using TorvoTor.Controls.Helpers;
using TorvoTor.Licensing.Core;
using TorvoTor.Licensing.Core.Extensions;
using TorvoTor.Licensing.Core.Models;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.Logging;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using PerfectIt.DataTypes;
using PerfectIt.Licensing;
using SysMath = System.Math;
using SysDrawing = System.Drawing;
using SysComp = System.ComponentModel;

using WinForms = System.Windows.Forms;
using System.Diagnostics;
using System.Threading;

namespace PerfectIt {
	public class NagScreen : WinForms::Form {
		private const int WM_NCHITTEST = 0x84;
		private const int HTLEFT = 10;
		private const int HTBOTTOMRIGHT = 17;

		private readonly ILoggerService logger;
		private readonly ILicenseRegistration licenseRegistration;
		private readonly ILicenseModel licenseModel;
		private readonly ILicenseActivationService licenseActivationService;
		private readonly bool _isButtonVisible;
		private readonly NagType _nagType;

		public NagScreen(NagType nagType, ILoggerService logger, ILicenseActivationService licenseActivationService, ILicenseRegistration licenseRegistration, ILicenseModel licenseModel) {
			traceLog.TraceEnter(ResourceStrings.GetString(384355522), null,
				new[] {
					ResourceStrings.GetString(384355516),
					ResourceStrings.GetString(384346471),
					ResourceStrings.GetString(384355470),
					ResourceStrings.GetString(384355567),
					ResourceStrings.GetString(384355573)
				},
				new object[] { nagType, logger, licenseActivationService, licenseRegistration, licenseModel });
			var stopwatch = Stopwatch.GetTimestamp();

			components = null;

			try {
				InitializeComponent();

				this.logger = logger;
				this.licenseRegistration = licenseRegistration;

				this.licenseModel = licenseModel;
				this.licenseActivationService = licenseActivationService;
				_nagType = nagType;
				// Only ActiveTrial and SubscriptionExpiring enable the buy button, and Load
				// applies this value once flashing ends.
				_isButtonVisible = (nagType == NagType.ActiveTrial || nagType == NagType.SubscriptionExpiring);

				if (nagType == NagType.ActiveTrial) {
					// Trial days are rounded while subscription days below are truncated, so 2.6
					// days shows 3 here but 2 in that branch.
					var days = SysMath.Round(licenseModel.Trial.Expiry.DaysUntil());
					lblMessage.Text = string.Format(ResourceStrings.GetString(384355453), days);

					lblFlashCall.Text = ResourceStrings.GetString(384356266);
					btnWebsite.Text = ResourceStrings.GetString(384356245);
					btnSubs.Text = ResourceStrings.GetString(384356327);

					pctLogo.Image = (SysDrawing::Image)ToolbarImages.LoadImage5();

				} else if (nagType == NagType.ExpiredTrial) {
					// Stays disabled, because Load later restores it from _isButtonVisible, which
					// is false for ExpiredTrial.
					btnSubs.Enabled = false;
					lblMessage.Text = ResourceStrings.GetString(384356343);

					lblFlashCall.Text = ResourceStrings.GetString(384356314);
					btnWebsite.Text = ResourceStrings.GetString(384356245);
					btnSubs.Text = ResourceStrings.GetString(384356327);

					pctLogo.Image = (SysDrawing::Image)ToolbarImages.LoadImage6();

				} else if (nagType == NagType.SubscriptionExpiring) {
					// The cast requires the current license properties to be
					// TimedLicenseProperties; any other type throws, which is traced and rethrown.
					var days = SysMath.Truncate(((TimedLicenseProperties)licenseModel.CurrentLicense.LicenseProperties).Expiry.DaysUntil());
					lblMessage.Text = string.Format(ResourceStrings.GetString(384356102), days);

					lblFlashCall.Text = ResourceStrings.GetString(384356163);
					btnWebsite.Text = ResourceStrings.GetString(384356024);
					btnSubs.Text = ResourceStrings.GetString(384355980);

					pctLogo.Image = (SysDrawing::Image)ToolbarImages.LoadImage3();
				} else if (nagType == NagType.SubscriptionExpired) {
					lblMessage.Text = ResourceStrings.GetString(384355992);

					lblFlashCall.Text = ResourceStrings.GetString(384356163);
					btnWebsite.Text = ResourceStrings.GetString(384356024);
					btnSubs.Text = ResourceStrings.GetString(384355980);

					pctLogo.Image = (SysDrawing::Image)ToolbarImages.LoadImage4();

				}


				var r = new System.Random();

				var buttonWidth = btnSubs.Width;

				// Next(1, 5) returns a value from 1 to 4, one for each layout below.
				var num = r.Next(1, 5);
				var leftLeft = pctLogo.Left;
				var leftRight = pctLogo.Left + pctLogo.Width - buttonWidth;
				// With the designer sizes (logo left 12, width 418, button width 100): leftLeft
				// 12, leftRight 330, spacing (418 - 400) / 3 = 6, middleLeft 224, middleRight 118.
				var buttonSpacing = (pctLogo.Width - (4 * buttonWidth)) / 3;

				var middleLeft = leftRight - buttonWidth - buttonSpacing;
				var middleRight = leftLeft + buttonWidth + buttonSpacing;

				// SubscriptionExpiring always gets the first layout, whatever number was drawn.
				if (num == 1 || nagType == NagType.SubscriptionExpiring) {
					btnRegister.Left = leftLeft;
					btnClose.Left = middleRight;
					btnWebsite.Left = middleLeft;
					btnSubs.Left = leftRight;
				} else if (num == 2) {
					btnRegister.Left = leftRight;
					btnClose.Left = leftLeft;
					btnWebsite.Left = middleRight;
					btnSubs.Left = middleLeft;
				} else if (num == 3) {
					btnRegister.Left = middleLeft;
					btnClose.Left = leftRight;
					btnWebsite.Left = leftLeft;
					btnSubs.Left = middleRight;
				} else if (num == 4) {
					btnRegister.Left = middleRight;
					btnClose.Left = middleLeft;
					btnWebsite.Left = leftRight;
					btnSubs.Left = leftLeft;
				}

				btnWebsite.Focus();
			} catch (Exception e) {
				traceLog.TraceLeave(ResourceStrings.GetString(384355522), null, stopwatch, Stopwatch.GetTimestamp(), new[] { ResourceStrings.GetString(384349830) }, new object[] { e });
				throw;
			}

			traceLog.TraceLeave(ResourceStrings.GetString(384355522), null, stopwatch, Stopwatch.GetTimestamp(), null, null);
		}

		private static LoggerAdapter traceLog = LogManagerAdapter.GetLogger(typeof(NagScreen));

		public bool HitError {
			get;
			set;
		}

		private void BuyButton_Click(object sender, System.EventArgs e) {
			DialogResult = WinForms::DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Setting DialogResult on a form shown with ShowDialog hides it, so no Close call is
		/// needed.
		/// </summary>
		private void CloseButton_Click(object sender, System.EventArgs e) => DialogResult = WinForms::DialogResult.Abort;

		private void RegisterButton_Click(object sender, System.EventArgs e) {
			try {
				using (var form = new RegisterForm(logger, licenseActivationService, licenseRegistration, licenseModel)) {
					if (DialogHelper.IsYesOrOK(form.ShowDialog())) {
						DialogResult = WinForms::DialogResult.OK;
						Close();
					}

					// Checked even after an OK result, so a registration error still sets HitError
					// on this form.
					if (form.HitError) {
						HitError = true;
						Close();
					}
				}
			} catch (Exception ex) {
				// this event has to succeed, or else people stay trapped, so being
				// extra bulletproof
				logger.LogCritical(ex);
				HitError = true;
				Close();
			}
		}

		private void NagScreen_FormClosed(object sender, WinForms::FormClosedEventArgs e) => CloseButton_Click(sender, e);

		private void LinkLabel1_LinkClicked(object sender, System.EventArgs e) {
			// The default link covers both trial types; only the subscription types choose a
			// different one.
			string url = ResourceStrings.GetString(384356084);
			switch (_nagType) {
				case NagType.SubscriptionExpired: {
						url = ResourceStrings.GetString(384355939);
						break;
					}

				case NagType.SubscriptionExpiring: {
						url = ResourceStrings.GetString(384354795);
						break;
					}

				default: {
						break;
					}
			}

			try {
				System.Diagnostics.Process.Start(url);
			} catch (SysComp::Win32Exception ex) {
				// suppress, as this is a "non critical" failure here.
				if (ex.ErrorCode == -2147467259)
				{
					DialogHelper.ShowBox(this, ex.Message, string.Empty, WinForms::MessageBoxButtons.OK, WinForms::MessageBoxIcon.None);
				}
			} catch (Exception ex) {
				// Any other failure logs, sets HitError and closes, so the caller can tell the
				// reminder did not finish normally.
				logger.LogDebug(ex);
				HitError = true;
				Close();
			}
		}

		protected override void WndProc(ref WinForms::Message m) {
			base.WndProc(ref m);

			// Default processing runs first, so the hit-test result is known. Border results from
			// HTLEFT (10) to HTBOTTOMRIGHT (17) are replaced with HTERROR (18), which stops the
			// user from dragging any edge or corner to resize the form.
			if (m.Msg == WM_NCHITTEST) {
				int result = m.Result.ToInt32();

				if (result >= HTLEFT && result <= HTBOTTOMRIGHT) {
					m.Result = (System.IntPtr)18; // HTERROR https://msdn.microsoft.com/en-us/library/ms645618(v=vs.85).aspx
				}
			}
		}

		private void NagScreen_Load(object sender, System.EventArgs e) {
			try {
				// Shown before the blocking loop so the user sees the form while the label
				// flashes.
				Show();
				btnRegister.Enabled = true;

				if (_nagType == NagType.ActiveTrial || _nagType == NagType.ExpiredTrial)
				{
					System.Timers.Timer tim = new System.Timers.Timer();
					btnSubs.Enabled = false;
					btnClose.Enabled = false;
					Refresh();
					
					// Eight passes of a 500 ms sleep block the UI thread for about four seconds.
					// DoEvents lets each toggle repaint, and an even number of toggles ends with
					// the label visible again.
					for (int i = 0; i < 8; i++)
					{ 
						tim.Interval = 500;
						tim.Start();
						Thread.Sleep(500);
						lblFlashCall.Visible = (!lblFlashCall.Visible);
						WinForms::Application.DoEvents();
					}
				}

				lblFlashCall.Visible = true; 
				// Buy is re-enabled only where _isButtonVisible allows it; close is always
				// re-enabled.
				btnSubs.Enabled = _isButtonVisible;
				btnClose.Enabled = true;

				btnWebsite.Focus();
			} catch (Exception ex) {
				logger.LogDebug(ex);
				HitError = true;
				Close();
			}
		}

		/// <summary>
		///   Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// Disposes designer components only when disposing is true and the container exists.
			if (disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		///   Required method for Designer support - do not modify
		///   the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.btnSubs = new System.Windows.Forms.Button();
			this.lblFlashCall = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnRegister = new System.Windows.Forms.Button();
			this.lblMessage = new System.Windows.Forms.Label();
			this.btnWebsite = new System.Windows.Forms.Button();
			this.pctLogo = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pctLogo)).BeginInit();
			this.SuspendLayout();
			// btnSubs
			this.btnSubs.Location = new System.Drawing.Point(331, 322);
			this.btnSubs.Margin = new System.Windows.Forms.Padding(2);
			this.btnSubs.Name = ResourceStrings.GetString(384354578);
			this.btnSubs.Size = new System.Drawing.Size(100, 30);
			this.btnSubs.TabIndex = 1;
			this.btnSubs.Text = ResourceStrings.GetString(384356327);
			this.btnSubs.UseVisualStyleBackColor = true;
			this.btnSubs.Click += new System.EventHandler(this.BuyButton_Click);
			// lblFlashCall
			this.lblFlashCall.Font = new System.Drawing.Font(ResourceStrings.GetString(384348608), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFlashCall.Location = new System.Drawing.Point(12, 288);
			this.lblFlashCall.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblFlashCall.Name = ResourceStrings.GetString(384354685);
			this.lblFlashCall.Size = new System.Drawing.Size(421, 20);
			this.lblFlashCall.TabIndex = 6;
			this.lblFlashCall.Text = ResourceStrings.GetString(384354634);
			this.lblFlashCall.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// btnClose
			this.btnClose.Location = new System.Drawing.Point(121, 322);
			this.btnClose.Margin = new System.Windows.Forms.Padding(2);
			this.btnClose.Name = ResourceStrings.GetString(384354486);
			this.btnClose.Size = new System.Drawing.Size(99, 30);
			this.btnClose.TabIndex = 7;
			this.btnClose.Text = ResourceStrings.GetString(384340610);
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.CloseButton_Click);
			// btnRegister
			this.btnRegister.Location = new System.Drawing.Point(226, 322);
			this.btnRegister.Margin = new System.Windows.Forms.Padding(2);
			this.btnRegister.Name = ResourceStrings.GetString(384354437);
			this.btnRegister.Size = new System.Drawing.Size(99, 30);
			this.btnRegister.TabIndex = 8;
			this.btnRegister.Text = ResourceStrings.GetString(384354448);
			this.btnRegister.UseVisualStyleBackColor = true;
			this.btnRegister.Click += new System.EventHandler(this.RegisterButton_Click);
			// lblMessage
			this.lblMessage.Cursor = System.Windows.Forms.Cursors.AppStarting;
			this.lblMessage.Font = new System.Drawing.Font(ResourceStrings.GetString(384348608), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMessage.Location = new System.Drawing.Point(9, 268);
			this.lblMessage.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblMessage.Name = ResourceStrings.GetString(384354529);
			this.lblMessage.Size = new System.Drawing.Size(421, 20);
			this.lblMessage.TabIndex = 9;
			this.lblMessage.Text = ResourceStrings.GetString(384354509);
			this.lblMessage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// btnWebsite
			this.btnWebsite.Location = new System.Drawing.Point(16, 322);
			this.btnWebsite.Margin = new System.Windows.Forms.Padding(2);
			this.btnWebsite.Name = ResourceStrings.GetString(384354364);
			this.btnWebsite.Size = new System.Drawing.Size(99, 30);
			this.btnWebsite.TabIndex = 10;
			this.btnWebsite.Text = ResourceStrings.GetString(384356245);
			this.btnWebsite.UseVisualStyleBackColor = true;
			this.btnWebsite.Click += new System.EventHandler(this.LinkLabel1_LinkClicked);
			// pctLogo
			this.pctLogo.Image = (System.Drawing.Image)ToolbarImages.LoadImage5();
			this.pctLogo.Location = new System.Drawing.Point(12, 12);
			this.pctLogo.Margin = new System.Windows.Forms.Padding(2);
			this.pctLogo.Name = ResourceStrings.GetString(384354316);
			this.pctLogo.Size = new System.Drawing.Size(418, 240);
			this.pctLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pctLogo.TabIndex = 0;
			this.pctLogo.TabStop = false;
			// NagScreen
			this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(442, 364);
			this.ControlBox = false;
			this.Controls.Add(this.btnWebsite);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.btnRegister);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lblFlashCall);
			this.Controls.Add(this.btnSubs);
			this.Controls.Add(this.pctLogo);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.Font = new System.Drawing.Font(ResourceStrings.GetString(384348608), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(2);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = ResourceStrings.GetString(384354333);
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = ResourceStrings.GetString(384349925);
			this.Load += new System.EventHandler(this.NagScreen_Load);
			((System.ComponentModel.ISupportInitialize)(this.pctLogo)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion Windows Form Designer generated code
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox pctLogo;
		private System.Windows.Forms.Button btnSubs;
		private System.Windows.Forms.Label lblFlashCall;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnRegister;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.Button btnWebsite;
	}
}
