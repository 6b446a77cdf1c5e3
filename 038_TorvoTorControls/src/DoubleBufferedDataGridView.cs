using System.Windows.Forms;

namespace TorvoTor.Controls
{
    /// <summary>
    /// DoubleBufferedDataGridView class
    /// </summary>
    public class DoubleBufferedDataGridView : DataGridView
    {
        /// <summary>
        /// Constructor DoubleBufferedDataGridView
        /// </summary>
        public DoubleBufferedDataGridView()
        {
            // Turns on buffered painting for the grid so scrolling and redraws do not flicker.
            DoubleBuffered = true;
        }
    }
}
