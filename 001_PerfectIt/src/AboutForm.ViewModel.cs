using System;
using TorvoTor.PerfectIt.UI.Winforms.ViewModels;

namespace PerfectIt
{
	// Written anew: the add-in opens the about box (brought in from 040) with a view model, which
	// 040's form does not take. This constructor fills the same labels from the view model.
	public partial class AboutForm
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AboutForm" /> class from a view model.
		/// </summary>
		public AboutForm(AboutFormViewModel viewModel)
		{
			components = null;

			InitializeComponent();

			this.Text = viewModel.Title;
			this.copyrightLabel.Text = string.Format(ResourceStrings.GetString(384349980), DateTime.Today.Year);
			this.label3.Text = viewModel.Version;

			licenseTypeTextBox.Text += viewModel.LicenseType;
			licenseNameTextBox.Text += viewModel.LicensedTo;
			// DateTime.MinValue marks a licence with no expiry date.
			if (viewModel.LicenseExpires == DateTime.MinValue)
			{
				licenseExpiryTextBox.Text += ResourceStrings.GetString(384350040);
			}
			else
			{
				licenseExpiryTextBox.Visible = true;
				licenseExpiryTextBox.Text += viewModel.LicenseExpires.ToLongDateString();
			}
		}
	}
}
