[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed class ImageResources {
    
    private static global::System.Resources.ResourceManager resourceMan;
    
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal ImageResources() {
    }
    
    internal static global::System.Resources.ResourceManager GetResourceManager() {
        if (object.ReferenceEquals(resourceMan, null)) {
            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PerfectIt.GlobalR.C", typeof(ImageResources).Assembly);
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
        object obj = GetResourceManager().GetObject("_27Colour_AddIn__Group_01_Show_toolbar", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage2() {
        object obj = GetResourceManager().GetObject("_27Colour_AddIn__Group_01_TOC", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage3() {
        object obj = GetResourceManager().GetObject("_27Colour_AddIn__Group_02_Spell_check", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage4() {
        object obj = GetResourceManager().GetObject("_27Colour_AddIn__Group_02_Styles", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage5() {
        object obj = GetResourceManager().GetObject("_27Colour_AddIn__Group_03_Update", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage6() {
        object obj = GetResourceManager().GetObject("_27Colour_AddIn__Group_04_Options", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage7() {
        object obj = GetResourceManager().GetObject("_27Colour_AddIn__Group_05_Help", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage8() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384348204), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage9() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384348221), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage10() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384348174), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage11() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384348191), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage12() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384348271), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage13() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384348283), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage14() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384348231), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage15() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384348243), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage16() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384349119), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage17() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384349067), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage18() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384349079), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage19() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384349155), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage20() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384349135), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage21() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384349149), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage22() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384348971), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage23() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384348985), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage24() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384348935), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage25() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384348952), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage26() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384349024), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage27() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384348996), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage28() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384348844), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage29() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384348852), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage30() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384348828), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage31() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384348904), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage32() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384348912), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage33() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384348892), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage34() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384348712), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage35() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384348724), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage36() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384348672), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage37() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384348780), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage38() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384348792), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage39() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384348767), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage40() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384351650), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage41() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384351625), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage42() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384351632), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage43() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384351735), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage44() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384351684), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage45() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384351533), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage46() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384351546), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage47() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384351495), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage48() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384351508), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage49() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384351614), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage50() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384351556), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage51() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384351406), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage52() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384351416), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage53() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384351362), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage54() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384351467), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage55() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384351476), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage56() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384351453), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage57() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384351270), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage58() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384351247), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage59() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384351256), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage60() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384351329), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage61() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384351306), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage62() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384351315), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage63() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384352188), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage64() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384352132), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage65() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384352232), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage66() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384352240), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage67() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384352216), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Icon LoadIcon1() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384352032), resourceCulture);
        return ((System.Drawing.Icon)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage68() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384352051), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage69() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384352002), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage70() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384352018), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Icon LoadIcon2() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384352126), resourceCulture);
        return ((System.Drawing.Icon)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage71() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384352074), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage72() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384352090), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage73() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384351914), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage74() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384351929), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage75() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384351881), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage76() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384351897), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage77() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384351977), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage78() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384351993), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage79() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384351945), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage80() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384351961), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage81() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384351779), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage82() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384351753), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage83() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384351763), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage84() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384351869), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage85() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384351815), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage86() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384351825), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage87() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384350651), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage88() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384350597), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage89() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384350700), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage90() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384350708), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage91() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384350684), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage92() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384350500), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage93() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384350475), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage94() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384350482), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage95() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384350585), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage96() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384350528), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage97() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384350375), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage98() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384350348), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage99() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384350360), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage100() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384350432), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage101() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384350408), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage102() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384350416), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage103() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384350264), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage104() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384350208), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage105() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384350315), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage106() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384350323), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage107() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384350295), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage108() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384351167), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage109() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384351111), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap LoadImage110() {
        object obj = GetResourceManager().GetObject(ResourceStrings.GetString(384351215), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
}
