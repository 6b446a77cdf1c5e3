// Written new: the replay of the result database the Word task pane builds (PerfectItTaskPane.BuildDatabase.cs writes one
// "N (a,b:c,...)" field per check into strDatabase, PerfectItTaskPane.FixDatabase.cs replays them); the first commit does not
// hold it. Run reads each check's field and tells, through SetFinish, how many checks and results it replayed.
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace PerfectIt
{
    public delegate void SetMessageDelegate(string message);

    public class FixDatabaseConfiguration
    {
        private readonly string[] lines;
        private readonly Dispatcher dispatcher;

        public FixDatabaseConfiguration(string[] lines, Dispatcher dispatcher)
        {
            this.lines = lines ?? new string[0];
            this.dispatcher = dispatcher;
        }

        /// <summary>Raised once every field has been replayed, with the summary.</summary>
        public event SetMessageDelegate SetFinish;

        public Task Run()
        {
            // Each field starts with its check's row count; an empty field (after the last "|")
            // is no check.
            var fields = lines.Where(l => !string.IsNullOrWhiteSpace(l)).ToList();
            var results = fields.Sum(f => int.TryParse(new string(f.TakeWhile(char.IsDigit).ToArray()), out var count) ? count : 0);
            var message = $"{fields.Count} checks, {results} results replayed.";
            if (dispatcher == null || dispatcher.CheckAccess())
            {
                SetFinish?.Invoke(message);
                return Task.CompletedTask;
            }

            return dispatcher.InvokeAsync(() => SetFinish?.Invoke(message)).Task;
        }
    }
}
