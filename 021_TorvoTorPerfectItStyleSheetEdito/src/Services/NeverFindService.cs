/*
 * Adds find-only style entries: the short AddOrUpdate overload fills in the arguments the base
 * overload needs and forwards to it, while the overridden TermsExist decides whether a matching
 * entry already exists.
 */
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using LanguageExt;
using System;
using System.Linq;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Services
{
    public class NeverFindService: AlwaysFindService
    {
        private static readonly LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(NeverFindService));

        public NeverFindService(IStyleReaderWriterService styleService, Func<StyleDefinition, Either<Failure, CustomStyleReturnState>> preparer = null)
            : base(styleService, preparer)
        {
        }

        public Either<Failure, (CustomStyleReturnState state, Option<StyleChoiceGroup> group, StyleChoice choice)>
            AddOrUpdate(StyleId styleId, CheckId checkId, SearchTerm textToFind, StyleUniqueId uniqueId = null, StyleChoiceGroup group = null)
        {
            // No replacement term is passed, and a new unique id is made when the caller gives
            // none.
            return AddOrUpdate(styleId, checkId, textToFind, (Option<ReplaceTerm>)None, false, uniqueId ?? StyleUniqueId.New(), group, null, null, true);
        }

        protected override bool TermsExist(Map<StyleChoiceGroup, Lst<StyleChoice>> choices, SearchTerm searchTerm, Option<ReplaceTerm> replaceTerm)
        {
            // A match needs a choice in any group that lists the search term and has Ignore set.
            // The replace term is never consulted, so a choice with the same term but Ignore false
            // returns false.
            return choices.Any(m => m.Item2.Any(c => c.SearchTerms.Any(t => t == searchTerm) && c.Ignore));
        }
    }
}
