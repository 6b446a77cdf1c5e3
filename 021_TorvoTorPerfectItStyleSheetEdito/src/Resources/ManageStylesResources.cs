// Written new: the message and title texts ManageStyles shows (the resx files are not in the
// first commit): each text is written from its name; a filter keeps the form a file dialog needs.
namespace TorvoTor.PerfectIt.StyleSheetEditor.Resources
{
    public static class PerfectItVersionResource
    {
        public static string NewStyle => "New style";
        public static string NewStyleCombine => "Combine styles";
        public static string ImportDialogTitle => "Import style";
        public static string ImportStylePopup => "Import style";
        public static string PerfectItStyleFileFilter => "PerfectIt style files (*.pft)|*.pft";
        public static string StyleLocationDialogForPackage => "Style location";
        public static string PerfectItMeaningfulComplianceMessage => "Meaningful compliance";
        public static string BuiltInStyleDeleteWarning1 => "Built-in style delete warning ";
        public static string BuiltInStyleDeleteWarning2 => " (built-in style delete warning)";
    }

    public static class MessageBoxResources
    {
        public static string ProgramLoadingMessage => "{0} is loading";
        public static string CannotDeleteBuiltInStyleMessage => "Cannot delete built-in style";
    }
}
