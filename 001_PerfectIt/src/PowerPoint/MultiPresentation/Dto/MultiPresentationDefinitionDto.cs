/*
 * Converts a MultiPresentationDefinition into two shapes: a DTO keyed by check name with its time
 * metrics as text, and a legacy MultiDoc Definition whose test and fix results are grouped per
 * check type. Both conversions are static and send each CheckId through GetCheckNameForWrite. That
 * method maps an id to a CheckType and falls back to CheckType.Empty, so an unknown id never stops
 * a conversion. Every public entry point traces its start, its end and any rethrown exception.
 */
namespace PerfectIt.PowerPoint.MultiPresentation.Dto {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using TorvoTor.Logging.NLog.Tracer.Adapters;
    using TorvoTor.PerfectIt.DataTypes.Checks;
    using TorvoTor.PerfectIt.DataTypes.DraftModel;
    using TorvoTor.PerfectIt.Core.Checks.Configuration;
    using LanguageExt;
    using PerfectIt.MultiDoc.Results;
    using DefinitionFixResult = PerfectIt.MultiDoc.Results.DefinitionFixResult;
    using PerfectIt.PowerPoint.MultiPresentation.DataTypes;
    using TimeMetrics = PerfectIt.PowerPoint.MultiPresentation.DataTypes.TimeMetrics;

    /// <summary>
    /// A settable property bag. The constructor only traces, so every map stays at its default
    /// value until a caller or the factory assigns it.
    /// </summary>
    public class MultiPresentationDefinitionDto {
        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(MultiPresentationDefinitionDto));

        /// <summary>
        /// These attributes hide the backing fields from the debugger's variable views, so only the
        /// matching properties are shown.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Map<CheckName, Draft> gatherData;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Map<CheckName, Lst<DefinitionTestResult>> serverResults;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Map<CheckName, Lst<DefinitionTestResult>> clientResults;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Map<CheckName, Lst<DefinitionFixResultItem>> fixResults;

        public MultiPresentationDefinitionDto() {
            Logger.TraceEnter(".ctor()", null, null, null);
            var sw = Stopwatch.GetTimestamp();

            Logger.TraceLeave(".ctor()", null, sw, Stopwatch.GetTimestamp(), null, null);
        }

        /// <summary>
        /// Holds the start and end text produced by ConvertTimeMetricsToString, not the original
        /// time values.
        /// </summary>
        public (string Start, string End) TimeMetrics { get; set; }
        public string DocumentName { get; set; }
        public string CurrentStyle { get; set; }
        public string SelectedChecks { get; set; }

        public Map<CheckName, Draft> GatherData {
            get => this.gatherData;
            set => this.gatherData = value;
        }

        public Map<CheckName, Lst<DefinitionTestResult>> ServerResults {
            get => this.serverResults;
            set => this.serverResults = value;
        }

        public Map<CheckName, Lst<DefinitionTestResult>> ClientResults {
            get => this.clientResults;
            set => this.clientResults = value;
        }

        public Map<CheckName, Lst<DefinitionFixResultItem>> FixResults {
            get => this.fixResults;
            set => fixResults = value;
        }

        public static MultiPresentationDefinitionDto ToMultiPresentationDefinitionDto(MultiPresentationDefinition definition) {
            Logger.TraceEnter("ToMultiPresentationDefinitionDto(MultiPresentationDefinition)", null, new[] {nameof(definition)}, new object[] {definition});
            var stopwatch = Stopwatch.GetTimestamp();
            MultiPresentationDefinitionDto retval;

            try {
                // The DTO is built in one object initializer, so an exception from any conversion
                // leaves retval unassigned. That exception is traced in the catch and rethrown.
                retval = new MultiPresentationDefinitionDto {
                    TimeMetrics = ConvertTimeMetricsToString(definition.TimeMetrics),
                    DocumentName = definition.DocumentName,
                    CurrentStyle = definition.CurrentStyle,
                    SelectedChecks = definition.SelectedChecks,
                    ServerResults = new Map<CheckName, Lst<DefinitionTestResult>>(definition.ServerResults.AsEnumerable().Map(z => (GetCheckNameForWrite(z.Item1).Name, z.Item2))),
                    ClientResults = new Map<CheckName, Lst<DefinitionTestResult>>(definition.ClientResults.AsEnumerable().Map(z => (GetCheckNameForWrite(z.Item1).Name, z.Item2))),
                    FixResults = new Map<CheckName, Lst<DefinitionFixResultItem>>(definition.FixResults.AsEnumerable().Map(z => (GetCheckNameForWrite(z.Item1).Name, z.Item2)))
                };
            }
            catch (Exception exception) {
                Logger.TraceLeave("ToMultiPresentationDefinitionDto(MultiPresentationDefinition)", null, stopwatch, Stopwatch.GetTimestamp(), new[] {"$exception"}, new object[] {exception});
                throw;
            }

            Logger.TraceLeave("ToMultiPresentationDefinitionDto(MultiPresentationDefinition)", null, stopwatch, Stopwatch.GetTimestamp(), new string[] {null}, new object[] {retval});
            return retval;
        }

