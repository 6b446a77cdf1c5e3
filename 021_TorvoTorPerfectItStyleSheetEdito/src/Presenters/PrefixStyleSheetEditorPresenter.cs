using LanguageExt;
using System;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using TorvoTor.PerfectIt.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Presenters
{
    /// <summary>
    /// Presenter for the Prefix Style Sheet Editors
    /// </summary>
    public class PrefixStyleSheetEditorPresenter
    {
        protected readonly IStyleReaderWriterService styleService;
        protected readonly StyleId styleId;
        private readonly Func<string, string> searchTermTransform;

        /// <summary>
        /// Creates an instance of <see cref="PrefixStyleSheetEditorPresenter" />
        /// </summary>
        /// <param name="styleService">The Style service wrapped by this presenter</param>
        /// <param name="styleId">The style id of the style to transform</param>
        /// <param name="searchTermTransform">Transformation function to allow post-processing of search terms</param>
        public PrefixStyleSheetEditorPresenter(IStyleReaderWriterService styleService, StyleId styleId, Func<string, string> searchTermTransform)
        {
            // The service and style id are fixed for the presenter's lifetime; every call reads
            // and writes the same style.
            this.styleService = styleService;
            this.styleId = styleId;
            // Callers that need no post-processing get the identity transform from the shorter
            // constructor.
            this.searchTermTransform = searchTermTransform;
        }

        /// <summary>
        /// Creates an instance of <see cref="PrefixStyleSheetEditorPresenter" />
        /// </summary>
        /// <param name="styleService">The Style service wrapped by this presenter</param>
        /// <param name="styleId">The style id of the style to transform</param>
        public PrefixStyleSheetEditorPresenter(IStyleReaderWriterService styleService, StyleId styleId) : this(styleService, styleId, s => s) {}

        /// <summary>
        /// Add or update a custom prefix option to the specified prefix check
        /// </summary>
        /// <param name="checkId">Prefix check id</param>
        /// <param name="preferenceKey">Custom options preference type key</param>
        /// <param name="textToFind">Prefix to be added/updated</param>
        /// <param name="uniqueId">Optional unique id of the option to add or update</param>
        /// <param name="comments">Optional comments to add or update</param>
        /// <param name="notes">Optional notes to add or update</param>
        /// <returns>Returns the new or updated option</returns>
        public Either<Failure, StyleCustomOption> AddOrUpdate(CheckId checkId, CheckPreferenceTypeKey preferenceKey, string textToFind, 
            StyleUniqueId uniqueId = null, StyleInstructions comments = null, StyleAnnotations notes = null)
        {
            // The search term is validated before any style rules are read, so an invalid term
            // fails without touching the service.
            return StyleSheetEditorPresenterUtilities.CheckInvalidSearchTerm(checkId, textToFind)
                // retrieve the style rules for the prefix check
                .Bind(_ => styleService.GetStyleRulesForCheckAsEither(styleId, checkId))
                .Bind(m => AddOrUpdateOption(m, checkId, preferenceKey, searchTermTransform(textToFind), uniqueId, comments, notes));
        }
        
        /// <summary>
        /// Add or Update an option
        /// </summary>
        /// <param name="entityStyleDef">The existing check prefix style rules</param>
        /// <param name="checkId">The Check Id of the option to update</param>
        /// <param name="preferenceKey">The checks preference key</param>
        /// <param name="textToFind">The text to find</param>
        /// <param name="comments">Optional comments to add or update</param>
        /// <param name="notes">Optional notes to add or update</param>
        /// <param name="uniqueId">The unique id of the option to update</param>
        /// <returns>Returns the new or updated option</returns>
        private Either<Failure, StyleCustomOption> AddOrUpdateOption(StyleRules entityStyleDef, CheckId checkId, CheckPreferenceTypeKey preferenceKey, string textToFind, StyleUniqueId uniqueId,
            StyleInstructions comments, StyleAnnotations notes)
        {
            // if there is an existing option then we need to update it
            // otherwise we need to create a new one
            return 
                FindExistingCustomOption(entityStyleDef.CustomOptions, uniqueId)
                    .Match(style => ToUpdateStyleCustomOptionCommand(checkId, style, preferenceKey, comments, notes), 
                        failure => ToCreateStyleCustomOptionCommand(checkId, entityStyleDef.CustomOptions, preferenceKey, textToFind, comments, notes))
                    .Bind(command => styleService.ProcessCommand(command)
                        .Bind(_ => styleService.GetStyleRulesForCheckAsEither(styleId, checkId))
                        .Bind(rules => rules.CustomOptions.Find(o => o.UniqueId == uniqueId || o.Key.Value == textToFind)
                            .Match<Either<Failure, StyleCustomOption>>(option => option,
                                () => new Failure($"Custom option with the key of {textToFind} does not exist", FailureType.Validation))));
        }

        /// <summary>
        /// Command to update an existing style custom option
        /// </summary>
        /// <param name="checkId">The check id of the option</param>
        /// <param name="preferenceKey">The checks preference key</param>
        /// <param name="comments">The comments to update</param>
        /// <param name="notes">The notes to update</param>
        /// <param name="option">The style option to update</param>
        /// <returns>Returns the the style update custom option command</returns>
        private Either<Failure, StyleCommand> ToUpdateStyleCustomOptionCommand(CheckId checkId, StyleCustomOption option, CheckPreferenceTypeKey preferenceKey, 
            StyleInstructions comments, StyleAnnotations notes)
        {
            // The key passed is the existing option's own key, not the new textToFind, so an
            // update changes preference, comments and notes but never renames the prefix.
            var command = styleService.NewUpdateStyleCustomOptionCommand(styleId, checkId, option.Key.Value, preferenceKey, comments, notes, option.UniqueId);
            return Right<Failure, StyleCommand>(command);
        }
        
        /// <summary>
        /// Command to add new custom option to style
        /// </summary>
        /// <returns>Either a failure or a style command</returns>
        private Either<Failure, StyleCommand> ToCreateStyleCustomOptionCommand(CheckId checkId, Lst<StyleCustomOption> options, CheckPreferenceTypeKey preferenceKey, string textToFind,
            StyleInstructions comments, StyleAnnotations notes)
        {
            // Duplicate keys are refused only on the create path; the comparison is an exact,
            // case-sensitive string match against the rules read before the command runs.
            if (ExistingOptionExistsWithKey(options, textToFind))
                return new Failure($"There is already an existing option with the key of {textToFind}", FailureType.Validation);
            
            // Comments and notes the caller left out start empty.
            return Right<Failure, StyleCommand>(styleService.NewCreateStyleCustomOptionCommand(styleId, checkId, textToFind, preferenceKey, comments ?? StyleInstructions.Empty, notes ?? StyleAnnotations.Empty));
        }

        /// <summary>
        /// Determines if an existing option already exists with the specified key (e.g. textToFind)
        /// </summary>
        /// <returns>True if an existing option exists with the specified key, False otherwise</returns>
        private bool ExistingOptionExistsWithKey(Lst<StyleCustomOption> options, string textToFind)
        {
            // textToFind has already been through searchTermTransform in AddOrUpdate, so the
            // check compares the key the option would be saved under.
            return options.Any(o => o.Key.Value == textToFind);
        }

        /// <summary>
        /// Find an existing option if it exists, otherwise return a failure
        /// </summary>
        /// <param name="options">The existing style options</param>
        /// <param name="uniqueId">The unique id of the option to retrieve</param>
        /// <returns>Either a failure if the option to update does not exist, or the option to update</returns>
        private Either<Failure, StyleCustomOption> FindExistingCustomOption(Lst<StyleCustomOption> options, StyleUniqueId uniqueId)
        {
            // A null uniqueId matches only options whose UniqueId compares equal to null, so with
            // no id the lookup normally fails and the caller falls through to creating a new
            // option.
            var existingOption = options.Find(o => o.UniqueId == uniqueId);
            return existingOption.Match<Either<Failure, StyleCustomOption>>(option => option,
                () => new Failure($"Custom option with unique option id {uniqueId?.Value} does not exist", FailureType.Validation));
        }
    }
}
