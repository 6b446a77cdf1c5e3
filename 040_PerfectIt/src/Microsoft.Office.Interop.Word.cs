/*
 * Declares the add-in's shared vocabulary: enumerations for error kinds, traffic-light states,
 * views, fix-button actions and nag states, plus contracts for license activation, collecting
 * multi-document results, reading and writing preferences, and a one-argument callback. No member
 * here has a body; classes implementing these contracts supply the logic.
 */
namespace PerfectIt
{
    public enum ErrorType
    {
        Check,
        Task,
        Report
    }

    public enum TrafficLight
    {
        Green,
        Amber,
        Red,
        White
    }
}

namespace PerfectIt.DataTypes
{

    /// <summary>
    /// Values are numbered from zero in order, so an uninitialised field of this type holds
    /// Unknown.
    /// </summary>
    public enum CurrentViews
    {
        Unknown,
        Loading,
        Start,
        TestInfo,
        Tasks,
        Reports
    }

    public enum FixButtonAction
    {
        Unknown,
        Fix,
        FixAll,
        Undo,
        Go
    }

    /// <summary>
    /// None is zero and therefore the default value.
    /// </summary>
    public enum NagType
    {
        None,
        ActiveTrial,
        ExpiredTrial,
        SubscriptionExpiring,
        SubscriptionExpired
    }
}

namespace PerfectIt.Licensing
{

    public interface ILicenseActivationService
    {
        bool ActivateLicense(string memberEmail, ActivationKey activationKey);
    }
}

namespace PerfectIt.MultiDoc
{
    using TorvoTor.PerfectIt.Core.DataTypes;
    using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
    using TorvoTor.PerfectIt.DataTypes.Checks;
    using TorvoTor.PerfectIt.DataTypes.Sections;
    using PerfectIt.MultiDoc.Results;

    /// <summary>
    /// Every method returns the writer, so calls can be chained, for example
    /// writer.Clear().AddError(message).
    /// </summary>
    public interface IMultiDocWriter
    {
        IMultiDocWriter AddClientTestResult(CheckType testType, DefinitionTestResult testResult);
        IMultiDocWriter AddError(string error);
        IMultiDocWriter AddFixResult(CheckType testType, int issue, LocationTypes locationType, DefinitionFixResultItem fixResult);
        IMultiDocWriter AddGatherResults(GatherData gatherData);
        IMultiDocWriter AddPreferences(DefinitionPreferences preferences);
        IMultiDocWriter AddSections(SectionsData sections);
        IMultiDocWriter AddServerTestResult(TestData testResults);
        IMultiDocWriter Clear();
        IMultiDocWriter Save(string document, string style, string product, string path);
        IMultiDocWriter SaveError(string document, string style, string product, string path);
    }

    public enum MultiDocTestType
    {
        Error,
        Fix,
        Gather
    }
}

namespace PerfectIt.Preferences
{
    using System.IO;

    public interface IPreferencesRepository
    {
        bool Exists { get; }

        /// <summary>
        /// Both return disposable readers and writers, so the caller should dispose each one after
        /// use.
        /// </summary>
        TextReader GetNewReader();
        TextWriter GetNewWriter();
    }
}

namespace PerfectIt.Utilities
{

    /// <summary>
    /// With a single object parameter, several values must be packed into one object and cast back
    /// inside the handler.
    /// </summary>
    public delegate void AsyncHandler(object param);
}
