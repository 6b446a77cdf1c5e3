/*
 * A modal Windows Forms dialog that collects a user name, email address and license key, checks
 * them, and passes them to the injected license registration service, which verifies and installs
 * the license. A verified key goes through trial, activation and expiry checks before
 * InstallLicense runs, and ReadInstalledLicense then confirms what was stored. Most paths that
 * reach the end of the flow set DialogResult to OK and close. Browser-launch failures and
 * unexpected exceptions are logged, set HitError and close the form, so the caller can inspect
 * HitError after the dialog returns. Validation failures return early and leave the dialog open so
 * the user can correct the fields.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using TorvoTor.Controls;
using TorvoTor.Logging;
using TorvoTor.Controls.Helpers;
using TorvoTor.Licensing.Core;
using TorvoTor.Licensing.Core.Extensions;
using PerfectIt.Licensing;
using TorvoTor.Licensing.DataTypes;
using PerfectIt.Helpers;
using TorvoTor.Controls.Utilities;
using TorvoTor.Licensing.Core.Models;

namespace PerfectIt
{
    /// <summary>
    /// Form to enter the user name and license key.
    /// </summary>
    public class RegisterForm : Form
    {
        /// <summary>
        /// Compared with Win32Exception.ErrorCode when Process.Start fails; only this code produces
        /// a message box, and any other Win32Exception code is caught with no message and no change
        /// to HitError.
        /// </summary>
        private const Int32 UnspecifiedError = -2147467259;

        /// <summary>
        /// Receives the exception from each of the three catch-all handlers at debug level.
        /// </summary>
        private readonly ILoggerService _logger;
        /// <summary>
        /// Supplies VerifyLicense, InstallLicense, ReadInstalledLicense and its own HitError flag,
        /// which btnContinue_Click copies into this form's HitError.
        /// </summary>
        private readonly ILicenseRegistration _licenseRegistration;
        /// <summary>
        /// Its CurrentLicense is overwritten with the entered data as soon as VerifyLicense
        /// succeeds, before the trial, activation and expiry checks run.
        /// </summary>
        private readonly ILicenseModel _licenseModel;
        /// <summary>
        /// Called only for timed licenses whose properties require activation.
        /// </summary>
        private readonly ILicenseActivationService _licenseActivationService;

        private IContainer components = null;
        private Label lblLicenseKey;
        private ExTextBox txtLicenseKey;
        private Label lblEmailAddress;
        private ExTextBox txtEmailAddress;
        private Label lblUsername;
        private ExTextBox txtUsername;
        private Label lblInstructions;
        private Button btnContinue;
        private Button btnHelp;
        private Button btnCancel;

        /// <summary>
        /// Create a new registration form for reading the license.
        /// </summary>
        public RegisterForm(ILoggerService logger,
            ILicenseActivationService licenseActivationService,
            ILicenseRegistration licenseRegistration,
            ILicenseModel licenseModel)
        {
            _logger = logger;
            _licenseActivationService = licenseActivationService;
            _licenseRegistration = licenseRegistration;
            _licenseModel = licenseModel;
            // Runs after the services are stored; it creates every control and attaches the Click
            // handlers, so no handler can fire before the dependencies exist.
            InitializeComponent();
        }

        /// <summary>
        /// Whether the license load form hit an error.
        /// </summary>
        public Boolean HitError { get; set; }

        /// <summary>
        /// Handle the purchase button by opening the purchase site.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void btnCancel_Click(Object sender, EventArgs e)
        {
            // Passing false selects the purchase URL rather than the trial-expiration URL.
            OpenPerfectItProductActivationPage(false);
        }

        /// <summary>
        /// Handle WndProc to stop the form being resized from its edges.
        /// </summary>
        /// <param name="m">Message.</param>
        protected override void WndProc(ref Message m)
        {
            // The base call runs first so that m.Result holds the default hit-test answer, which
            // the check below then rewrites.
            base.WndProc(ref m);
            // WM_NCHITTEST
            if (m.Msg == 0x84)
            {
                var result = m.Result.ToInt32();
                // Resize areas (HTLEFT to HTBOTTOMRIGHT) are reported as the border (HTBORDER).
                if (result >= 10 && result <= 17)
                    m.Result = (IntPtr) 18;
            }
        }

        /// <summary>
        /// Opens the documentation site for PerfectIt in the default browser. 
        /// </summary>
        private void OpenPerfectItDocumentationSite()
        {
            // The URL is fetched outside the try block, so only the launch itself is covered by
            // the handlers below.
            var url = PerfectItHelpers.GetPerfectItDocumentationSite();
            try
            {
                Process.Start(url);
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                // Only this error code shows the "cannot find your default web browser" message;
                // other Win32 errors pass without any message.
                if (ex.ErrorCode == UnspecifiedError)
                {
                    DialogHelper.ShowBox(this, Resources.RegisterForm_OpenPerfectItHelpSite_Register_Cannot_find_your_default_web_browser_, string.Empty);
                }
            }
            catch(Exception ex)
            {
                // Any non-Win32 failure is treated as fatal: it is logged, HitError is set for the
                // caller, and the dialog closes.
                _logger.LogDebug(ex);
                HitError = true;
                Close();
            }
        }

        /// <summary>
        /// Opens the purchase site for PerfectIt in the default browser. 
        /// </summary>
        /// <param name="isTrailExpired">bool parameter checks whether to open trial expire site or purchase site</param>
        private void OpenPerfectItProductActivationPage(Boolean isTrailExpired)
        {
            // The purchase URL is the default, and the flag swaps it for the trial-expiration URL;
            // for example, true opens the expiration page.
            var url = PerfectItHelpers.GetPerfectItPurchaseSite();
            if (isTrailExpired)
                url = PerfectItHelpers.GetPerfectItTrialExpirationUrl();
            try
            {
                Process.Start(url);
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                if (ex.ErrorCode == UnspecifiedError)
                {
                    // For the purchase page the exception's own message is shown, and for the
                    // trial page the browser-not-found resource text is shown.
                    if (!isTrailExpired)
                        DialogHelper.ShowBox(this, ex.Message, string.Empty);
                    else
                        DialogHelper.ShowBox(this, Resources.RegisterForm_OpenPerfectItHelpSite_Register_Cannot_find_your_default_web_browser_, string.Empty);
                }
            }
            catch (Exception ex)
            {
                _logger.LogDebug(ex);
                HitError = true;
                Close();
            }
        }

        /// <summary>
        /// Handle form cancel event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void btnHelp_Click(Object sender, EventArgs e)
        {
            // Closes with Cancel without touching the license model or the registration service.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Handle Continue button being clicked
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void btnContinue_Click(Object sender, EventArgs e)
        {
            // The whole flow is wrapped so that any unexpected exception ends in the catch below,
            // which logs it, sets HitError and closes the form.
            try
            {
                // Get data entered in form
                var licenseData = new LicenseData
                {
                    Email = txtEmailAddress.Text,
                    Name = txtUsername.Text,
                    Key = txtLicenseKey.Text,
                };
                // Check the user name is valid
                if(!licenseData.IsNameValid())
                {
                    // The name is checked as typed, before any trimming; returning here keeps the
                    // dialog open so the user can edit the fields.
                    DialogHelper.ShowBox(this, Resources.RegisterForm_btnContinue_Click_Error__Include_a_valid_user_name,
                        Resources.RegisterForm_btnContinue_Click_Registration);
                    return;
                }

                // Email and key are trimmed before validation and the null/empty guard avoids
                // calling Trim on null; for example, "  AB-12  " becomes "AB-12". The name is left
                // untrimmed.
                if(!String.IsNullOrEmpty(licenseData.Email)) licenseData.Email = licenseData.Email.Trim();
                if(!String.IsNullOrEmpty(licenseData.Key)) licenseData.Key = licenseData.Key.Trim();

                // Check the email and key are valid
                if(!licenseData.IsEmailValid())
                {
                    DialogHelper.ShowBox(this, Resources.RegisterForm_btnContinue_Click_Error__Include_a_valid_email_address,
                        Resources.RegisterForm_btnContinue_Click_Registration);
                    return;
                }
                // Checked after trimming, so a key made only of spaces, such as "   ", becomes
                // empty and is rejected here.
                if(String.IsNullOrEmpty(licenseData.Key))
                {
                    DialogHelper.ShowBox(this, Resources.RegisterForm_btnContinue_Click_Error__Include_a_valid_license_key,
                        Resources.RegisterForm_btnContinue_Click_Registration);
                    return;
                }

                // Check licensod key is valid
                if (_licenseRegistration.VerifyLicense(licenseData))
                {
                    // Set current license values
                    _licenseModel.CurrentLicense = licenseData;

                    // LicenseType is read from the object just verified. A trial key shows a
                    // message and then falls through to the OK result below, with CurrentLicense
                    // still set to the trial data.
                    if (_licenseModel.CurrentLicense.LicenseType == LicenseType.Trial)
                    {
                        // this is the trial license key, do not process it
                        DialogHelper.ShowBox(this,
                            Resources.RegisterForm_btnContinue_Click__Error__The_key_you_provided_is_the_trial_key__Please_input_your_purchase_license_key,
                            string.Empty);
                    }
                    else
                    {
                        // The && operator short-circuits, so the cast to TimedLicenseProperties
                        // only runs when LicenseVersion is Timed.
                        if (_licenseModel.CurrentLicense.LicenseVersion == LicenseVersion.Timed
                            && ((TimedLicenseProperties)_licenseModel.CurrentLicense.LicenseProperties).ActivationRequired)
                        {
                            // Passes the email text box contents as typed, not the trimmed
                            // licenseData.Email, and casts CurrentLicense to ActivationKey.
                            var isActivated = _licenseActivationService.ActivateLicense(txtEmailAddress.Text, (ActivationKey)_licenseModel.CurrentLicense);
                            if (!isActivated)
                            {
                                // Something went wrong when trying to activation license for the input values
                                DialogHelper.ShowBox(this,
                                    Resources.RegisterForm_btnContinue_Click__Error__PerfectIt_could_not_activate_the_license_for_the_provided_values__Please_reenter_the_values,
                                    string.Empty);

                                // Leaves the dialog open for re-entry; CurrentLicense keeps the
                                // values that failed to activate.
                                return;
                            }
                        }

                        // Activation runs before this expiry check. The test is strictly less than
                        // today, so a license whose Expiry equals today's date is still accepted.
                        if (_licenseModel.CurrentLicense.LicenseVersion == LicenseVersion.Timed
                            && ((TimedLicenseProperties)_licenseModel.CurrentLicense.LicenseProperties).Expiry < System.DateTime.Today)
                        {
                            // this is an expired license, do not process it
                            var expiryResult = DialogHelper.ShowBox(this,
                                Resources.RegisterForm_btnContinue_Click__Error__This_license_key_has_expired__Please_obtain_a_new_valid_license_to_use_PerfectIt_,
                                Resources.PerfectIt,
                                MessageBoxButtons.YesNo);

                            // Yes opens the purchase page; with either answer the method returns
                            // below and the dialog stays open.
                            if (DialogHelper.IsYesOrOK(expiryResult))
                            {
                                OpenPerfectItProductActivationPage(false);
                            }

                            return;
                        }

                        // Try to install it
                        _licenseRegistration.InstallLicense(_licenseModel.CurrentLicense);

                        // Verify it was installed
                        var installed = _licenseRegistration.ReadInstalledLicense();
                        // The null-conditional operator turns "nothing installed" into a null key,
                        // which never equals the entered key, so that case is reported as a save
                        // failure.
                        if (installed?.Key != _licenseModel.CurrentLicense.Key)
                        {
                            // Something went wrong - this shouldn't happen so report it
                            DialogHelper.ShowBox(this,
                                Resources.RegisterForm_btnContinue_Click__Error__Could_not_save_license_to_registry_for_unknown_reason,
                                Resources.RegisterForm_btnContinue_Click__Error);
                        }
                        else
                        {
                            // all good!
                            DialogHelper.ShowBox(this, $"{VersionHelper.Name}{Resources.RegisterForm_btnContinue_Click__installed_and_ready_to_use}",
                                string.Empty);
                        }
                    }

                    // Reached after the trial message, the save-failure message and the success
                    // message alike, so the caller receives OK on all three paths.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    // Error reading server license server
                    if (_licenseRegistration.HitError)
                    {
                        // Copies the registration service's error flag so the caller can tell a
                        // service failure from an invalid key, then closes without showing a
                        // message.
                        HitError = true;
                        Close();
                        return;
                    }

                    // Otherwise license key is not valid
                    if (licenseData.LicenseType != LicenseType.Invalid && licenseData.LicenseVersion != 0)
                    {
                        // Reached only when the type is not Invalid and the version is non-zero.
                        // Standalone uses a literal phrase, Server has its own resource, Domain,
                        // SaaS and Timed share the domain resource, and any other value uses the
                        // product resource.
                        var keyType = licenseData.LicenseVersion switch
                        {
                            LicenseVersion.Standalone => @"standalone computer",
                            LicenseVersion.Server => Resources.RegisterForm_btnContinue_Click_Error__The_license_key_you_have_entered___server_,
                            LicenseVersion.Domain => Resources.RegisterForm_btnContinue_Click_Error__The_license_key_you_have_entered___domain_,
                            LicenseVersion.SaaS => Resources.RegisterForm_btnContinue_Click_Error__The_license_key_you_have_entered___domain_,
                            LicenseVersion.Timed => Resources.RegisterForm_btnContinue_Click_Error__The_license_key_you_have_entered___domain_,
                            _ => Resources.RegisterForm_btnContinue_Click_product_,
                        };

                        // Show a dialog saying that the wrong key was entered and offering the ability to purchase a new one
                        var result = DialogHelper.ShowBox(this,
                            Resources.RegisterForm_btnContinue_Click_Error__The_license_key_you_have_entered_is_not_suitable___is_configured_for_ + keyType + Resources.RegisterForm_btnContinue_Click__Do_you_need_to_purchase_a_license_for + VersionHelper.Name + Resources.RegisterForm_btnContinue_Click_,
                            Resources.PerfectIt, MessageBoxButtons.YesNo);

                        if (DialogHelper.IsYesOrOK(result))
                        {
                            // Passing true opens the trial-expiration URL rather than the purchase
                            // URL.
                            OpenPerfectItProductActivationPage(true);
                        }
                    }
                    else
                    {
                        // Otherwise just show a simple error
                        DialogHelper.ShowBox(this, Resources.RegisterForm_btnContinue_Click_Error__The_license_key_you_have_entered_is_not_valid__Please_reenter_the_information_provided_, Resources.Windows_errordlgtitle);
                    }
                }
            }
            // This shouldn't really happen but catch them just in case
            catch (Exception ex)
            {
                // Also catches failures raised by the dialogs or services above; any of them ends
                // the dialog with HitError set.
                _logger.LogDebug(ex);
                HitError = true;
                Close();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container only when called from Dispose(true) and
            // the container was created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a fixed-size layout in which labels and buttons start with empty text. Tab order
        /// runs from the name field to the email field, then the key field, then the three buttons.
        /// ControlBox is false, so the dialog is left only through its buttons. The size grip is
        /// hidden, and together with WndProc this keeps the window from being resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblLicenseKey = new Label();
            this.txtLicenseKey = new ExTextBox();
            this.lblEmailAddress = new Label();
            this.txtEmailAddress = new ExTextBox();
            this.lblUsername = new Label();
            this.txtUsername = new ExTextBox();
            this.lblInstructions = new Label();
            this.btnContinue = new Button();
            this.btnHelp = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblLicenseKey
            // 
            this.lblLicenseKey.AutoSize = true;
            this.lblLicenseKey.Location = new Point(12, 120);
            this.lblLicenseKey.Margin = new Padding(2, 0, 2, 0);
            this.lblLicenseKey.Name = "lblLicenseKey";
            this.lblLicenseKey.Size = new Size(68, 15);
            this.lblLicenseKey.TabIndex = 19;
            this.lblLicenseKey.Text = string.Empty;
            // 
            // txtLicenseKey
            // 
            this.txtLicenseKey.BackColor = SystemColors.Window;
            this.txtLicenseKey.BorderColor = Color.DarkGray;
            this.txtLicenseKey.ErrorBorder = false;
            this.txtLicenseKey.Location = new Point(111, 116);
            this.txtLicenseKey.Margin = new Padding(2);
            this.txtLicenseKey.MultiLine = false;
            this.txtLicenseKey.Name = "txtLicenseKey";
            this.txtLicenseKey.Padding = new Padding(5);
            this.txtLicenseKey.Size = new Size(261, 26);
            this.txtLicenseKey.TabIndex = 18;
            // 
            // lblEmailAddress
            // 
            this.lblEmailAddress.AutoSize = true;
            this.lblEmailAddress.Location = new Point(12, 85);
            this.lblEmailAddress.Margin = new Padding(2, 0, 2, 0);
            this.lblEmailAddress.Name = "lblEmailAddress";
            this.lblEmailAddress.Size = new Size(36, 15);
            this.lblEmailAddress.TabIndex = 17;
            this.lblEmailAddress.Text = string.Empty;
            // 
            // txtEmailAddress
            // 
            this.txtEmailAddress.BackColor = SystemColors.Window;
            this.txtEmailAddress.BorderColor = Color.DarkGray;
            this.txtEmailAddress.ErrorBorder = false;
            this.txtEmailAddress.Location = new Point(111, 81);
            this.txtEmailAddress.Margin = new Padding(2);
            this.txtEmailAddress.MultiLine = false;
            this.txtEmailAddress.Name = "txtEmailAddress";
            this.txtEmailAddress.Padding = new Padding(5);
            this.txtEmailAddress.Size = new Size(261, 26);
            this.txtEmailAddress.TabIndex = 16;
            // 
            // lblUsername
            // 
            this.lblUsername.AutoSize = true;
            this.lblUsername.Location = new Point(12, 50);
            this.lblUsername.Margin = new Padding(2, 0, 2, 0);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new Size(39, 15);
            this.lblUsername.TabIndex = 14;
            this.lblUsername.Text = string.Empty;
            // 
            // txtUsername
            // 
            this.txtUsername.BackColor = SystemColors.Window;
            this.txtUsername.BorderColor = Color.DarkGray;
            this.txtUsername.ErrorBorder = false;
            this.txtUsername.Location = new Point(111, 46);
            this.txtUsername.Margin = new Padding(2);
            this.txtUsername.MultiLine = false;
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Padding = new Padding(5);
            this.txtUsername.Size = new Size(261, 26);
            this.txtUsername.TabIndex = 15;
            // 
            // lblInstructions
            // 
            this.lblInstructions.AutoSize = true;
            this.lblInstructions.Location = new Point(8, 16);
            this.lblInstructions.Margin = new Padding(2, 0, 2, 0);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Size = new Size(289, 15);
            this.lblInstructions.TabIndex = 20;
            this.lblInstructions.Text = string.Empty;
            // 
            // btnContinue
            // 
            this.btnContinue.Location = new Point(15, 160);
            this.btnContinue.Margin = new Padding(2);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new Size(116, 30);
            this.btnContinue.TabIndex = 21;
            this.btnContinue.Text = string.Empty;
            this.btnContinue.UseVisualStyleBackColor = true;
            this.btnContinue.Click += new EventHandler(this.btnContinue_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new Point(254, 160);
            this.btnHelp.Margin = new Padding(2);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new Size(118, 30);
            this.btnHelp.TabIndex = 22;
            this.btnHelp.Text = string.Empty;
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(135, 160);
            this.btnCancel.Margin = new Padding(2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(115, 30);
            this.btnCancel.TabIndex = 23;
            this.btnCancel.Text = string.Empty;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // RegisterForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(382, 202);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnContinue);
            this.Controls.Add(this.lblInstructions);
            this.Controls.Add(this.lblLicenseKey);
            this.Controls.Add(this.txtLicenseKey);
            this.Controls.Add(this.lblEmailAddress);
            this.Controls.Add(this.txtEmailAddress);
            this.Controls.Add(this.lblUsername);
            this.Controls.Add(this.txtUsername);
            this.Font = new Font(SystemFonts.MessageBoxFont.FontFamily, 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Margin = new Padding(2);
            this.Name = "RegisterForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = string.Empty;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
