using System.Windows.Forms;

namespace TorvoTor.Controls
{
    /// <summary>Fork of the DataGridView class with double-buffering enabled.</summary>
    public class DoubleBufferedDataGridView : DataGridView
    {
        /// <summary>Initializes a new instance of the <see cref="DoubleBufferedDataGridView"/> class.</summary>
        public DoubleBufferedDataGridView()
            : base()
        {
            // DoubleBuffered is protected on Control, which is why a subclass is needed to turn it
            // on.
            DoubleBuffered = true;
        }
    }
}
