/*
 * Builds one frozen list of style items from the style service, split by the given style locks.
 * Available IDs come first and are marked false, followed by unavailable IDs marked true.
 */
using TorvoTor.Logging.NLog.Tracer.Helpers;
using TorvoTor.Logging.NLog.Tracer.Adapters;

using LanguageExt;
using static LanguageExt.Prelude;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Helpers;

namespace PerfectIt.PowerPoint.Extensions;

public static class StyleServiceExtensions
{
    [LogMethod]
    public static Lst<StyleListItem> GetAllActiveStyleIds(this IStyleReaderService styleService, StyleLocks styleLocks)
        => styleService
            .GetAvailableAndUnavailableStyleIds(styleLocks)
            .Map(x =>
                x.Item1.Map(a => StyleListItem.New(a, false))
                    .Concat(x.Item2.Map(b => StyleListItem.New(b, true))))
            .Freeze();
}
