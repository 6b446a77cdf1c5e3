namespace TorvoTor.PerfectIt.StyleSheetEditor.Services;

using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.Presenters;
using TorvoTor.DataTypes;
using LanguageExt;
using System;
using Logging.NLog.Tracer;

/// <summary>
/// Prefix handling from the base service, with search terms left exactly as given.
/// </summary>
public class ItalicsService
    : PrefixesService
{
    /// <summary>Initializes a new instance of the <see cref="ItalicsService"/> class.</summary>
    /// <param name="styleService">An instance of an <see cref="IStyleReaderWriterService"/>.</param>
    /// <param name="preparer">An optional function to prepare the style.</param>
    public ItalicsService(IStyleReaderWriterService styleService,
        Func<StyleDefinition, Either<Failure, CustomStyleReturnState>>? preparer = null)
        : base(styleService, preparer)
    {
        // Records the construction for tracing; all setup is done by the base constructor.
        using var tracer = RecordMethod.Parameters(styleService, preparer);
    }

    /// <summary>
    /// Returns the text unchanged, so no transform is applied before searching for italics terms.
    /// </summary>
    protected override string SearchTermTransform(string textToFind)
    {
        return textToFind;
    }
}
