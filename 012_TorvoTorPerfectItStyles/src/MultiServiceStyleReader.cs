/*
 * Presents several style reader services as one by passing each query on to every wrapped service
 * in constructor order. List queries gather each service's results into one list sorted by style
 * name. Lookup queries ask the services in turn and return the first found result, so an earlier
 * service takes precedence over a later one. Every method logs its entry and exit, and any
 * exception is logged and then rethrown unchanged.
 */
using System;
using System.Linq;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles
{
    public class MultiServiceStyleReader : IStyleReaderService
    {
        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(MultiServiceStyleReader));

        /// <summary>
        /// The lookup methods read this array in order, so its order decides which service wins
        /// when several of them know the same style.
        /// </summary>
        private readonly IStyleReaderService[] _styleReaderServices;

        /// <summary>
        /// Passing no arguments gives an empty array, and then every list query returns an empty
        /// list and every lookup returns None. Passing an explicit null array throws
        /// ArgumentNullException.
        /// </summary>
        public MultiServiceStyleReader(params IStyleReaderService[] styleReaderServices)
        {
            Logger.TraceEnter(new { styleReaderServices });
            // Disposing this at method exit writes the matching trace-leave entry, including when
            // an exception leaves the method.
            using var __trace = Logger.TraceLeaveAction();

            _styleReaderServices = System.Array.Empty<IStyleReaderService>();
            try
            {
                _styleReaderServices = styleReaderServices ?? throw new ArgumentNullException(nameof(styleReaderServices));
            }
            catch (Exception exception)
            {
                Logger.DebugError("Unexpected exception occurred", exception);
                // The bare throw keeps the original stack trace, so callers see the service's own
                // exception and not a wrapped one.
                throw;
            }
        }

        public Lst<StyleId> GetAvailableStyles(
            StyleLocks styleLock = StyleLocks.None,
            bool showHiddenStyles = false,
            bool filterOldStyles = true)
        {
            Logger.TraceEnter(new { styleLock, showHiddenStyles, filterOldStyles });
            using var __trace = Logger.TraceLeaveAction();

            try
            {
                // Each service's list is combined into one list with no duplicate removal, so a
                // style reported by two services appears twice. OrderBy is stable: two entries
                // named "A", one from the first service and one from the second, stay in that
                // order.
                return _styleReaderServices.Map(x => x.GetAvailableStyles(styleLock, showHiddenStyles, filterOldStyles))
                    .FlattenValues()
                    .OrderBy(x => x.Name)
                    .Freeze();
            }
            catch (Exception exception)
            {
                Logger.DebugError("Unexpected exception occurred", exception);
                throw;
            }
        }

        public Lst<StyleId> GetUnavailableStyles(
            StyleLocks styleLock = StyleLocks.None,
            bool showHiddenStyles = false,
            bool filterOldStyles = true)
        {
            Logger.TraceEnter(new { styleLock, showHiddenStyles, filterOldStyles });
            using var __trace = Logger.TraceLeaveAction();

            try
            {
                // Built the same way as the available-style list: results from all services are
                // joined and then sorted by name.
                return _styleReaderServices.Map(
                        x => x.GetUnavailableStyles(styleLock, showHiddenStyles, filterOldStyles))
                    .FlattenValues()
                    .OrderBy(x => x.Name)
                    .Freeze();
            }
            catch (Exception exception)
            {
                Logger.DebugError("Unexpected exception occurred", exception);
                throw;
            }
        }

        public Lst<StyleId> GetBuiltInStyles(bool showHiddenStyles = false)
        {
            Logger.TraceEnter(new { showHiddenStyles });
            using var __trace = Logger.TraceLeaveAction();

            try
            {
                // Built-in styles are joined across all services and sorted by name, just like the
                // other list queries.
                return _styleReaderServices.Map(x => x.GetBuiltInStyles(showHiddenStyles))
                    .FlattenValues()
                    .OrderBy(x => x.Name)
                    .Freeze();
            }
            catch (Exception exception)
            {
                Logger.DebugError("Unexpected exception occurred", exception);
                throw;
            }
        }

        public Option<StyleDefinition> GetStyle(StyleId styleId)
        {
            Logger.TraceEnter(new { styleId });
            using var __trace = Logger.TraceLeaveAction();

            try
            {
                // The fold discards the previous state and keeps only the current service's
                // answer, stopping once that answer is Some. With services returning None, Some(s)
                // and Some(t), the result is Some(s) and the third service is never asked. If
                // every service returns None, the result is None.
                return _styleReaderServices.FoldUntil(
                    Option<StyleDefinition>.None,
                    (x, y) => y.GetStyle(styleId), x => x.IsSome);
            }
            catch (Exception exception)
            {
                Logger.DebugError("Unexpected exception occurred", exception);
                throw;
            }
        }

        public Option<StyleDefinition> GetStyle(StyleChecksum checksum)
        {
            Logger.TraceEnter(new { checksum });
            using var __trace = Logger.TraceLeaveAction();

            try
            {
                // A checksum lookup uses the same first-found rule as the lookup by id.
                return _styleReaderServices.FoldUntil(
                    Option<StyleDefinition>.None,
                    (x, y) => y.GetStyle(checksum), x => x.IsSome);
            }
            catch (Exception exception)
            {
                Logger.DebugError("Unexpected exception occurred", exception);
                throw;
            }
        }

        public Option<(StyleDefinition style, StyleLocks @lock)> GetStyleAndLock(StyleId styleId)
        {
            Logger.TraceEnter(new { styleId });
            using var __trace = Logger.TraceLeaveAction();

            try
            {
                // The style and its lock both come from the same service, the first one that finds
                // the id, so they are never mixed across services.
                return _styleReaderServices.FoldUntil(
                    Option<(StyleDefinition style, StyleLocks @lock)>.None,
                    (x, y) => y.GetStyleAndLock(styleId), x => x.IsSome);
            }
            catch (Exception exception)
            {
                Logger.DebugError("Unexpected exception occurred", exception);
                throw;
            }
        }

        public Option<StyleDefinition> GetParentStyle(StyleChecksum parentStyleChecksum, Option<StyleId> parentStyleId)
        {
            Logger.TraceEnter(new { parentStyleChecksum, parentStyleId });
            using var __trace = Logger.TraceLeaveAction();

            try
            {
                // Both the parent checksum and the optional parent id are passed to each service
                // unchanged. Which of the two a service uses is left to that service.
                return _styleReaderServices.FoldUntil(
                    Option<StyleDefinition>.None,
                    (x, y) => y.GetParentStyle(parentStyleChecksum, parentStyleId), x => x.IsSome);
            }
            catch (Exception exception)
            {
                Logger.DebugError("Unexpected exception occurred", exception);
                throw;
            }
        }
    }
}
