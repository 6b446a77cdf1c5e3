using System.Drawing;
using System.Linq;
using PerfectIt.Word.TaskPaneUI;
using Xunit;

namespace PerfectIt.Tests.WordTaskPane
{
    // The pane's vertical container: the table under the header fills the room left, or keeps the
    // minimum the pane works out (its delegate wins over a stored one) and the container scrolls.
    public class VerticalContainerTests
    {
        [Fact]
        public void TheTableFillsTheRoomLeftOrKeepsItsMinimumAndScrolls()
        {
            using (var container = new VerticalContainer())
            {
                var table = (VerticalTableLayout)container.Controls.Find("LayoutPanel", true).Single();
                var header = container.Controls.Find("HeaderPanel", true).Single().Height;
                table.MinimumSize = new Size(0, 100);
                table.GetMinimumSize = () => new Size(0, 400);

                container.Height = header + 500;
                Assert.Equal((500, false), (table.Height, container.AutoScroll));

                container.Height = header + 300;
                Assert.Equal((400, true), (table.Height, container.AutoScroll));
            }
        }

        // A hidden container whose window is not made yet still shows when asked to show later.
        [Fact]
        public void ShowAsyncShowsAHiddenContainerWithoutAHandle()
        {
            using (var container = new VerticalContainer())
            {
                container.Visible = false;
                container.ShowAsync(0);
                var until = System.DateTime.Now.AddSeconds(5);
                while (!container.Visible && System.DateTime.Now < until)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                Assert.True(container.Visible);
            }
        }
    }
}
