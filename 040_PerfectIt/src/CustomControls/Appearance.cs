using System.Runtime.InteropServices;

namespace PerfectIt.CustomControls
{
    /// <summary>
    /// Holds the per-state colors of a themed control. The three StateColor objects are created
    /// once and never replaced, so themes change colors by editing them, not by assigning new ones.
    /// </summary>
    [ComVisible(false)]
    public class Appearance
    {
        /// <summary>The color of the control's surface.</summary>
        public StateColor BackColor { get { return backColor; } }
        /// <summary>The color of the control's border.</summary>
        public StateColor BorderColor { get { return borderColor; } }
        /// <summary>The color of the text of the control's surface.</summary>
        public StateColor TextColor { get { return textColor; } }
        readonly StateColor backColor = new StateColor();
        readonly StateColor borderColor = new StateColor();
        readonly StateColor textColor = new StateColor();
    }
}
