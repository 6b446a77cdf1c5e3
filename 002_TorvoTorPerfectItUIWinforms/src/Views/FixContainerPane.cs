/*
 * Holds the designer-built fix-selection controls and an Updating flag that is only stored here,
 * with no logic of its own.
 */
using System.Windows.Forms;

namespace TorvoTor.PerfectIt.UI.Winforms.Views
{
    public partial class FixContainerPane : UserControl
    {
        private bool updating;

        public FixContainerPane()
        {
            InitializeComponent();
        }

        public bool Updating
        {
            get { return this.updating; }
            set
            {
                this.updating = value;
            }
        }
    }
}
