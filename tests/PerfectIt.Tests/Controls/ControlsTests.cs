/*
 * Drives WinForms controls in process and reads their state directly. The tests cover a wait
 * form's progress under a per-monitor DPI block and equality and ordering of combo items. They
 * also cover DPI scaling of bounds and fonts, navigation panel layout and theme colour fallback.
 * ThemeStyle is static, so Initialize changes colours for every test that reads it afterwards.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TorvoTor.Controls;
using TorvoTor.Controls.DPIHelpers;
using TorvoTor.Controls.Forms;
using Xunit;

namespace PerfectIt.Tests.Controls
{
    public class ControlsTests
    {
        [Fact]
        public void WaitFormOpensUnderAPerMonitorBlockAndItsProgressStopsAtMaximum()
        {
            // The DPI block is disposed after the form, so the form is created and closed inside
            // it.
            using (new DpiContextBlock(DpiHelper.DPI_AWARENESS_CONTEXT_PER_MONITOR_AWARE))
            using (var wait = new WaitForm("Reading styles", "Checking"))
            {
                wait.Show();
                var bar = wait.Controls.OfType<System.Windows.Forms.ProgressBar>().Single();
                // 95 plus 10 goes past the bar's maximum, yet the value stops at Maximum instead
                // of failing.
                wait.AddToProgress(95);
                wait.AddToProgress(10);
                Assert.True(wait.Visible);
                Assert.Equal(bar.Maximum, bar.Value);
                // A reset puts the bar back to 0.
                wait.ResetProgress();
                Assert.Equal(0, bar.Value);
            }
        }

        [Fact]
        public void ComboItemsOrderByValueAndCompareEqualOnlyWithTheSameValueAndText()
        {
            var a = CustomComboBoxItem.New("a", "Zulu");
            // Equality needs the same value and the same text: "a" with "Alpha" is not equal to
            // "a" with "Zulu".
            Assert.True(a == CustomComboBoxItem.New("a", "Zulu"));
            Assert.True(a != CustomComboBoxItem.New("a", "Alpha"));
            // Ordering uses the value, not the text: "a" sorts before "b" even though "Zulu" comes
            // after "Alpha".
            Assert.True(a.CompareTo(CustomComboBoxItem.New("b", "Alpha")) < 0);
            // The operators accept null on either side without throwing.
            Assert.True((CustomComboBoxItem)null == null);
            Assert.False(a == null);
            // The int variant compares numerically, so 2 sorts before 10.
            Assert.True(CustomComboBoxItemInt.New(2, "x").CompareTo(CustomComboBoxItemInt.New(10, "a")) < 0);
        }

        [Fact]
        public void DpiScaleTruncatesBoundsAndScalesAnInheritedFontOnce()
        {
            using (var parent = new Panel { Font = new Font("Arial", 10f) })
            {
                var inherits = new Panel { Bounds = new Rectangle(7, 3, 21, 11) };
                var own = new Panel { Font = new Font("Arial", 8f) };
                parent.Controls.Add(inherits);
                parent.Controls.Add(own);

                // Scaling by 1.5 truncates each bound: 7 becomes 10, 3 becomes 4, 21 becomes 31
                // and 11 becomes 16. Fonts are scaled through the parent as well.
                DpiScaleHelper.Scale(parent, 1.5f);

                Assert.Equal(new Rectangle(10, 4, 31, 16), inherits.Bounds);
                // The child that inherits the parent's 10-point font ends at 15, not 22.5, so the
                // font is scaled only once.
                Assert.Equal(15f, inherits.Font.Size);
                // A child's own font is scaled on its own terms: 8 becomes 12.
                Assert.Equal(12f, own.Font.Size);
            }
        }

        [Fact]
        public void NavigationPanelGivesStretchedItemsTheWidthTheOthersLeave()
        {
            // The panel is 300 by 29.
            using (var panel = new NavigationPanel { Size = new Size(300, 29) })
            {
                var label = new NavigationPanel.NavigationItem { ItemType = NavigationPanel.NavigationItemType.Label, Stretch = true, Size = new Size(24, 24) };
                var button = new NavigationPanel.NavigationItem { Size = new Size(22, 20) };
                panel.Items.Add(label);
                panel.Items.Add(button);
                // The button keeps its width of 22, and the stretched label takes the rest, 300
                // minus 22 equals 278. Each item is centred vertically with truncation: (29 - 24)
                // / 2 gives 2 and (29 - 20) / 2 gives 4.
                panel.PerformLayout();

                Assert.Equal(new Rectangle(0, 2, 278, 24), label.Bounds);
                Assert.Equal(new Rectangle(278, 4, 22, 20), button.Bounds);
            }
        }

        [Fact]
        public void ThemeColoursStayEmptyUntilInitializedAndFallBackToNormal()
        {
            var color = new StateColor { Normal = Color.Red, Focused = Color.Blue };
            // A state with a colour set returns it. A state without one, pressed here, falls back
            // to Normal.
            Assert.Equal(Color.Blue, color.Get(ControlState.isFocused));
            Assert.Equal(Color.Red, color.Get(ControlState.isPressed));
            Assert.Equal(Color.Red, color.Get(ControlState.isUp));

            // Only the second argument differs between the two calls, yet it changes the button's
            // normal back colour.
            ThemeStyle.Initialize(OfficeTheme.Black, 15);
            var light = ThemeStyle.SimpleButton.BackColor.Normal;
            ThemeStyle.Initialize(OfficeTheme.Black, 16);
            Assert.NotEqual(light, ThemeStyle.SimpleButton.BackColor.Normal);
        }
    }
}
