/*
 * Checks two owner-drawn controls: a check box whose click sends both the checked and the
 * indeterminate state to unchecked and only unchecked to checked, and a pane whose two radio
 * buttons stay mutually exclusive, with the preferred one checked at start.
 */
using System;
using System.Windows.Forms;
using TorvoTor.PerfectIt.UI.Winforms.Views;
using Xunit;

namespace PerfectIt.Tests.Controls
{
    public class OwnerDrawnButtonTests
    {
        private class Clickable : TorvoTor.Controls.CheckBox
        {
            /// <summary>
            /// OnClick is protected, so this subclass exposes it to drive a click without showing a
            /// window.
            /// </summary>
            public void Click() => OnClick(EventArgs.Empty);
        }

        [Fact]
        public void ACheckBoxClickChecksOnlyFromUnchecked()
        {
            var box = new Clickable();
            box.Click();
            Assert.True(box.Checked);
            box.Click();
            Assert.Equal(CheckState.Unchecked, box.CheckState);
            box.CheckState = CheckState.Indeterminate;
            box.Click();
            Assert.Equal(CheckState.Unchecked, box.CheckState);
        }

        [Fact]
        public void TheFixPaneKeepsOneOfItsTwoRadioButtonsChecked()
        {
            using (var pane = new FixContainerPane())
            {
                Assert.True(pane.PreferredRadioButton.Checked);
                pane.AlternativeRadioButton.Checked = true;
                Assert.False(pane.PreferredRadioButton.Checked);
            }
        }
    }
}
