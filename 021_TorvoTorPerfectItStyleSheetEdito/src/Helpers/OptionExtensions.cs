// Written new: ThrowIfNone, called by AlwaysFindStyleSheetEditorPresenter (not in the first commit).
using System;
using LanguageExt;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Helpers
{
    public static class OptionExtensions
    {
        /// <summary>
        /// The value of the option; a None throws the given exception.
        /// </summary>
        public static T ThrowIfNone<T>(this Option<T> option, Exception exception) =>
            option.IfNone(() => throw exception);
    }
}
