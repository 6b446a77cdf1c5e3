using TorvoTor.Licensing.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using System;
using System.Linq;
using static LanguageExt.Prelude;

#if LegacyApplication
namespace TorvoTor.PerfectIt.Styles.Legacy
#else
namespace TorvoTor.PerfectIt.Styles
#endif
{
    public class MultiServiceStyleReader : IStyleReaderService
    {
        private static TorvoTor.Logging.NLog.Tracer.Adapters.LoggerAdapter logger = TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter.GetLogger(typeof(MultiServiceStyleReader));
        private readonly IStyleReaderService[] styleReaderServices;
        public MultiServiceStyleReader(params IStyleReaderService[] styleReaderServices)
        {
            logger.TraceEnter(nameof(styleReaderServices), null, new[] { nameof(styleReaderServices) }, new object[] { styleReaderServices });
            var operationTimer = System.Diagnostics.Stopwatch.GetTimestamp();
            this.styleReaderServices = Array.Empty<IStyleReaderService>();
            try
            {
                this.styleReaderServices = styleReaderServices ?? throw new ArgumentNullException(nameof(styleReaderServices));
            }
            catch (Exception ex)
            {
                logger.TraceLeave(nameof(styleReaderServices), null, operationTimer, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "Exception thrown: {0}" }, new object[] { ex });
                throw;
            }

            logger.TraceLeave(nameof(styleReaderServices), null, operationTimer, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
        }
        public LanguageExt.Lst<TorvoTor.PerfectIt.DataTypes.Styles.StyleId> GetAvailableStyles(StyleLocks styleLock = default(StyleLocks), bool showHiddenStyles = false, bool filterOldStyles = true)
        {
            logger.TraceEnter(null, null, new[] { nameof(styleLock), nameof(showHiddenStyles), nameof(filterOldStyles) }, new object[] { styleLock, showHiddenStyles, filterOldStyles });
            var operationTimer = System.Diagnostics.Stopwatch.GetTimestamp();
            LanguageExt.Lst<TorvoTor.PerfectIt.DataTypes.Styles.StyleId> result;
            try
            {
                result = this.styleReaderServices.Map(x => x.GetAvailableStyles(styleLock, showHiddenStyles, filterOldStyles)).FlattenValues().OrderBy(x => x.Name).Freeze();
            }
            catch (Exception ex)
            {
                logger.TraceLeave(null, null, operationTimer, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "Exception thrown: {0}" }, new object[] { ex });
                throw;
            }
            
            logger.TraceLeave(null, null, operationTimer, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        public LanguageExt.Lst<TorvoTor.PerfectIt.DataTypes.Styles.StyleId> GetUnavailableStyles(StyleLocks styleLock = default(StyleLocks), bool showHiddenStyles = false, bool filterOldStyles = true)
        {
            logger.TraceEnter(null, null, new[] { nameof(styleLock), nameof(showHiddenStyles), nameof(filterOldStyles) }, new object[] { styleLock, showHiddenStyles, filterOldStyles });
            var operationTimer = System.Diagnostics.Stopwatch.GetTimestamp();
            LanguageExt.Lst<TorvoTor.PerfectIt.DataTypes.Styles.StyleId> result;
            try
            {
                result = this.styleReaderServices.Map(x => x.GetUnavailableStyles(styleLock, showHiddenStyles, filterOldStyles)).FlattenValues().OrderBy(x => x.Name).Freeze();
            }
            catch (Exception ex)
            {
                logger.TraceLeave(null, null, operationTimer, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "Exception thrown: {0}" }, new object[] { ex });
                throw;
            }

            logger.TraceLeave(null, null, operationTimer, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        public LanguageExt.Lst<TorvoTor.PerfectIt.DataTypes.Styles.StyleId> GetBuiltInStyles(bool showHiddenStyles = false)
        {
            logger.TraceEnter(null, null, new[] { nameof(showHiddenStyles) }, new object[] { showHiddenStyles });
            var operationTimer = System.Diagnostics.Stopwatch.GetTimestamp();
            LanguageExt.Lst<TorvoTor.PerfectIt.DataTypes.Styles.StyleId> result;
            try
            {
                result = this.styleReaderServices.Map(x => x.GetBuiltInStyles(showHiddenStyles)).FlattenValues().OrderBy(x => x.Name).Freeze();
            }
            catch (Exception ex)
            {
                logger.TraceLeave(null, null, operationTimer, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "Exception thrown: {0}" }, new object[] { ex });
                throw;
            }
            
            logger.TraceLeave(null, null, operationTimer, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        public LanguageExt.Option<TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition> GetStyle(TorvoTor.PerfectIt.DataTypes.Styles.StyleId styleId)
        {
            logger.TraceEnter(null, null, new[] { nameof(styleId) }, new object[] { styleId });
            var operationTimer = System.Diagnostics.Stopwatch.GetTimestamp();
            LanguageExt.Option<TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition> result;
            try
            {
                result = this.styleReaderServices.FoldUntil(LanguageExt.Option<TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition>.None, (x, f) => f.GetStyle(styleId), x => x.IsSome);
            }
            catch (Exception ex)
            {
                logger.TraceLeave(null, null, operationTimer, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "Exception thrown: {0}" }, new object[] { ex });
                throw;
            }
            
            logger.TraceLeave(null, null, operationTimer, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        public LanguageExt.Option<TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition> GetStyle(StyleChecksum checksum)
        {
            logger.TraceEnter(null, null, new[] { nameof(checksum) }, new object[] { checksum });
            var operationTimer = System.Diagnostics.Stopwatch.GetTimestamp();
            LanguageExt.Option<TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition> result;
            try
            {
                result = this.styleReaderServices.FoldUntil(LanguageExt.Option<StyleDefinition>.None, (x, f) => f.GetStyle(checksum), x => x.IsSome);
            }
            catch (Exception ex)
            {
                logger.TraceLeave(null, null, operationTimer, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "Exception thrown: {0}" }, new object[] { ex });
                throw;
            }
            
            logger.TraceLeave(null, null, operationTimer, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        public LanguageExt.Option<(TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition style, StyleLocks styleLock)> GetStyleAndLock(StyleId styleId)
        {
            logger.TraceEnter(null, null, new[] { nameof(styleId) }, new object[] { styleId });
            var operationTimer = System.Diagnostics.Stopwatch.GetTimestamp();
            LanguageExt.Option<(TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition style, StyleLocks styleLock)> result;
            try
            {
                result = this.styleReaderServices.FoldUntil(LanguageExt.Option<(TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition style, StyleLocks styleLock)>.None, (x, f) => f.GetStyleAndLock(styleId), x => x.IsSome);
            }
            catch (Exception ex)
            {
                logger.TraceLeave(null, null, operationTimer, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "Exception thrown: {0}" }, new object[] { ex });
                throw;
            }
            
            logger.TraceLeave(null, null, operationTimer, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        public LanguageExt.Option<TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition> GetParentStyle(StyleChecksum parentStyleChecksum, LanguageExt.Option<TorvoTor.PerfectIt.DataTypes.Styles.StyleId> parentStyleId)
        {
            logger.TraceEnter(null, null, new[] { nameof(parentStyleChecksum), nameof(parentStyleId) }, new object[] { parentStyleChecksum, parentStyleId });
            var operationTimer = System.Diagnostics.Stopwatch.GetTimestamp();
            LanguageExt.Option<TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition> result;
            try
            {
                result = this.styleReaderServices.FoldUntil(LanguageExt.Option<TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition>.None, (x, f) => f.GetParentStyle(parentStyleChecksum, parentStyleId), x => x.IsSome);
            }
            catch (Exception ex)
            {
                logger.TraceLeave(null, null, operationTimer, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "Exception thrown: {0}" }, new object[] { ex });
                throw;
            }
            
            logger.TraceLeave(null, null, operationTimer, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }


    }
}
