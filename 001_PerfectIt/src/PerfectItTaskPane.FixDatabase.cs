/*
 * Replays the records collected in strDatabase. The text is split on '|' and handed, with the
 * dispatcher, to a FixDatabaseConfiguration, whose Run does the work and whose finish event
 * reports through ShowProgressFinish.
 */
using TorvoTor.Logging;
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.PerfectIt.Core.Services;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Interop.Word;
using Microsoft.Win32;
using System;
using System.Collections.Concurrent;
using System.Diagnostics.Eventing.Reader;
using System.Threading.Tasks;
using System.Windows.Forms;
using Task = System.Threading.Tasks.Task;
using Word = TorvoTor.PerfectIt.Interop.Word;

namespace PerfectIt
{
    #region Fix Database
    public partial class PerfectItTaskPane
    {
        async Task LoopThroughFixDatabase(EventArgs e)
        {            
            // The dispatcher call returns the lambda's task, so the second await waits for Run
            // itself to complete.
            await await this.dispatcher.InvokeAsync(async () =>
            {
                String[] aLines = strDatabase.Split( '|' ); 
                this.fixDatabase = new FixDatabaseConfiguration(aLines, dispatcher);
                // The handler is attached before Run starts, so a finish raised during the run
                // reaches ShowProgressFinish.
                this.fixDatabase.SetFinish += new SetMessageDelegate(this.ShowProgressFinish);

                await this.fixDatabase.Run();
            });
        }
    }
    #endregion
}
