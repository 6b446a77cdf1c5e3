/*
 * Specializes the inherited find-style presenter for search-only entries: additions pass an empty
 * replacement and a false flag to the base AddOrUpdate, and the existence check compares search
 * terms alone.
 */
namespace TorvoTor.PerfectIt.StyleSheetEditor.Presenters
{
    using System;
    using System.Linq;
    using TorvoTor.DataTypes;
    using JetBrains.Annotations;
    using LanguageExt;
    using PerfectIt.Styles;
    using PerfectIt.DataTypes.Checks;
    using PerfectIt.DataTypes.Styles;

    [PublicAPI]
    public class NeverFindStyleSheetEditorPresenter
        : AlwaysFindStyleSheetEditorPresenter
    {
        public NeverFindStyleSheetEditorPresenter(
            IStyleReaderWriterService styleService,
            StyleId styleId)
            : base(styleService, styleId)
        {
        }

        [NotNull]
        public Either<Failure, StyleChoice> AddOrUpdate(
            [NotNull] CheckId checkId,
            [NotNull] SearchTerm textToFind,
            [CanBeNull] StyleUniqueId uniqueId = null)
        {
            // A null uniqueId is swapped for StyleUniqueId.New(), so each call that omits one gets
            // a newly generated id.
            return AddOrUpdate(checkId, textToFind, ReplaceTerm.Empty, false, uniqueId ?? StyleUniqueId.New());
        }

        protected override bool TermsExist(Lst<StyleChoice> choices, SearchTerm textToFind, ReplaceTerm textToReplace)
        {
            // textToReplace is ignored; a term exists when any choice lists a search term equal to
            // textToFind.
            return choices.Any(x => x.SearchTerms.Any(e => e.Equals(textToFind)));
        }
    }
}
