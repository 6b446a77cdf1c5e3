using System.Collections.Generic;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;

namespace TorvoTor.PerfectIt.Styles.Database.PerfectIt4.Helpers
{
    /// <summary>
    /// Reads the styles of a PerfectIt 4 style database, the store of <see cref="StyleEventFileRepository"/>.
    /// </summary>
    public static class DatabaseReader
    {
        public static Either<Failure, IEnumerable<StyleDefinition>> Read(string path) =>
            new StyleEventFileRepository(path).GetStyles(StyleCache.Empty).Map(cache => cache.Styles.Values);
    }
}
