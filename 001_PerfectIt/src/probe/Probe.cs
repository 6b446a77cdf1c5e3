// TEMPORARY integration placeholder (branch integ only): stands for 021's ManageStyles until that
// form compiles; it is deleted before anything lands on main. Do not use or extend it.
namespace TorvoTor.PerfectIt.StyleSheetEditor { public class ManageStyles : System.Windows.Forms.Form { public ManageStyles(params object[] a){} public bool StyleChanged; public bool HitError; public System.Drawing.Color StyleSheetEditorLogoBackColor; public event System.EventHandler CurrentStyleChanged; } }
