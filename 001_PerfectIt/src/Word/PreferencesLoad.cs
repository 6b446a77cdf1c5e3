// Written new: the keyboard tips the Word task pane shows on Alt+1 in its additional-tasks tab when the ShowTips
// preference is on (PerfectItTaskPane.KeyboardAndDocText.cs); the first commit does not hold it. The tips name the keys that the
// pane's keyboard handler takes there.
using TorvoTor.Controls.Helpers;

namespace PerfectIt
{
    public class PreferencesLoad
    {
        private const string Tips =
            "Alt+2 moves to the task list.\r\n" +
            "Up and Down move between the additional tasks.\r\n" +
            "` (backtick) moves to the search box.";

        public void ShowTips(PerfectItTaskPane pane)
        {
            DialogHelper.ShowBox(pane, Tips, "Tips");
        }
    }
}
