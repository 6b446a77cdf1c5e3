/*
 * Defines a fluent writer contract that takes gather data, sections, preferences, server and
 * client test results, fix results and errors, and then saves them under a document name, suffix
 * and path. Every method returns the writer, so a run can chain from Clear through the Add calls
 * to Save or SaveError.
 */
using PerfectIt.MultiDoc.Results;
using PerfectIt.MultiDoc.Extensions;

using TorvoTor.PerfectIt.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes;

using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Sections;
using SectionsData = TorvoTor.PerfectIt.DataTypes.Sections.SectionsData;


namespace PerfectIt.MultiDoc
{
    public interface IMultiDocWriter
    {
        IMultiDocWriter Clear();

        IMultiDocWriter AddGatherResults(GatherData gatherData);

        IMultiDocWriter AddSections(SectionsData sections);

        IMultiDocWriter AddPreferences(DefinitionPreferences preferences);

        IMultiDocWriter AddServerTestResult(TestData testResults);

        IMultiDocWriter AddClientTestResult(CheckType testType, DefinitionTestResult testResult);

        /// <summary>
        /// A fix result is identified by its check type, issue number and location type together.
        /// </summary>
        IMultiDocWriter AddFixResult(CheckType testType, int issue, LocationTypes locationType, DefinitionFixResultItem fixResult);

        IMultiDocWriter AddError(string error);

        IMultiDocWriter Save(string document, string suffix, string path);

        IMultiDocWriter SaveError(string document, string suffix, string path);
    }

    /// <summary>
    /// Names the multi-document test kinds: error, fix, gather and dynamic.
    /// </summary>
    public enum MultiDocTestType
    {
        Error,
        Fix,
        Gather,
        Dynamic
    }
}
