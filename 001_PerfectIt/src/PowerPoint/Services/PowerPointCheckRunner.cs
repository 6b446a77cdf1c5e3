/*
 * Runs one style check against a PowerPoint draft and turns the legacy check engine's raw output
 * into a frozen list of issues. RunCheck passes the shared singleton services to RunCheckImpl.
 * RunCheckImpl processes the draft into legacy gather data, builds test data from the style's
 * results for the check, and starts the check runner. The raw results then go through a chain of
 * Either steps: wrapping into issues, dropping issues with no main location, adding bespoke
 * acronym definitions, folding in consistency explanations, and styling detailed explanations with
 * CSS. An exception at any stage comes back as a Failure instead of escaping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ardalis.GuardClauses;
using TorvoTor.DataTypes;
using TorvoTor.Logging;
using TorvoTor.Optics;
using LanguageExt;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Acronyms;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.Checks.Wrappers;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Gather;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.Core.Gather;
using TorvoTor.PerfectIt.Core.Services;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using TorvoTor.Spelling;
using TorvoTor.Utilities;
using LanguageExt.UnsafeValueAccess;
using PerfectIt.PowerPoint.Models;
using PerfectIt.PowerPoint.Configuration;
using PerfectIt.PowerPoint.Helpers;
using PerfectIt.PowerPoint.Transforms;
using PerfectIt.Word.Services;
using Draft = TorvoTor.PerfectIt.DataTypes.DraftModel.Draft;
using GatherData = TorvoTor.PerfectIt.Core.DataTypes.GatherData;
using TestData = TorvoTor.PerfectIt.Core.DataTypes.TestData;

namespace PerfectIt.PowerPoint.Services
{
    public static class PowerPointCheckRunner
    {
        #region Delegates

        /// <summary>
        /// Has the same signature as RunCheck, so RunCheck can be passed wherever this delegate is
        /// expected.
        /// </summary>
        public delegate Either<Failure, Lst<Issue>> CheckRunnerWrapper(StyleDefinition style, CheckType check, Draft draft, AppModel appModel);

        #endregion Delegates

        #region Methods

        public static Either<Failure, Lst<Issue>> RunCheck(StyleDefinition style, CheckType checkType, Draft draft, AppModel appModel)
        {
            return RunCheckImpl(
                SingletonServices.Logger,
                SingletonServices.SpellingService, 
                SingletonServices.FeaturesService, 
                style, 
                checkType, 
                draft, 
                appModel);
        }

        /// <summary>
        /// Does the same work as RunCheck, but the logger, spelling and features services are
        /// passed in rather than read from SingletonServices.
        /// </summary>
        public static Either<Failure, Lst<Issue>> RunCheckImpl(
            ILoggerService loggerService,
            ISpellingService spellingService,
            IFeaturesService featuresService,
            StyleDefinition style, 
            CheckType checkType, 
            Draft draft, 
            AppModel appModel)
        {
            try
            {
                var processDraft = draft.ProcessDraft();
                var gatherData = processDraft.ToLegacyGatherData();

                // Wraps the CSS transform as a Func that captures style, so it can be passed
                // straight to Bind at the end of the chain below.
                Func<IEnumerable<Issue>, Either<Failure, IEnumerable<Issue>>> convertIssuesWithDetailedExplanationCssStyling =
                    (delegate (IEnumerable<Issue> issues)
                    {
                        return TransformDetailedExplanationCssStyling.Transform(issues, style);
                    });

                var styleResults = PowerPointCheckRunnerHelper.GetStyleResults(style, checkType);

                // For every abbreviation check except AbbrevInTwoForms, the style results come
                // from the AbbrevWithoutDefinitions check instead. If the style has none, an empty
                // StyleResults is used.
                if (checkType.Category == CheckCategories.Abbreviations && checkType != CheckTypes.AbbrevInTwoForms)
                {
                    styleResults = style
                        .GetStyleResultsForCheck(CheckTypes.AbbrevWithoutDefinitions)
                        .IfNone(new StyleResults());
                }

                // The returned model replaces appModel, and its Draft is set to the processed
                // draft before test data is built from it.
                appModel = appModel.GetCommonCheckAndCheckDataForAbbreviations(processDraft.DocumentText(), checkType, styleResults);
                appModel.Draft = processDraft;

                var testData = appModel.GetTestDataForCheckRunner(styleResults, checkType);

                var bareDraft = new BareDraftData()
                {
                    GatherResults = gatherData
                };
                // ParagraphInfo is derived from GatherResults, so GatherResults has to be assigned
                // first, as the initializer does.
                bareDraft.ParagraphInfo = bareDraft.GatherResults.ToParagraphInfo();

                var results =
                CheckRunnerService.StartTest(loggerService, spellingService, null, gatherData, testData);

                // Both result arrays being empty means the check found nothing. For abbreviation
                // checks, which are the ones with CommonCheckData set, the current check's id is
                // then recorded as passed.
                if (results.arrResultsCount.Length == 0 && results.arrResultsString.Length == 0)
                {
                    if (appModel.CommonCheckData != null)  // appModel.CommonCheckData means its an abbreviations check
                    {
                        appModel.CommonCheckData.ChecksPassed = appModel.CommonCheckData.ChecksPassed.AddOrUpdate(appModel.CurrentCheck.Id, true);
                    }
                }

                // Prelude.Try catches any exception thrown inside the chain, and ToFailureEither
                // turns it into a Failure whose message names the check. Each Bind runs only if
                // the step before it returned Right, so the first Left stops the rest.
                return
                ExceptionHelpers.ToFailureEither(
                    Prelude.Try(() =>
                    LegacyWrapper.WrapResult(loggerService, featuresService.IncludeEditorialCommentsRegex, new Fix(spellingService, loggerService), bareDraft, results)
                    .Bind(FilterIssuesWithEmptyMainLocations)
                    .Bind(issues => BespokeAcronymHelpers.AddBespokeDefinitions(issues, BespokeAcronymHelpers.GetBespokeAcronymsForCheck(checkType, CheckTypes.AbbrevWithoutDefinitions, styleResults)))
                    .Bind(issues => TransformConsistencyDetailedExplanationsToIssue.Transform(issues, style, checkType, results))
                    .Bind(convertIssuesWithDetailedExplanationCssStyling)
                    .Map(issues => issues.Freeze()))
                , $"Failed for {checkType} when trying to {nameof(LegacyWrapper.WrapResult)}");
            }
            catch (Exception e)
            {
                // Catches exceptions from the steps before the chain, such as draft processing or
                // building the test data.
                return Failure.New(e);
            }
        }

        /// <summary>
        /// Keeps only issues with at least one main location. The list converts implicitly to a
        /// Right, so this step never fails.
        /// </summary>
        private static Either<Failure, IEnumerable<Issue>> FilterIssuesWithEmptyMainLocations(IEnumerable<Issue> arg)
        {
            return arg.Where(x => x.MainLocations.Any()).ToList();
        }

        #endregion Methods
    }
}
