/*
 * Builds the commands that the ZeroUniqueId transform produces for a style and applies them
 * through the style service while a wait form shows progress. A Failure from the command builder
 * is returned without showing any form.
 */
using TorvoTor.Controls.Forms;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Application;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes;
using TorvoTor.PerfectIt.Styles.Helpers;
using LanguageExt;
using System;
using System.Collections.Generic;
using System.Linq;
using TorvoTor.PerfectIt.StyleSheetEditor.Transforms;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Helpers
{
    public static class ZeroUniqueIdTransformUIRunner
	{
        private static LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(ZeroUniqueIdTransformUIRunner));

		public static Either<Failure, StyleDefinition> RunTransform(AppName applicationName, IStyleReaderWriterService styleService, StyleDefinition style)
		{
            return ZeroUniqueIdCommandsBuilderTransform.Transform(style)
                .Bind(m => UIRunner(applicationName, styleService, style, m));
        }
            
		private static Either<Failure, StyleDefinition> UIRunner(AppName applicationName, IStyleReaderWriterService styleService, StyleDefinition style, IEnumerable<StyleCommand> commands)
		{
			// When the transform yields no commands, no form is shown and the original style is
			// returned unchanged.
			if (commands.Any())
			{
				using (var waitForm = new WaitForm(string.Empty, "Validating style with Microsoft Word..."))
				{
					try
					{
						waitForm.Show();

						// After the reset, the three steps pass increments of 25, 75 and 100, with
						// pauses of zero, two and one seconds.
						waitForm.ResetProgress();
						waitForm.TrackProgress(string.Empty, 25);
						// A Failure from ProcessCommandsAndReturnStyle is kept in postCommands and
						// returned after the completion step still runs.
						var postCommands = waitForm.TrackProgress<StyleDefinition>(() => styleService.ProcessCommandsAndReturnStyle(commands, style.Id),
							$"Generating Unique Ids for all IDs in {applicationName}",
							75, TimeSpan.FromSeconds(2));

						waitForm.TrackProgress("Complete, Updating List.", 100, TimeSpan.FromSeconds(1));
						return postCommands;
					}
					finally
					{
						// Hiding in finally closes the form even if processing throws, before the
						// using block disposes it.
						waitForm?.Hide();
					}
				}
			}
			return style;
		}
	}
}
