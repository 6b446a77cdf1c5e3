/*
 * Forwards each result of a multi-document run to every registered IMultiDocWriter, in the order
 * the writers were added. Each method runs one action per writer through ForEach and returns the
 * same collection, so calls can be chained. The save calls pass OutputPath as it stands at the
 * moment of the call.
 */
using System.Collections.Generic;
using PerfectIt.MultiDoc.Results;

using TorvoTor.PerfectIt.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes;

using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Sections;
using SectionsData = TorvoTor.PerfectIt.DataTypes.Sections.SectionsData;


namespace PerfectIt.MultiDoc
{
    /// <summary>
    /// Written anew from its callers (the task pane and the error form): the multi-document
    /// writers of a run, all writing under one output path. Each call is handed on to every
    /// writer, and returns the collection itself so calls can be chained.
    /// </summary>
    public class MultiDocWriterCollection
    {
        /// <summary>
        /// No duplicate check is made: a writer added twice receives every call twice.
        /// </summary>
        private readonly List<IMultiDocWriter> writers = new List<IMultiDocWriter>();

        public MultiDocWriterCollection(string outputPath)
        {
            OutputPath = outputPath;
        }

        /// <summary>
        /// Settable at any time; Save and SaveError read the value at the moment they are called.
        /// </summary>
        public string OutputPath { get; set; }

        public MultiDocWriterCollection Add(IMultiDocWriter writer)
        {
            writers.Add(writer);
            return this;
        }

        /// <summary>
        /// This forwards Clear to each writer; the writers themselves stay in the list.
        /// </summary>
        public MultiDocWriterCollection Clear() => ForEach(w => w.Clear());

        public MultiDocWriterCollection AddGatherResults(GatherData gatherData) => ForEach(w => w.AddGatherResults(gatherData));

        public MultiDocWriterCollection AddSections(SectionsData sections) => ForEach(w => w.AddSections(sections));

        public MultiDocWriterCollection AddPreferences(DefinitionPreferences preferences) => ForEach(w => w.AddPreferences(preferences));

        public MultiDocWriterCollection AddServerTestResult(TestData testResults) => ForEach(w => w.AddServerTestResult(testResults));

        public MultiDocWriterCollection AddClientTestResult(CheckType testType, DefinitionTestResult testResult) =>
            ForEach(w => w.AddClientTestResult(testType, testResult));

        public MultiDocWriterCollection AddFixResult(CheckType testType, int issue, LocationTypes locationType, DefinitionFixResultItem fixResult) =>
            ForEach(w => w.AddFixResult(testType, issue, locationType, fixResult));

        public MultiDocWriterCollection AddError(string error) => ForEach(w => w.AddError(error));

        /// <summary>
        /// Saves under OutputPath.
        /// </summary>
        public MultiDocWriterCollection Save(string document, string suffix) => ForEach(w => w.Save(document, suffix, OutputPath));

        public MultiDocWriterCollection SaveError(string document, string suffix) => ForEach(w => w.SaveError(document, suffix, OutputPath));

        /// <summary>
        /// An exception thrown by one writer stops the loop, so the writers after it do not receive
        /// that call.
        /// </summary>
        private MultiDocWriterCollection ForEach(System.Action<IMultiDocWriter> action)
        {
            foreach (var writer in writers)
            {
                action(writer);
            }
            return this;
        }
    }
}
