/*
 * Runs the gather-then-check pipeline for a PowerPoint presentation and turns the gathered Draft
 * into issue models. ExecuteGather either gathers fresh and stores the result in the static
 * DraftModel, or reuses that stored draft when gathering is disabled, so calls with canRunGather
 * false rely on an earlier gathering call. RunImpl requires a style, then RunGatherCheckRunner
 * chains gather, check runner, range-to-location mapping, null-range pruning and conversion to
 * IssueModel, stopping at the first Left. The multi-doc variants wrap each stage so its output is
 * also recorded with a MultiPresentationWriter and then passed on unchanged.
 */
using System;
using System.Linq;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Interop.PowerPoint;
using LanguageExt;
using LanguageExt.UnsafeValueAccess;
using PerfectIt.PowerPoint.Configuration;
using PerfectIt.PowerPoint.Extensions;
using PerfectIt.PowerPoint.Helpers;
using PerfectIt.PowerPoint.Models;
using PerfectIt.PowerPoint.Ranges;
using static LanguageExt.Prelude;
using static PerfectIt.PowerPoint.Helpers.IssueModelHelpers;

namespace PerfectIt.PowerPoint.Services
{
    public static class GatherCheckRunnerPowerPointService
    {
        /// <summary>
        /// Has the same parameter list and result as Run, so Run can be supplied wherever this
        /// delegate is expected.
        /// </summary>
        public delegate Either<Failure, Lst<IssueModel>> GatherAndCheckRunnerService(
                        Option<StyleDefinition> currentStyle,
                        CheckType checkType, 
                        AppModel appModel,
                        bool canRunGather);

        /// <summary>
        /// Has the same shape as RunOnlyGather, including its default of gathering.
        /// </summary>
        public delegate Either<Failure, Draft> GatherOnlyService(
            Presentation presentation,
            bool canRunGather = true);

        /// <summary>
        /// Last successfully gathered draft, shared by every caller of this class; it stays null
        /// until a gather succeeds, and a failed gather leaves the previous value in place.
        /// </summary>
        public static Draft DraftModel { get; private set; }

        public static Either<Failure, Draft> RunOnlyGather(Presentation presentation, bool canRunGather = true)
        {
            return RunOnlyGatherImpl(PowerPointGather.RunGather, presentation, canRunGather);
        }

        public static Either<Failure, Draft> RunOnlyGatherWithMultiDocLogging(Presentation presentation, bool canRunGather, MultiPresentationWriter writer)
        {
            Either<Failure, Draft> result;
            // CheckType.Empty is used as the writer key because no check runs on this path.
            result = RunOnlyGatherImpl(PowerPointGather.RunGather, presentation, canRunGather)
                                                                .Bind(AddGatherData(CheckType.Empty, writer));
            return result;
        }

        public static Either<Failure, Draft> RunOnlyGatherImpl(PowerPointGather.Gather runGather, Presentation presentation, bool canRunGather)
        {
            return ExecuteGather(runGather, presentation, canRunGather);
        }

        private static Either<Failure, Draft> ExecuteGather(PowerPointGather.Gather runGather, Presentation presentation, bool canRunGather)
        {
            // When false, runGather is not called at all: the stored draft from any earlier
            // presentation, or Draft.Empty if none exists, is returned as a Right.
            if (canRunGather)
            {
                var result = runGather(presentation);
                // Map only runs on a Right, so the cache is updated only by a successful gather.
                return result.Map(d =>
                {
                    DraftModel = d;
                    return DraftModel;
                });
            }
            return DraftModel ?? Draft.Empty;
        }

        public static Either<Failure, Lst<IssueModel>> Run(
                Option<StyleDefinition> currentStyle, 
                CheckType checkType,
                AppModel appModel,
                bool canRunGather)
        {
            // MapRangesToLocationsImpl is called here, before gather or check, so appModel.Cache
            // is rebuilt on every Run call even if a later stage fails.
            return RunImpl(   PowerPointGather.RunGather,
                            PowerPointCheckRunner.RunCheck,
                            MapRangesToLocationsImpl(appModel),
                            currentStyle, 
                            checkType, 
                            appModel.PresentationTesting,
                            appModel, 
                            canRunGather);
        }

        public static Either<Failure, Lst<IssueModel>> RunWithMultiDocLogging(
                Option<StyleDefinition> currentStyle, 
                CheckType checkType,
                AppModel appModel,
                bool canRunGather,
                MultiPresentationWriter writer)
        {
            Either<Failure, Lst<IssueModel>> result;
            // Each recorder returns its input unchanged, so the result matches Run and only the
            // writer side effects are added; gather data is recorded only when a gather actually
            // runs.
            result= RunImpl(   
                                    p => PowerPointGather.RunGather(p).Bind(AddGatherData(checkType, writer)),
                            
                            (s, c, d, a) => PowerPointCheckRunner.RunCheck(s, c, d, a).Bind(AddCheckRunnerData(checkType, writer)),
                            (i, d) => MapRangesToLocationsImpl(appModel).Invoke(i, d).Bind(AddMappedRangesData(checkType, writer)),
                            currentStyle, 
                            checkType, 
                            appModel.PresentationTesting,
                            appModel, 
                            canRunGather);
            return result;
        }


