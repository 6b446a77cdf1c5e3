using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes;
using TorvoTor.PerfectIt.Gather.DataTypes;
using TorvoTor.PerfectIt.Interop.Word;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.Utilities;
using LanguageExt;
using PerfectIt.Models;
using System;
using System.Reactive;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using TracerAttributes;

namespace PerfectIt
{
	public partial class PerfectItTaskPane
	{
		/// <summary>
		/// Async void is required by the Click event signature; DispatchAndCatchWithContinue awaits
		/// the work, so faults are handled there and not raised on the UI thread.
		/// </summary>
		internal async void buttonMultiStart_Click(object sender, EventArgs e)
		{
			await DispatchAndCatchWithContinue(async () => StartMultiCheck(), () =>
			{
			});
		}

		// Repeat of reviewTextToolStripMenuItem_Click: the copy in PerfectItTaskPane.RunAllTestsAndFixArrays.cs, whose RunAllTests the first commit holds whole, is built; this one stays out.
#if PIT_REPEAT
		public async void reviewTextToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Set the Word application before the inspection runs, so the inspection works on the
			// current Word instance.
			SetWordApp();
			await DispatchAndCatchWithContinue(async () => await InspectExtendedAsync(0), () =>
			{
			});
		}
#endif
	}
}
