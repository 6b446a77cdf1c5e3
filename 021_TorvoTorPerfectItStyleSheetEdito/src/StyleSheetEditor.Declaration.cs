namespace TorvoTor.PerfectIt.StyleSheetEditor
{
    #region Using Directives

    using System.Windows.Forms;

    #endregion

    /// <summary>
    /// The main screen for the StyleSheet Editor.
    /// </summary>
    public partial class StyleSheetEditor : Form
    {
    }
}
