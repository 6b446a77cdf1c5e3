/*
 * Shows how the drop-down list reacts to Text being set and to a left mouse press. Setting Text to
 * an item's text selects that item and raises SelectedIndexChanged once; text that matches no item
 * changes nothing. A left press puts the control in the pressed state.
 */
using System.Windows.Forms;
using TorvoTor.Controls;
using Xunit;

namespace PerfectIt.Tests.Controls
{
    public class DropDownListTests
    {
        private class ClickableList : DropDownList
        {
            /// <summary>
            /// Exposes the protected OnMouseDown handler to the test by sending a left click at
            /// point (2, 2).
            /// </summary>
            public void Press() => OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
        }

        [Fact]
        public void TextOfAnItemSelectsItAndAPressOpensTheList()
        {
            using (var form = new Form())
            {
                var list = new ClickableList();
                form.Controls.Add(list);
                form.Show();
                int changed = 0;
                list.SelectedIndexChanged += (s, e) => changed++;
                list.Items.AddRange(new object[] { "Chicago", "House" });
                // "Oxford" is not an item, so the selection stays as it was and no change event
                // fires.
                list.Text = "Oxford";
                list.Text = "House";
                Assert.Equal("House", list.SelectedItem);
                Assert.Equal(1, changed);
                list.Press();
                Assert.Equal(ControlState.isPressed, list.State);
                // The private popupListBox field is read by reflection and disposed, so the popup
                // the press opened does not outlive the test.
                var popup = (Control)typeof(DropDownList).GetField("popupListBox", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(list);
                popup.Dispose();
            }
        }
    }
}
