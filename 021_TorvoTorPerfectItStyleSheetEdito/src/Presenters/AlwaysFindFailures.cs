// Written new: the failures AlwaysFindStyleSheetEditorPresenter raises (not in the first commit).
using System;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Styles;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Presenters
{
    /// <summary>
    /// Thrown when the rule to change is not among the style's always-find choices.
    /// </summary>
    public class StyleChoiceNotFoundException : Exception
    {
        public StyleChoiceNotFoundException(StyleUniqueId uniqueId)
            : base("Style choice not found: " + uniqueId)
        {
        }
    }

    /// <summary>
    /// The failure returned when the style already holds the same find and replace terms.
    /// </summary>
    public class ExistingFindAndReplaceTermsException : Failure
    {
        public ExistingFindAndReplaceTermsException(SearchTerm searchTerm, ReplaceTerm replaceTerm)
            : base($"'{searchTerm}' / '{replaceTerm}' is already in the style.", FailureType.Validation)
        {
        }
    }

    public static class LanguageCodes
    {
        public const string NullArgument = "NullArgument";
    }
}
