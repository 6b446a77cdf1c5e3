using System.Linq;
using System.Windows.Forms;
using PerfectIt.Word.TaskPaneUI;
using Xunit;

namespace PerfectIt.Tests.WordTaskPane
{
    // The Word pane's task list stacks its five lists in one panel; only the front one is seen.
    public class TaskListContainerPaneTests
    {
        private static ListBox List(Control pane, string name) => (ListBox)pane.Controls.Find(name, true).Single();

        [Fact]
        public void OnlyTheFrontListIsTheTopOne()
        {
            using (var pane = new TaskListContainerPane())
            {
                Assert.True(pane.IsItTopListbox(List(pane, "AdditionalTasksListbox")));
                Assert.False(pane.IsItTopListbox(List(pane, "MainMatchListbox")));

                List(pane, "MainMatchListbox").BringToFront();

                Assert.True(pane.IsItTopListbox(List(pane, "MainMatchListbox")));
                Assert.False(pane.IsItTopListbox(List(pane, "AdditionalTasksListbox")));
            }
        }
    }
}