        /// <summary>
        /// A fixed en-GB culture with the "G" format keeps the text the same whatever the user's
        /// regional settings are.
        /// </summary>
        private static (string Start, string End) ConvertTimeMetricsToString(TimeMetrics timeMetrics) =>
            (timeMetrics.Start.ToString("G", new CultureInfo("en-GB")), timeMetrics.End.ToString("G", new CultureInfo("en-GB")));
        
        public static Definition ToLegacyMultiDocDefinition(MultiPresentationDefinition presentationDefinition) {
            Logger.TraceEnter("ToLegacyMultiDocDefinition(MultiPresentationDefinition)", null, new[] {nameof(presentationDefinition)}, new object[] {presentationDefinition});
            var sw = Stopwatch.GetTimestamp();
            Definition definition;

            try {
                // The three transforms each read their own collection from the source definition;
                // none depends on another's output.
                definition = new Definition {
                    Document = presentationDefinition.DocumentName,
                    ServerTestResults = TransformToServerResults(presentationDefinition),
                    ClientTestResults = TransformToClientResults(presentationDefinition),
                    FixResults = TransformToFixResults(presentationDefinition)
                };
            }
            catch (Exception exception) {
                Logger.TraceLeave("ToLegacyMultiDocDefinition(MultiPresentationDefinition)", null, sw, Stopwatch.GetTimestamp(), new[] {"$exception"}, new object[] {exception});
                throw;
            }

            Logger.TraceLeave("ToLegacyMultiDocDefinition(MultiPresentationDefinition)", null, sw, Stopwatch.GetTimestamp(), new string[] {null}, new object[] {definition});
            return definition;
        }

        private static DefinitionTestResults TransformToServerResults(MultiPresentationDefinition presentationDefinition) {
            var results = presentationDefinition.ServerResults.AsEnumerable();
            var definitionTestResults = new DefinitionTestResults();

            foreach (var item in results) {
                var checkId = item.Item1;
                var defTestResults = item.Item2;
                var check = GetCheckNameForWrite(checkId);

                // Each source entry's results are appended to the list that GetCheckTestResults
                // returns for the resolved check type.
                definitionTestResults.GetCheckTestResults(check).AddRange(defTestResults);
            }

            return definitionTestResults;
        }

        /// <summary>
        /// Same steps as TransformToServerResults, but they read ClientResults.
        /// </summary>
        private static DefinitionTestResults TransformToClientResults(MultiPresentationDefinition presentationDefinition) {
            var results = presentationDefinition.ClientResults.AsEnumerable();
            var definitionTestResults = new DefinitionTestResults();

            foreach (var item in results) {
                var checkId = item.Item1;
                var defTests = item.Item2;
                var check = GetCheckNameForWrite(checkId);

                definitionTestResults.GetCheckTestResults(check).AddRange(defTests);
            }

            return definitionTestResults;
        }

        private static MultiDoc.Results.DefinitionFixResults TransformToFixResults(MultiPresentationDefinition definition) {
            var fixResults = definition.FixResults.AsEnumerable();

            // Lst is immutable, so each Add returns a new list and the reassignment at the end of
            // the loop is required.
            var lst = Lst<(CheckId, DefinitionFixResult)>.Empty;

            foreach (var fixResult in fixResults) {
                var checkId = fixResult.Item1;
                var location = fixResult.Item2;

                var checkType = checkId;
                var defTestResults = new DefinitionFixResult();
                // Locations are split by exact comparison with "Main" and "Reverse". For example,
                // items typed Main, Reverse and main give one main location and one reverse
                // location. The lowercase item goes into neither list.
                defTestResults.MainLocations.AddRange(location.Filter(x => x.LocationType == "Main"));
                defTestResults.ReverseLocations.AddRange(location.Filter(x => x.LocationType == "Reverse"));

                lst = lst.Add((checkType, defTestResults));
            }

            // Check ids are resolved only after all entries are split. Each source entry still
            // yields its own DefinitionFixResult, added to its type's bucket in source order.
            var converted = lst.Map(x => (GetCheckNameForWrite(x.Item1), x.Item2));

            var retvalResult = new MultiDoc.Results.DefinitionFixResults();

            foreach (var item in converted) {
                retvalResult.GetCheckFixResults(item.Item1).Add(item.Item2);
            }

            return retvalResult;
        }

        /// <summary>
        /// GetById yields an optional value, and IfNone replaces a missing one with
        /// CheckType.Empty. Callers therefore always get a CheckType back, never an absent value.
        /// </summary>
        private static CheckType GetCheckNameForWrite(CheckId checkId) => CheckTypes.GetById(checkId).IfNone(CheckType.Empty);
    }
}
