// Written new (missing from the first commit): the message table StyleSheetEditor.LiveSearch.cs reads. Its
// texts are not in the first commit, so each member is a placeholder made from its key.
namespace TorvoTor.PerfectIt.StyleSheetEditor
{
    internal static class LocalisedMessages
    {
        internal static class StyleSheetEditor
        {
            internal static class Validation
            {
                internal static readonly string StyleRuleAlreadyExists = "LocalisedMessages:StyleSheetEditor.Validation.StyleRuleAlreadyExists";
            }
        }

        internal static class Styles
        {
            internal static readonly string CheckAll = "LocalisedMessages:Styles.CheckAll";

            internal static class SetBreaker
            {
                internal static readonly string StyleNotAdded = "LocalisedMessages:Styles.SetBreaker.StyleNotAdded";
            }
        }
    }
}
