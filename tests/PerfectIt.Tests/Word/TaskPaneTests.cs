using PerfectIt.Shared.Extensions;
using Xunit;
using ThemeColor = TorvoTor.PerfectIt.DataTypes.Themes.Color;

namespace PerfectIt.Tests.Word
{
    public class TaskPaneTests
    {
        // The pane paints its controls from the theme's colours: each channel lands where it
        // belongs, alpha first as FromArgb takes it.
        [Fact]
        public void ThemeColourKeepsItsChannels()
        {
            var c = new ThemeColor(10, 20, 30, 40).ToColor();

            Assert.Equal((10, 20, 30, 40), (c.A, c.R, c.G, c.B));
        }
    }
}
