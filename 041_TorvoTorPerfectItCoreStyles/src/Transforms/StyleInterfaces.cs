using System;

namespace TorvoTor.PerfectIt.Core.Styles
{
    /// <summary>
    /// Import/Export styles
    /// </summary>
    public interface IStyleImportExportService
    {
        /// <summary>
        /// Import a style
        /// </summary>
        LanguageExt.Either<TorvoTor.DataTypes.Failure, TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition> ImportStyle(string filename);
        /// <summary>
        /// Export a style
        /// </summary>
        LanguageExt.Either<TorvoTor.DataTypes.Failure, LanguageExt.Unit> ExportStyle(TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition style, string filename);
    }

    /// <summary>
    /// Style Repository
    /// </summary>
    public interface IStyleRepository
    {
        /// <summary>
        /// Get all styles
        /// </summary>
        LanguageExt.Either<TorvoTor.DataTypes.Failure, TorvoTor.PerfectIt.DataTypes.Styles.StyleCache> GetStyles(TorvoTor.PerfectIt.DataTypes.Styles.StyleCache defaultCache);

        /// <summary>
        /// Save the given event to the in memory cache
        /// </summary>
        /// <param name="evt">The style event to apply to the cache</param>
        /// <param name="cache">Repository cache</param>
        /// <returns>Either a Failure or the updated cache if successful</returns>
        LanguageExt.Either<TorvoTor.DataTypes.Failure, TorvoTor.PerfectIt.DataTypes.Styles.StyleCache> SaveStyles(TorvoTor.PerfectIt.DataTypes.Styles.Events.StyleEvent evt, TorvoTor.PerfectIt.DataTypes.Styles.StyleCache cache);

        /// <summary>
        /// Save the given events to the in memory cache
        /// </summary>
        LanguageExt.Either<TorvoTor.DataTypes.Failure, TorvoTor.PerfectIt.DataTypes.Styles.StyleCache> SaveStyles(LanguageExt.Seq<TorvoTor.PerfectIt.DataTypes.Styles.Events.StyleEvent> evts, TorvoTor.PerfectIt.DataTypes.Styles.StyleCache cache);

        /// <summary>
        /// Rebuild the style cache based on changes to selections data
        /// </summary>
        LanguageExt.Either<TorvoTor.DataTypes.Failure, TorvoTor.PerfectIt.DataTypes.Styles.StyleCache> RebuildCache(TorvoTor.PerfectIt.DataTypes.Styles.StyleCache defaultCache);
    }

    /// <summary>
    /// Serializer, for loading / saving a style to disk
    /// </summary>
    public interface IStyleSerializer
    {
        LanguageExt.Either<TorvoTor.DataTypes.Failure, TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition> ReadStyle(string filepath);
        LanguageExt.Either<TorvoTor.DataTypes.Failure, LanguageExt.Unit> WriteStyle(TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition style, string filepath);
    }

    /// <summary>
    /// Style Service - gives access to styles
    /// It does not provide access to style data types, but provides methods that knows how to deal with all data types
    /// </summary>
    public interface IStyleService
    {
        /// <summary>
        /// Retained for callers of the cloud variant only.
        /// </summary>
        [Obsolete("Cloud only. Use method in StyleDefinitionLegacyExtensions")]
        TorvoTor.PerfectIt.Core.Styles.DataTypes.Bespoke GetBespoke(TorvoTor.PerfectIt.DataTypes.Styles.StyleId styleId, TorvoTor.PerfectIt.DataTypes.Checks.CheckType testType);

        [Obsolete]
        System.Collections.Generic.List<TorvoTor.PerfectIt.Styles.Legacy.DataTypes.StyleInfo> GetAvailableStyleInfo(bool showHiddenStyles = false);

        LanguageExt.Lst<TorvoTor.PerfectIt.DataTypes.Styles.StyleId> GetAvailableStyles(bool showHiddenStyles = false);

        LanguageExt.Lst<TorvoTor.PerfectIt.DataTypes.Styles.StyleId> GetBuiltInStyles(bool showHiddenStyles = false);

        LanguageExt.Option<TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition> GetStyle(TorvoTor.PerfectIt.DataTypes.Styles.StyleId styleId);

        LanguageExt.Option<TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition> GetStyle(TorvoTor.PerfectIt.DataTypes.Styles.StyleChecksum checksum);

        [Obsolete("Use method in StyleDefinitionLegacyExtensions")]
        LanguageExt.Option<TorvoTor.PerfectIt.Styles.Legacy.DataTypes.StyleResults> GetStyleResultsForCheck(TorvoTor.PerfectIt.DataTypes.Styles.StyleId styleId, TorvoTor.PerfectIt.DataTypes.Checks.CheckType checkType);

        [Obsolete("Use method in StyleDefinitionExtensions")]
        LanguageExt.Option<TorvoTor.PerfectIt.DataTypes.Styles.StyleRules> GetStyleRulesForCheck(TorvoTor.PerfectIt.DataTypes.Styles.StyleId styleId, TorvoTor.PerfectIt.DataTypes.Checks.CheckType checkType);

        LanguageExt.Either<TorvoTor.DataTypes.Failure, TorvoTor.PerfectIt.Core.DataTypes.Checks.CheckResultsInclusion> GetCheckResultsInclusion(TorvoTor.PerfectIt.DataTypes.Styles.StyleId styleId, TorvoTor.PerfectIt.DataTypes.Checks.CheckType checkType);
        
        LanguageExt.Either<TorvoTor.DataTypes.Failure, TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition> ProcessCommand(TorvoTor.PerfectIt.DataTypes.Styles.Commands.StyleCommand cmd);

        /// <summary>
        /// Rebuild the StyleService so that any changes to selections data are implemented
        /// </summary>
        LanguageExt.Either<TorvoTor.DataTypes.Failure, LanguageExt.Lst<TorvoTor.PerfectIt.DataTypes.Styles.StyleId>> RebuildCache();

        /// <summary>
        /// Lookup relies on the checksum; the style id is optional.
        /// </summary>
        LanguageExt.Option<TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition> GetParentStyle(TorvoTor.PerfectIt.DataTypes.Styles.StyleChecksum parentStyleChecksum, LanguageExt.Option<TorvoTor.PerfectIt.DataTypes.Styles.StyleId> parentStyleId);

        /// <summary>
        /// Add a style from disk
        /// </summary>
        LanguageExt.Either<TorvoTor.DataTypes.Failure, TorvoTor.PerfectIt.Core.Styles.IStyleService> AddStyle(TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition style);
    }

}
