[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed class ToolbarImages {
    
    private static global::System.Resources.ResourceManager resourceMan;
    
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal ToolbarImages() {
    }
    
    internal static global::System.Resources.ResourceManager GetResourceManager() {
        if (object.ReferenceEquals(resourceMan, null)) {
            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PerfectIt.GlobalR.CR", typeof(ToolbarImages).Assembly);
            resourceMan = temp;
        }
        return resourceMan;
    }
    
    internal static global::System.Globalization.CultureInfo GetCulture() {
        return resourceCulture;
    }
    
    internal static void SetCulture(global::System.Globalization.CultureInfo value) {
        resourceCulture = value;
    }
    
    internal static System.Drawing.Bitmap LoadImage1() {
        object obj = GetResourceManager().GetObject("AddIn__Group_01_Show_toolbar", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage2() {
        object obj = GetResourceManager().GetObject("AddIn__Group_01_TOC", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage3() {
        object obj = GetResourceManager().GetObject("AddIn__Group_02_Spell_check", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage4() {
        object obj = GetResourceManager().GetObject("AddIn__Group_02_Styles", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage5() {
        object obj = GetResourceManager().GetObject("AddIn__Group_03_Update", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage6() {
        object obj = GetResourceManager().GetObject("AddIn__Group_04_Options", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage7() {
        object obj = GetResourceManager().GetObject("AddIn__Group_05_Help", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
}