        public static Either<Failure, Lst<IssueModel>> RunImpl(   
                PowerPointGather.Gather runGather,
                PowerPointCheckRunner.CheckRunnerWrapper checkRunner,
                Func<Lst<Issue>, Draft, Either<Failure, Lst<Issue>>> mapRangesToLocations,
                Option<StyleDefinition> currentStyle, 
                CheckType selectedCheck, 
                Presentation presentation,
                AppModel appModel, 
                bool canRunGather = true)
        {
            Either<Failure, Lst<IssueModel>> result;
            // Only a present style runs the pipeline; with no style the result is a Left and the
            // presentation is never touched.
            result = currentStyle.Case switch
                {
                    StyleDefinition style  => RunGatherCheckRunner(runGather, checkRunner, mapRangesToLocations, style, selectedCheck, presentation, appModel, canRunGather),
                    _ => Left<Failure, Lst<IssueModel>>(Failure.New("Trying to Run Gather and CheckRunner with an empty Style")) 
                };
            return result;
        }

        private static Either<Failure, Lst<IssueModel>> RunGatherCheckRunner(  PowerPointGather.Gather runGather,
                                                                               PowerPointCheckRunner.CheckRunnerWrapper checkRunner,
                                                                               System.Func<Lst<Issue>, Draft, Either<Failure, Lst<Issue>>> mapRangesToLocations,
                                                                               StyleDefinition currentStyle,
                                                                               CheckType selectedCheck,
                                                                               Presentation presentation,
                                                                               AppModel appModel,
                                                                               bool canRunGather)
        {
            try
            {
                // The Failure converts implicitly to a Left result.
                if (presentation is null)
                    return Failure.New("Current presentation is null and not accessible");


                // The draft is either freshly gathered or the stored one, depending on
                // canRunGather.
                var draftResult = ExecuteGather(runGather, presentation, canRunGather);

                // Each issue list is paired with its draft, because the mapping stage needs both.
                var checkedIssues = draftResult.Bind(
                        draft => checkRunner(currentStyle, selectedCheck, draft, appModel)
                                 .Map(x => (x, draft))
                    );

                var mappedIssues = checkedIssues.Bind( issuesAndDraft => mapRangesToLocations(issuesAndDraft.x, issuesAndDraft.draft) );

                // Null-range locations are pruned before TransformToIssuesModel, so the models are
                // built only from locations that have ranges, and Freeze turns the result into an
                // immutable list.
                return mappedIssues.Bind(RemoveLocationsWithNullRanges)
                        .Bind(issues =>  TransformToIssuesModel(issues, selectedCheck))
                        .Map(x => x.Freeze());

            }
            catch (Exception e)
            {
                // Only thrown exceptions reach this point; a Left from any stage passes through
                // the Bind chain as it is.
                return Failure.New(e);
            }
        }

        static Func<Lst<Issue>, Draft, Either<Failure, Lst<Issue>>> MapRangesToLocationsImpl(AppModel appModel)
        {
            // The cache is built from the current PresentationTesting and the previous cache, once
            // per call to this method rather than once per mapping.
            appModel.Cache = RangesServicesExtensions.BuildCache(appModel.PresentationTesting, appModel.Cache);
            // Every call of the returned function builds a new mapper, but all of them share the
            // cache stored above.
            return (i, d) => RangesMapperBuilder.Build(appModel.PresentationTesting, appModel.Cache).MapRangesToLocations(i, d);
        }

        static Func<Lst<Issue>,Either<Failure, Lst<Issue>>> AddMappedRangesData(CheckType checkType, MultiPresentationWriter writer)
        {
                 // Records the issues after their ranges have been mapped to locations.
                 return z => { writer.AddClientResults(checkType.Id, z); return z; };
        }
    
        static Func<Lst<Issue>,Either<Failure, Lst<Issue>>> AddCheckRunnerData(CheckType checkType, MultiPresentationWriter writer)
        {
                 // Records the raw check-runner issues before any mapping.
                 return z => { writer.AddServerResults(checkType.Id, z); return z; };
        }


        static Func<Draft,Either<Failure, Draft>> AddGatherData(CheckType checkType, MultiPresentationWriter writer)
        { 
                 // Records the gathered draft under the given check's id.
                 return z => { writer.AddGatherData(checkType.Id, z); return z; };
        }
    
        /// <summary>
        /// Remove <see cref="Location"/> instances whose range is null, then drop the issues that have no main location left.
        /// </summary>
        /// <returns>
        /// A right with <paramref name="mappedIssues"/> with any empty locations removed.
        /// </returns>
        public static Either<Failure, Lst<Issue>> RemoveLocationsWithNullRanges(this Lst<Issue> mappedIssues)
        {
            // Each issue has its lists replaced through its setters and is then returned, so the
            // entries in mappedIssues are updated as well.
            var issues = mappedIssues.Map(a =>
                {
                    a.MainLocations = a.MainLocations.Filter(x => x.Range != null).ToList();
                    a.ReverseLocations = a.ReverseLocations.Filter(x => x.Range != null).ToList();
                    return a;
                });
            // Example: main locations [r1, null] with reverse locations [null] become [r1] and []
            // and the issue is kept, while main locations [null] leave none and the issue is
            // dropped; the result is always a Right.
            return issues.Filter(x => x.MainLocations.Count > 0).Freeze();
        }
    }
}
