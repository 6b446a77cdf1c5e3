// Written new: the look-up the Word task pane's "never find" menu makes for a common typo (PerfectIt.TaskPane.cs:
// NeverFindMenuItemClick); the first commit does not hold it.
using System.Linq;
using PerfectIt.Word.Configuration;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Styles;

namespace PerfectIt
{
    public static class CommonTypoOperations
    {
        /// <summary>
        /// The name of the group that holds the typo among the common-typos choices of the user's
        /// current style; empty when no group holds it. The typo comes lower-cased, and so is each
        /// search term before it is compared.
        /// </summary>
        public static string ReturnTempGroupnameFromTypo(string typo, IStyleReaderWriterService styleService) =>
            styleService.GetStyle(SingletonServices.UserPreferencesService.CurrentStyle)
                .Bind(style => style.Rules.Find(CheckTypes.CommonTypos.Id))
                .Map(rules => rules.Choices
                    .Filter(choices => choices.Exists(choice => choice.SearchTerms.Exists(term => term.Value.ToLower() == typo)))
                    .Keys
                    .Select(group => group.Name.Value)
                    .FirstOrDefault() ?? string.Empty)
                .IfNone(string.Empty);
    }
}
