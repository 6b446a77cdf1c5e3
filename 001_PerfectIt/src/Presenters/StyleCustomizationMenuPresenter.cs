// Written new: the presenter the Word task pane calls to create a new custom style from its
// customisation menu; the first commit does not hold it.
using System;
using LanguageExt;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using TorvoTor.PerfectIt.Styles;
using PerfectIt.Word.Configuration;

namespace PerfectIt.Presenters;

public static class StyleCustomizationMenuPresenter
{
    /// <summary>
    /// Creates the custom style <paramref name="id"/> from <paramref name="originalStyle"/> (the
    /// default style when there is none) and calls <paramref name="created"/>; when a style of
    /// that id already exists nothing is created and <paramref name="existing"/> is called. A
    /// failure of the style service is returned and calls neither.
    /// </summary>
    public static Either<Failure, Unit> CreateNewCustomStyle(IStyleReaderWriterService styleService, IStyleSerializer styleSerializer,
        StyleId id, Option<StyleId> originalStyle, Action created, Action existing)
    {
        if (styleService.GetStyle(id).IsSome)
        {
            existing();
            return Unit.Default;
        }

        return styleService.ProcessCommand(styleService.NewCreateStyleCommand(id,
                originalStyle.IfNone(SingletonServices.DefaultMyStyle), SingletonServices.DefaultMyStyle))
            .Map(_ =>
            {
                created();
                return Unit.Default;
            });
    }
}
