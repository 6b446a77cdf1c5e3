namespace TorvoTor.PerfectIt.StyleSheetEditor.Services
{
    using System;

    using TorvoTor.PerfectIt.Core.Checks.Configuration;
    using TorvoTor.PerfectIt.DataTypes.Checks;
    using TorvoTor.PerfectIt.DataTypes.Styles;
    using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
    using TorvoTor.PerfectIt.Styles;
    using LanguageExt;

    /// <summary>
    /// Service for handling wildcards
    /// </summary>
    public class WildcardService : AlwaysFindService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WildcardService" /> class.
        /// </summary>
        /// <param name="styleService">The style service.</param>
        /// <param name="preparer">The preparer.</param>
        public WildcardService(IStyleReaderWriterService styleService, Func<StyleDefinition, Either<TorvoTor.DataTypes.Failure, CustomStyleReturnState>>? preparer = null)
            : base(styleService, preparer)
        {
        }

        /// <summary>
        /// Add or update an auto fix style to the style sheet based on the supplied parameters.
        /// </summary>
        /// <param name="styleId">The style identifier.</param>
        /// <param name="checkType">Type of the check.</param>
        /// <param name="textToFind">The text to find.</param>
        /// <param name="textToReplace">The text to replace.</param>
        /// <param name="uniqueId">The unique identifier.</param>
        /// <param name="group">The group.</param>
        /// <param name="instructions">The instructions.</param>
        /// <param name="annotations">The annotations.</param>
        /// <returns>The return state.</returns>
        public new Either<TorvoTor.DataTypes.Failure, (CustomStyleReturnState, Option<StyleChoiceGroup>, StyleChoice)> AddOrUpdate(StyleId styleId, CheckType checkType, SearchTerm textToFind, ReplaceTerm textToReplace, StyleUniqueId? uniqueId = null, StyleChoiceGroup? group = null, StyleInstructions? instructions = null, StyleAnnotations? annotations = null)
        {
            // Validation runs first, so the base add-or-update is reached only for an accepted
            // check type. Missing optional values are filled in here: a fresh unique identifier,
            // and empty instructions and annotations.
            return ValidateCheckType(checkType)
                .Bind(lcheckType => AddOrUpdate(styleId, lcheckType.Id, textToFind, textToReplace, false, uniqueId ?? StyleUniqueId.New(), group, instructions ?? StyleInstructions.Empty, annotations ?? StyleAnnotations.Empty, false));
        }

        private Either<TorvoTor.DataTypes.Failure, CheckType> ValidateCheckType(CheckType checkType)
        {
            // Only wildcard and auto-fix check types are accepted; any other type stops here as a
            // failure and no style is written.
            if (checkType != CheckTypes.Wildcards && checkType != CheckTypes.AutoFix)
            {
                // The failure message names the rejected check type so the caller can report which
                // one was refused.
                return TorvoTor.DataTypes.Failure.New($"Check type {checkType} is not a valid wildcard.");
            }

            // The check type is returned unchanged on success, so the bound step receives the
            // caller's value.
            return checkType;
        }
    }
}
