namespace TorvoTor.PerfectIt.StyleSheetEditor.Properties
{
    /// <summary>
    /// Localised texts of this assembly (written new: the resx file is not in the first commit):
    /// each text is written from its name.
    /// </summary>
    internal static class Strings
    {
        /// <summary>{0}: the common "style does not exist" text; {1}: the id that was asked for.</summary>
        public static string CreateStyleCommand_StyleProcessing_ParentStyleNotFoundExceptionPropertyMessage => "{0} [{1}]";
    }
}
