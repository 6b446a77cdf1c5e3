using System;
using System.Reactive.Disposables;
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.DataTypes;
using ReactiveUI;

namespace PerfectIt.PowerPoint.ViewModels;

/// <summary>
/// A <see cref="ReactiveObject" /> representing a detailed explanation for a check result.
/// </summary>
public class DetailedExplanationViewModel : ReactiveObject, IActivatableViewModel
{
    /// <summary>
    /// One logger is shared by every instance, so traces from all explanations go to the same
    /// category.
    /// </summary>
    private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof (DetailedExplanationViewModel));

    /// <summary>
    /// Initializes a new instance of the <see cref="DetailedExplanationViewModel" /> class.
    /// </summary>
    /// <param name="detailedExplanation">The detailed explanation for an item in the check results.</param>
    public DetailedExplanationViewModel(ParsedDetailedExplanation detailedExplanation)
    {
        // The trace scope records the explanation passed in and closes when the constructor ends,
        // including when it throws.
        using (Logger.TraceMethod(parameters: (nameof(detailedExplanation), detailedExplanation)))
        {
            // The activator exists before any binding so that a view can activate this object as
            // soon as it is built.
            Activator = new ViewModelActivator();

            // The explanation is set once here and never replaced, so views can bind to it without
            // change notifications.
            DetailedExplanation = detailedExplanation;
        }
    }

    /// <inheritdoc />
    public ViewModelActivator Activator { get; }

    /// <summary>
    /// A description of this check.
    /// </summary>
    public ParsedDetailedExplanation DetailedExplanation { get; }
}
