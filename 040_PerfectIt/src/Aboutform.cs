using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Core.Helpers;
using System;
using System.Diagnostics;
using System.Windows.Forms;
using PerfectIt.Helpers;

namespace PerfectIt
{
	/// <summary>
	/// Form that displays information about PerfectIt.
	/// </summary>
	public partial class AboutForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// One logger is shared by every instance of the form.
		/// </summary>
		private static LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(AboutForm));

		/// <summary>
		/// Initializes a new instance of the <see cref="AboutForm" /> class.
		/// </summary>
		public AboutForm(IFeaturesService featuresService, string nameOfLicense, string typeOfLicense, DateTime expiry)
		{
			Log.TraceEnter(
				 nameof(AboutForm),
				 null,
				 new[] { nameof(featuresService), nameof(nameOfLicense), nameof(typeOfLicense), nameof(expiry) },
				 new object[] { featuresService, nameOfLicense, typeOfLicense, expiry });
			// Raw timestamp taken before any work, so the leave trace covers the whole constructor
			// including a failed one.
			var timer = Stopwatch.GetTimestamp();
			components = null;

			try
			{

				// Init components within the designer
				InitializeComponent();

				// Update the year on the copyright notice.
				this.copyrightLabel.Text = string.Format(ResourceStrings.GetString(384349980), DateTime.Today.Year);

				// Update version number
				this.label3.Text = $"{ResourceStrings.GetString(384350066)}{VersionHelper.FullVersionText}" +
								   $"{ResourceStrings.GetString(384350018)}" +
								VersionHelper.BuildType;

				// Appends to the designer caption, so each label reads as its prefix followed by
				// the value.
				licenseTypeTextBox.Text += typeOfLicense;
				licenseNameTextBox.Text += nameOfLicense;
				// DateTime.MinValue marks a licence with no expiry date.
				if (expiry == DateTime.MinValue)
				{
					// Perpetual license
					licenseExpiryTextBox.Text += ResourceStrings.GetString(384350040);
				}
				else
				{
					licenseExpiryTextBox.Visible = true;
					licenseExpiryTextBox.Text += expiry.ToLongDateString();
				}

				// When this feature is on, the group box and window captions are replaced with
				// other resource strings.
				if (featuresService.IsSolriza())
				{
					this.versionGroupBox.Text = ResourceStrings.GetString(384349856);
					this.Text = ResourceStrings.GetString(384349878);
				}
			}
			catch (Exception ex)
			{
				// The exit is traced with the exception before rethrowing, so failed constructions
				// still log their duration.
				Log.TraceLeave(
					 nameof(AboutForm),
					 null,
					 timer, Stopwatch.GetTimestamp(),
					 new[] { "Exception" },
					 new object[] { ex });
				// Bare throw keeps the original stack trace.
				throw;
			}
			Log.TraceLeave(
				 nameof(AboutForm),
				 null,
				 timer, Stopwatch.GetTimestamp(),
				 null,
				 null);
		}

		/// <summary>
		/// Processes Windows messages.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			// The base handler runs first so its hit-test result can be read and rewritten below.
			base.WndProc(ref m);

			//  Report the sizing borders as a plain border so that the form cannot be resized.

			const int WM_NCHITTEST = 0x0084;
			const int HTLEFT = 10;
			const int HTBOTTOMRIGHT = 17;
			const int HTBORDER = 18;

			if ((m.Msg == WM_NCHITTEST))
			{
				var hitTest = m.Result.ToInt32();
				// Codes 10 to 17 are the sizing edges and corners; mapping them to a plain border
				// stops the user from resizing the dialog.
				if (hitTest >= HTLEFT && hitTest <= HTBOTTOMRIGHT)
				{
					m.Result = new System.IntPtr(HTBORDER);
				}
			}
		}
		private void OKBtn_Click(object sender, EventArgs e)
		{
			DialogResult = System.Windows.Forms.DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is set to null in the constructor, so this guards against a form that
			// never created a container.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	} // AboutForm
}
