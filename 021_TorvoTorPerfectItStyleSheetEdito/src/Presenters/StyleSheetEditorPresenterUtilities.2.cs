/*
 * Static helpers for the style sheet editor presenter that check user-entered search and
 * replacement text against the rules for a check type, and load a style for editing. Each helper
 * reports problems as a Left Failure of type ValidationFailure instead of throwing, so callers can
 * chain the results with Bind. Loading passes the stored style through a fixed sequence of
 * transforms before turning its rules into view items.
 */
using System;
using System.Collections.Generic;
using System.Net.Mime;
using System.Windows;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy;
using TorvoTor.DataTypes;
using TorvoTor.DataTypes.Extensions;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.PerfectIt.StyleSheetEditor.Transforms;
using LanguageExt;
using static LanguageExt.Prelude;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy.Extensions;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Presenters
{
    public static class StyleSheetEditorPresenterUtilities
    {
        private static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(StyleSheetEditorPresenterUtilities));

        /// <summary>
        /// Always succeeds: wraps the given style, unchanged, as a NoStyleChange return state in a
        /// Right.
        /// </summary>
        public static readonly Func<StyleDefinition, Either<Failure, CustomStyleReturnState>> DefaultStylePreparer =
            (m) => Right<Either<Failure, CustomStyleReturnState>>(CustomStyleReturnStateCon.NoStyleChange(m));

        /// <summary>
        /// Returns the same check id on success so the result can feed the next step of a chain.
        /// For example, WarningWords with "  " gives Left "Replacement text is required!", while
        /// Wildcards with "" gives Right.
        /// </summary>
        public static Either<Failure, CheckId> CheckInvalidReplaceTerm(CheckId checkId, string textToReplace)
        {
            if (checkId == CheckTypes.WarningWords.Id || checkId == CheckTypes.EditorialComments.Id)
            {
                // Warning words and editorial comments also need non-blank replacement text.
                return string.IsNullOrWhiteSpace(textToReplace)
                    ? (Either<Failure, CheckId>)Failure.New("Replacement text is required!", FailureType.ValidationFailure)
                    : checkId;
            }

            // Wildcards accept null, empty or blank replacement text.
            if (checkId == CheckTypes.Wildcards.Id)
                return checkId;

            return string.IsNullOrWhiteSpace(textToReplace) ? (Either<Failure, CheckId>)Failure.New("Text to replace is required!",
                    FailureType.ValidationFailure)
                : checkId;
        }

        /// <summary>
        /// Every check type rejects null or blank search text. The type only decides which message
        /// is returned.
        /// </summary>
        public static Either<Failure, Unit> CheckInvalidSearchTerm(CheckId checkId, string textToFind)
        {
            if (checkId == CheckTypes.CapOfPhrases.Id || checkId == CheckTypes.ConfusedWords.Id)
            {
                // Capitalisation of phrases and confused words also need non-blank search text.
                return string.IsNullOrWhiteSpace(textToFind)
                    ? (Either<Failure, Unit>)Failure.New("Search text is required!", FailureType.ValidationFailure)
                    : Unit.Default;
            }

            return string.IsNullOrWhiteSpace(textToFind)
                ? (Either<Failure, Unit>)Failure.New("Text to find field is required!", FailureType.ValidationFailure)
                : Unit.Default;
        }

        /// <summary>
        /// The chain of Binds stops at the first Left, whether from reading the style or from any
        /// transform, and that Failure is returned.
        /// </summary>
        public static Either<Failure, (IEnumerable<StyleItemViewModel> rules, StyleDefinition style)>
            FetchStyleItems(this IStyleReaderService styleService, StyleId styleId, CheckId checkId = null)
        {
            // Each transform receives the style produced by the one before it, so the order of
            // these calls matters.
            var retValue = styleService
                .GetStyleAsEither(styleId)
                .Bind(IncludeSkipAbbreviationsInTablesTransform.Transform)
                .Bind(IncludeSkipAbbreviationsInTableBoxFigureTitlesTransform.Transform)
                .Bind(IncludeSkipAbbreviationsInTwoFormsInTablesTransform.Transform)
                .Bind(IncludeSkipAbbreviationsInTwoFormsInTableBoxFigureTitlesTransform.Transform)
                .Bind(IncludeEllipsesOptionsTransform.Transform)
                .Map(m =>
                (rules: checkId == null
                        ? m.Rules.ToStyleItems()
                        : m.Rules.ToStyleItems(checkId),
                    style: m));

            return retValue;
        }
    }
}
