/*
 * Holds a table of built-in style records and answers lookups against it; each record ties a style
 * identifier to an event processor and a set of checksums. Checksum queries scan the table for the
 * first record whose checksums contain the given value, then return either that record's
 * equivalents or its key. Processor queries look a style up by identifier and fall back to
 * ProcessV2 when the style is not listed. Each lookup without a map argument rebuilds the table
 * through BuiltInStyles and delegates to an extension overload that takes the map explicitly.
 * Every method wraps its work in the same timed enter/leave tracing through the shared logger.
 */
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Events;
using LanguageExt;
using System;
using System.Diagnostics;
using System.Linq;

namespace TorvoTor.PerfectIt.Styles.Helpers
{
    /// <summary>
    /// Helper methods for style checksums.
    /// </summary>
    public static partial class StyleChecksumHelpers
    {
        /// <summary>
        /// Shared logger for every method in the class, created once when the class is first used.
        /// Each method reports entry with its argument names and values, then reports leave with
        /// its start and end timestamps and either its result or the exception it raised.
        /// </summary>
        private static Logging.NLog.Tracer.Adapters.LoggerAdapter Log = Logging.NLog.Tracer.Adapters.LogManagerAdapter.GetLogger(typeof(StyleChecksumHelpers));

        /// <summary>
        /// This is expression-bodied, so each read builds the array, copies it to a list and folds
        /// it into a new immutable Map; nothing is cached between reads. The fold starts from an
        /// empty map and adds each record under its Id, and Map.Add throws when a key is already
        /// present, so a duplicate StyleId in this table makes every read throw. Records using
        /// Process carry one or more checksums, while those using ProcessV2 carry exactly one. The
        /// resulting map enumerates entries by key, not in the order written here.
        /// </summary>
        public static Map<StyleId, DataTypes.StyleBuildData> BuiltInStyles => new DataTypes.StyleBuildData[]
        {
            new DataTypes.StyleBuildData(StyleId.New(-1811126035), StyleEventBuilder.Process, StyleChecksum.New(-1811125502), StyleChecksum.New(-1811125453), StyleChecksum.New(-1811125396)),
            new DataTypes.StyleBuildData(StyleId.New(-1811125347), StyleEventBuilder.Process, StyleChecksum.New(-1811125319), StyleChecksum.New(-1811125270), StyleChecksum.New(-1811125733), StyleChecksum.New(-1811125708)),
            new DataTypes.StyleBuildData(StyleId.New(-1811125659), StyleEventBuilder.Process, StyleChecksum.New(-1811125631), StyleChecksum.New(-1811125582), StyleChecksum.New(-1811125533), StyleChecksum.New(-1811122916)),
            new DataTypes.StyleBuildData(StyleId.New(-1811122867), StyleEventBuilder.Process, StyleChecksum.New(-1811122857), StyleChecksum.New(-1811122816), StyleChecksum.New(-1811122767), StyleChecksum.New(-1811122718), StyleChecksum.New(-1811123181), StyleChecksum.New(-1811123124), StyleChecksum.New(-1811123075)),
            new DataTypes.StyleBuildData(StyleId.New(-1811123026), StyleEventBuilder.Process, StyleChecksum.New(-1811123024), StyleChecksum.New(-1811122975), StyleChecksum.New(-1811122414), StyleChecksum.New(-1811122365), StyleChecksum.New(-1811122308), StyleChecksum.New(-1811122259), StyleChecksum.New(-1811122210)),
            new DataTypes.StyleBuildData(StyleId.New(-1811122673), StyleEventBuilder.Process, StyleChecksum.New(-1811122647), StyleChecksum.New(-1811122598), StyleChecksum.New(-1811122549), StyleChecksum.New(-1811122524), StyleChecksum.New(-1811122475), StyleChecksum.New(-1811123962), StyleChecksum.New(-1811123913)),
            new DataTypes.StyleBuildData(StyleId.New(-1811123872), StyleEventBuilder.Process, StyleChecksum.New(-1811123828), StyleChecksum.New(-1811123779), StyleChecksum.New(-1811123730), StyleChecksum.New(-1811124193), StyleChecksum.New(-1811124152), StyleChecksum.New(-1811124103), StyleChecksum.New(-1811124054)),
            new DataTypes.StyleBuildData(StyleId.New(-1811124005), StyleEventBuilder.Process, StyleChecksum.New(-1811123971), StyleChecksum.New(-1811123410), StyleChecksum.New(-1811123361), StyleChecksum.New(-1811123320), StyleChecksum.New(-1811123271), StyleChecksum.New(-1811123222), StyleChecksum.New(-1811123685)),
            new DataTypes.StyleBuildData(StyleId.New(-1811123660), StyleEventBuilder.Process, StyleChecksum.New(-1811123627), StyleChecksum.New(-1811123578), StyleChecksum.New(-1811123529), StyleChecksum.New(-1811123488), StyleChecksum.New(-1811120879), StyleChecksum.New(-1811120830), StyleChecksum.New(-1811120781)),
            new DataTypes.StyleBuildData(StyleId.New(-1811120724), StyleEventBuilder.Process, StyleChecksum.New(-1811120691), StyleChecksum.New(-1811120642), StyleChecksum.New(-1811121105), StyleChecksum.New(-1811121064), StyleChecksum.New(-1811121015), StyleChecksum.New(-1811120966), StyleChecksum.New(-1811120917)),
            new DataTypes.StyleBuildData(StyleId.New(-1811120380), StyleEventBuilder.Process, StyleChecksum.New(-1811120344), StyleChecksum.New(-1811120295), StyleChecksum.New(-1811120246), StyleChecksum.New(-1811120197), StyleChecksum.New(-1811120172), StyleChecksum.New(-1811120635), StyleChecksum.New(-1811120586)),
            new DataTypes.StyleBuildData(StyleId.New(-1811120537), StyleEventBuilder.Process, StyleChecksum.New(-1811120512), StyleChecksum.New(-1811120463), StyleChecksum.New(-1811120414), StyleChecksum.New(-1811121901), StyleChecksum.New(-1811121844), StyleChecksum.New(-1811121795), StyleChecksum.New(-1811121746)),
            new DataTypes.StyleBuildData(StyleId.New(-1811121697), StyleEventBuilder.Process, StyleChecksum.New(-1811121669), StyleChecksum.New(-1811122156), StyleChecksum.New(-1811122107), StyleChecksum.New(-1811122058), StyleChecksum.New(-1811122009)),
            new DataTypes.StyleBuildData(StyleId.New(-1811121968), StyleEventBuilder.Process, StyleChecksum.New(-1811121926), StyleChecksum.New(-1811121365), StyleChecksum.New(-1811121340), StyleChecksum.New(-1811121291), StyleChecksum.New(-1811121242)),
            new DataTypes.StyleBuildData(StyleId.New(-1811121193), StyleEventBuilder.Process, StyleChecksum.New(-1811121159), StyleChecksum.New(-1811121622), StyleChecksum.New(-1811121573), StyleChecksum.New(-1811121548), StyleChecksum.New(-1811121499)),
            new DataTypes.StyleBuildData(StyleId.New(-1811121450), StyleEventBuilder.Process, StyleChecksum.New(-1811121424), StyleChecksum.New(-1811135199), StyleChecksum.New(-1811135150), StyleChecksum.New(-1811135101), StyleChecksum.New(-1811135044)),
            new DataTypes.StyleBuildData(StyleId.New(-1811134995), StyleEventBuilder.Process, StyleChecksum.New(-1811135479), StyleChecksum.New(-1811135430), StyleChecksum.New(-1811135381), StyleChecksum.New(-1811135356), StyleChecksum.New(-1811135307)),
            new DataTypes.StyleBuildData(StyleId.New(-1811135258), StyleEventBuilder.Process, StyleChecksum.New(-1811134713), StyleChecksum.New(-1811134672), StyleChecksum.New(-1811134623), StyleChecksum.New(-1811134574), StyleChecksum.New(-1811134525)),
            new DataTypes.StyleBuildData(StyleId.New(-1811134468), StyleEventBuilder.Process, StyleChecksum.New(-1811134947), StyleChecksum.New(-1811134898), StyleChecksum.New(-1811134849), StyleChecksum.New(-1811134808), StyleChecksum.New(-1811134759)),
            new DataTypes.StyleBuildData(StyleId.New(-1811136246), StyleEventBuilder.Process, StyleChecksum.New(-1811136226), StyleChecksum.New(-1811136177), StyleChecksum.New(-1811136136), StyleChecksum.New(-1811136087), StyleChecksum.New(-1811136038)),
            new DataTypes.StyleBuildData(StyleId.New(-1811136501), StyleEventBuilder.Process, StyleChecksum.New(-1811136481), StyleChecksum.New(-1811136440), StyleChecksum.New(-1811136391), StyleChecksum.New(-1811136342), StyleChecksum.New(-1811136293)),
            new DataTypes.StyleBuildData(StyleId.New(-1811136268), StyleEventBuilder.Process, StyleChecksum.New(-1811135698), StyleChecksum.New(-1811135649), StyleChecksum.New(-1811135608), StyleChecksum.New(-1811135559), StyleChecksum.New(-1811135510)),
            new DataTypes.StyleBuildData(StyleId.New(-1811135973), StyleEventBuilder.Process, StyleChecksum.New(-1811135964), StyleChecksum.New(-1811135915), StyleChecksum.New(-1811135866), StyleChecksum.New(-1811135817), StyleChecksum.New(-1811135776), StyleChecksum.New(-1811133167)),
            new DataTypes.StyleBuildData(StyleId.New(-1811133118), StyleEventBuilder.Process, StyleChecksum.New(-1811133100), StyleChecksum.New(-1811133051), StyleChecksum.New(-1811133002), StyleChecksum.New(-1811132953), StyleChecksum.New(-1811133424), StyleChecksum.New(-1811133375)),
            new DataTypes.StyleBuildData(StyleId.New(-1811133326), StyleEventBuilder.Process, StyleChecksum.New(-1811133293), StyleChecksum.New(-1811133236), StyleChecksum.New(-1811133187), StyleChecksum.New(-1811132626), StyleChecksum.New(-1811132577), StyleChecksum.New(-1811132536)),
            new DataTypes.StyleBuildData(StyleId.New(-1811132487), StyleEventBuilder.Process, StyleChecksum.New(-1811132454), StyleChecksum.New(-1811132917), StyleChecksum.New(-1811132892), StyleChecksum.New(-1811132843), StyleChecksum.New(-1811132794), StyleChecksum.New(-1811132745)),
            new DataTypes.StyleBuildData(StyleId.New(-1811132704), StyleEventBuilder.Process, StyleChecksum.New(-1811132684), StyleChecksum.New(-1811134171), StyleChecksum.New(-1811134122), StyleChecksum.New(-1811134073), StyleChecksum.New(-1811134032), StyleChecksum.New(-1811133983)),
            new DataTypes.StyleBuildData(StyleId.New(-1811134446), StyleEventBuilder.Process, StyleChecksum.New(-1811134426), StyleChecksum.New(-1811134377), StyleChecksum.New(-1811134336), StyleChecksum.New(-1811134287), StyleChecksum.New(-1811134238), StyleChecksum.New(-1811133677)),
            new DataTypes.StyleBuildData(StyleId.New(-1811133620), StyleEventBuilder.Process, StyleChecksum.New(-1811133594), StyleChecksum.New(-1811133545), StyleChecksum.New(-1811133504), StyleChecksum.New(-1811133455), StyleChecksum.New(-1811133918), StyleChecksum.New(-1811133869)),
            new DataTypes.StyleBuildData(StyleId.New(-1811133812), StyleEventBuilder.Process, StyleChecksum.New(-1811133779), StyleChecksum.New(-1811133730), StyleChecksum.New(-1811131121), StyleChecksum.New(-1811131080), StyleChecksum.New(-1811131031), StyleChecksum.New(-1811130982), StyleChecksum.New(-1811130933)),
            new DataTypes.StyleBuildData(StyleId.New(-1811130908), StyleEventBuilder.Process, StyleChecksum.New(-1811131392), StyleChecksum.New(-1811131343), StyleChecksum.New(-1811131294), StyleChecksum.New(-1811131245), StyleChecksum.New(-1811131188), StyleChecksum.New(-1811131139)),
            new DataTypes.StyleBuildData(StyleId.New(-1811130578), StyleEventBuilder.Process, StyleChecksum.New(-1811130576), StyleChecksum.New(-1811130527), StyleChecksum.New(-1811130478), StyleChecksum.New(-1811130429), StyleChecksum.New(-1811130372), StyleChecksum.New(-1811130835)),
            new DataTypes.StyleBuildData(StyleId.New(-1811130786), StyleEventBuilder.Process, StyleChecksum.New(-1811130784), StyleChecksum.New(-1811130735), StyleChecksum.New(-1811130686), StyleChecksum.New(-1811130637), StyleChecksum.New(-1811132116), StyleChecksum.New(-1811132067)),
            new DataTypes.StyleBuildData(StyleId.New(-1811132018), StyleEventBuilder.Process, StyleChecksum.New(-1811131992), StyleChecksum.New(-1811131943), StyleChecksum.New(-1811132406), StyleChecksum.New(-1811132357), StyleChecksum.New(-1811132332), StyleChecksum.New(-1811132283)),
            new DataTypes.StyleBuildData(StyleId.New(-1811132234), StyleEventBuilder.Process, StyleChecksum.New(-1811132206), StyleChecksum.New(-1811131645), StyleChecksum.New(-1811131588), StyleChecksum.New(-1811131539), StyleChecksum.New(-1811131490), StyleChecksum.New(-1811131441)),
            new DataTypes.StyleBuildData(StyleId.New(-1811131400), StyleEventBuilder.Process, StyleChecksum.New(-1811131879), StyleChecksum.New(-1811131830), StyleChecksum.New(-1811131781), StyleChecksum.New(-1811131756), StyleChecksum.New(-1811131707), StyleChecksum.New(-1811131658)),
            new DataTypes.StyleBuildData(StyleId.New(-1811129049), StyleEventBuilder.Process, StyleChecksum.New(-1811129024), StyleChecksum.New(-1811128975), StyleChecksum.New(-1811128926), StyleChecksum.New(-1811128877), StyleChecksum.New(-1811129332), StyleChecksum.New(-1811129283)),
            new DataTypes.StyleBuildData(StyleId.New(-1811129234), StyleEventBuilder.Process, StyleChecksum.New(-1811129230), StyleChecksum.New(-1811129181), StyleChecksum.New(-1811129124), StyleChecksum.New(-1811128563), StyleChecksum.New(-1811128514), StyleChecksum.New(-1811128465)),
            new DataTypes.StyleBuildData(StyleId.New(-1811128424), StyleEventBuilder.Process, StyleChecksum.New(-1811128404), StyleChecksum.New(-1811128355), StyleChecksum.New(-1811128818), StyleChecksum.New(-1811128769), StyleChecksum.New(-1811128728), StyleChecksum.New(-1811128679), StyleChecksum.New(-1811128630)),
            new DataTypes.StyleBuildData(StyleId.New(-1811128581), StyleEventBuilder.Process, StyleChecksum.New(-1811130083), StyleChecksum.New(-1811130034), StyleChecksum.New(-1811129985), StyleChecksum.New(-1811129944), StyleChecksum.New(-1811129895), StyleChecksum.New(-1811130358)),
            new DataTypes.StyleBuildData(StyleId.New(-1811130309), StyleEventBuilder.Process, StyleChecksum.New(-1811130300), StyleChecksum.New(-1811130251), StyleChecksum.New(-1811130202), StyleChecksum.New(-1811130153), StyleChecksum.New(-1811129600), StyleChecksum.New(-1811129551), StyleChecksum.New(-1811129502)),
            new DataTypes.StyleBuildData(StyleId.New(-1811129453), StyleEventBuilder.Process, StyleChecksum.New(-1811129409), StyleChecksum.New(-1811129368)),
            new DataTypes.StyleBuildData(StyleId.New(-1811129831), StyleEventBuilder.Process, StyleChecksum.New(-1811129821), StyleChecksum.New(-1811129764)),
            new DataTypes.StyleBuildData(StyleId.New(-1811129715), StyleEventBuilder.Process, StyleChecksum.New(-1811129705), StyleChecksum.New(-1811129664), StyleChecksum.New(-1811129615)),
            new DataTypes.StyleBuildData(StyleId.New(-1811143390), StyleEventBuilder.Process, StyleChecksum.New(-1811143348), StyleChecksum.New(-1811143299)),
            new DataTypes.StyleBuildData(StyleId.New(-1811143250), StyleEventBuilder.Process, StyleChecksum.New(-1811143222), StyleChecksum.New(-1811143173)),
            new DataTypes.StyleBuildData(StyleId.New(-1811143660), StyleEventBuilder.Process, StyleChecksum.New(-1811143627), StyleChecksum.New(-1811143578), StyleChecksum.New(-1811143529)),
            new DataTypes.StyleBuildData(StyleId.New(-1811143488), StyleEventBuilder.Process, StyleChecksum.New(-1811143455), StyleChecksum.New(-1811142894)),
            new DataTypes.StyleBuildData(StyleId.New(-1811142845), StyleEventBuilder.Process, StyleChecksum.New(-1811142825), StyleChecksum.New(-1811142784)),
            new DataTypes.StyleBuildData(StyleId.New(-1811142735), StyleEventBuilder.Process, StyleChecksum.New(-1811142715), StyleChecksum.New(-1811142666)),
            new DataTypes.StyleBuildData(StyleId.New(-1811143129), StyleEventBuilder.Process, StyleChecksum.New(-1811143079), StyleChecksum.New(-1811143030)),
            new DataTypes.StyleBuildData(StyleId.New(-1811142981), StyleEventBuilder.Process, StyleChecksum.New(-1811142972), StyleChecksum.New(-1811142923), StyleChecksum.New(-1811144410)),
            new DataTypes.StyleBuildData(StyleId.New(-1811144361), StyleEventBuilder.Process, StyleChecksum.New(-1811144332), StyleChecksum.New(-1811144283), StyleChecksum.New(-1811144234), StyleChecksum.New(-1811144697)),
            new DataTypes.StyleBuildData(StyleId.New(-1811144656), StyleEventBuilder.Process, StyleChecksum.New(-1811144619)),
            new DataTypes.StyleBuildData(StyleId.New(-1811144570), StyleEventBuilder.Process, StyleChecksum.New(-1811144517)),
            new DataTypes.StyleBuildData(StyleId.New(-1811144492), StyleEventBuilder.Process, StyleChecksum.New(-1811144459)),
            new DataTypes.StyleBuildData(StyleId.New(-1811143898), StyleEventBuilder.ProcessV2, StyleChecksum.New(-1811143845)),
            new DataTypes.StyleBuildData(StyleId.New(-1811143820), StyleEventBuilder.ProcessV2, StyleChecksum.New(-1811143792)),
            new DataTypes.StyleBuildData(StyleId.New(-1811143743), StyleEventBuilder.ProcessV2, StyleChecksum.New(-1811143709)),
            new DataTypes.StyleBuildData(StyleId.New(-1811144164), StyleEventBuilder.ProcessV2, StyleChecksum.New(-1811144136)),
            new DataTypes.StyleBuildData(StyleId.New(-1811144087), StyleEventBuilder.ProcessV2, StyleChecksum.New(-1811144077)),
            new DataTypes.StyleBuildData(StyleId.New(-1811144020), StyleEventBuilder.ProcessV2, StyleChecksum.New(-1811144010)),
            new DataTypes.StyleBuildData(StyleId.New(-1811143961), StyleEventBuilder.ProcessV2, StyleChecksum.New(-1811141376)),
            new DataTypes.StyleBuildData(StyleId.New(-1811141327), StyleEventBuilder.ProcessV2, StyleChecksum.New(-1811141307)),
            new DataTypes.StyleBuildData(StyleId.New(-1811141258), StyleEventBuilder.ProcessV2, StyleChecksum.New(-1811141225)),
            new DataTypes.StyleBuildData(StyleId.New(-1811141184), StyleEventBuilder.ProcessV2, StyleChecksum.New(-1811141164)),
            new DataTypes.StyleBuildData(StyleId.New(-1811141627), StyleEventBuilder.ProcessV2, StyleChecksum.New(-1811141569)),
            new DataTypes.StyleBuildData(StyleId.New(-1811141528), StyleEventBuilder.ProcessV2, StyleChecksum.New(-1811141495)),
            new DataTypes.StyleBuildData(StyleId.New(-1811141446), StyleEventBuilder.ProcessV2, StyleChecksum.New(-1811141409)),
            new DataTypes.StyleBuildData(StyleId.New(-1811140856), StyleEventBuilder.ProcessV2, StyleChecksum.New(-1811140842)),
            new DataTypes.StyleBuildData(StyleId.New(-1811140793), StyleEventBuilder.ProcessV2, StyleChecksum.New(-1811140768)),
            new DataTypes.StyleBuildData(StyleId.New(-1811140719), StyleEventBuilder.ProcessV2, StyleChecksum.New(-1811140686)),
            new DataTypes.StyleBuildData(StyleId.New(-1811140637), StyleEventBuilder.ProcessV2, StyleChecksum.New(-1811141108)),
            new DataTypes.StyleBuildData(StyleId.New(-1811141059), StyleEventBuilder.ProcessV2, StyleChecksum.New(-1811141029)),
            new DataTypes.StyleBuildData(StyleId.New(-1811141004), StyleEventBuilder.ProcessV2, StyleChecksum.New(-1811140951)),
            new DataTypes.StyleBuildData(StyleId.New(-1811140902), StyleEventBuilder.ProcessV2, StyleChecksum.New(-1811140869)),
            new DataTypes.StyleBuildData(StyleId.New(-1811142380), StyleEventBuilder.ProcessV2, StyleChecksum.New(-1811142350)),
            new DataTypes.StyleBuildData(StyleId.New(-1811142301), StyleEventBuilder.ProcessV2, StyleChecksum.New(-1811142260)),
            new DataTypes.StyleBuildData(StyleId.New(-1811142211), StyleEventBuilder.ProcessV2, StyleChecksum.New(-1811142207)),
            new DataTypes.StyleBuildData(StyleId.New(-1811142158), StyleEventBuilder.ProcessV2, StyleChecksum.New(-1811142626)),
            new DataTypes.StyleBuildData(StyleId.New(-1811142577), StyleEventBuilder.ProcessV2, StyleChecksum.New(-1811142551)),
            new DataTypes.StyleBuildData(StyleId.New(-1811142502), StyleEventBuilder.ProcessV2, StyleChecksum.New(-1811142490)),
            new DataTypes.StyleBuildData(StyleId.New(-1811142441), StyleEventBuilder.ProcessV2, StyleChecksum.New(-1811142407)),
            new DataTypes.StyleBuildData(StyleId.New(-1811141846), StyleEventBuilder.ProcessV2, StyleChecksum.New(-1811141828)),
            new DataTypes.StyleBuildData(StyleId.New(-1811141779), StyleEventBuilder.ProcessV2, StyleChecksum.New(-1811141746)),
            new DataTypes.StyleBuildData(StyleId.New(-1811141697), StyleEventBuilder.ProcessV2, StyleChecksum.New(-1811141693)),
            new DataTypes.StyleBuildData(StyleId.New(-1811141636), StyleEventBuilder.ProcessV2, StyleChecksum.New(-1811142115)),
            new DataTypes.StyleBuildData(StyleId.New(-1811142066), StyleEventBuilder.ProcessV2, StyleChecksum.New(-1811142062)),
            new DataTypes.StyleBuildData(StyleId.New(-1811142013), StyleEventBuilder.ProcessV2, StyleChecksum.New(-1811141979)),
            new DataTypes.StyleBuildData(StyleId.New(-1811141930), StyleEventBuilder.ProcessV2, StyleChecksum.New(-1811141897)),
            new DataTypes.StyleBuildData(StyleId.New(-1811139296), StyleEventBuilder.ProcessV2, StyleChecksum.New(-1811139259)),
            new DataTypes.StyleBuildData(StyleId.New(-1811139210), StyleEventBuilder.ProcessV2, StyleChecksum.New(-1811139172)),
        }.ToList().Fold(Map<StyleId, DataTypes.StyleBuildData>.Empty, (x, y) => x.Add(y.Id, y));

        /// <summary>
        /// Looks up a checksum's equivalents in the built-in table. When no record contains the
        /// checksum it returns an empty list rather than an Option, so callers test for emptiness
        /// instead of matching None.
        /// </summary>
        public static Lst<StyleChecksum> GetEquivalentChecksums(StyleChecksum id)
        {
            // The name array and the value array are parallel: the name at each position describes
            // the value at the same position, so the two must be kept in step when parameters
            // change.
            Log.TraceEnter(nameof(GetEquivalentChecksums), null, new[] { nameof(id) }, new object[] { id });
            // Raw Stopwatch ticks, not milliseconds. The value is passed unconverted to TraceLeave
            // together with the end timestamp, which leaves turning ticks into elapsed time to the
            // logger.
            var start = Stopwatch.GetTimestamp();
            // Declared outside the try so that the success-path trace after the block can log the
            // value and the method can return it.
            Lst<StyleChecksum> result;
            try
            {
                // Builds a fresh table for this call and defers to the extension overload. That
                // overload does its own tracing, so one call here produces a nested enter/leave
                // pair inside this method's pair.
                result = GetEquivalentChecksums(BuiltInStyles, id);
            }
            catch (Exception ex)
            {
                // On failure the leave record carries the exception under the "$exception" name
                // instead of a result, and its timing covers the attempt up to the point of
                // failure.
                Log.TraceLeave(nameof(GetEquivalentChecksums), null, start, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                // A bare throw rethrows the same exception object with its original stack trace,
                // so callers see the failure exactly as if the tracing were absent.
                throw;
            }
            // The null name marks the return value in the leave record; control reaches this line
            // only when the try block completed without throwing.
            Log.TraceLeave(nameof(GetEquivalentChecksums), null, start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Extension form that accepts any StyleId-to-record map, so a table other than
        /// BuiltInStyles can be queried. For example, if checksum C appears in record R, the result
        /// is R.Equivalents; if C appears in no record, the result is
        /// Lst&lt;StyleChecksum&gt;.Empty.
        /// </summary>
        public static Lst<StyleChecksum> GetEquivalentChecksums(this Map<StyleId, DataTypes.StyleBuildData> builtInStyles, StyleChecksum id)
        {
            // The whole map is passed as a traced argument, so the logger receives the complete
            // table on every call, not just the checksum.
            Log.TraceEnter(nameof(GetEquivalentChecksums), null, new[] { nameof(builtInStyles), nameof(id) }, new object[] { builtInStyles, id });
            var start = Stopwatch.GetTimestamp();
            Lst<StyleChecksum> result;
            try
            {
                // Values are scanned in key order, and Find stops at the first record for which
                // ContainsChecksum is true. If two records both contain the checksum, the one
                // whose StyleId sorts first wins and the other is never consulted. Match turns the
                // no-match case into an empty list.
                result = builtInStyles.Values.Find(x => ContainsChecksum(x, id)).Match(x => x.Equivalents, () => Lst<StyleChecksum>.Empty);
            }
            catch (Exception ex)
            {
                // Exceptions raised inside ContainsChecksum or while reading Equivalents surface
                // here; they are traced with partial timing and then rethrown unchanged.
                Log.TraceLeave(nameof(GetEquivalentChecksums), null, start, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
            Log.TraceLeave(nameof(GetEquivalentChecksums), null, start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Finds which built-in style owns a checksum and returns None when no record lists it. It
        /// applies the same first-match-in-key-order rule as GetEquivalentChecksums, so given the
        /// same table both methods resolve a checksum to the same record.
        /// </summary>
        public static Option<StyleId> GetStyleIdFromChecksum(StyleChecksum id)
        {
            Log.TraceEnter(nameof(GetStyleIdFromChecksum), null, new[] { nameof(id) }, new object[] { id });
            var start = Stopwatch.GetTimestamp();
            Option<StyleId> result;
            try
            {
                // As with the equivalents lookup, a new table is built on each call, so two
                // consecutive calls never share a map instance.
                result = GetStyleIdFromChecksum(BuiltInStyles, id);
            }
            catch (Exception ex)
            {
                Log.TraceLeave(nameof(GetStyleIdFromChecksum), null, start, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
            // Logs the Option itself, so both None and Some(id) appear in the trace output as the
            // result.
            Log.TraceLeave(nameof(GetStyleIdFromChecksum), null, start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Extension form over any map. For example, with a table holding record R under key K
        /// whose checksums include C, passing C yields Some(K), and passing a checksum found in no
        /// record yields None.
        /// </summary>
        public static Option<StyleId> GetStyleIdFromChecksum(this Map<StyleId, DataTypes.StyleBuildData> builtInStyles, StyleChecksum id)
        {
            Log.TraceEnter(nameof(GetStyleIdFromChecksum), null, new[] { nameof(builtInStyles), nameof(id) }, new object[] { builtInStyles, id });
            var start = Stopwatch.GetTimestamp();
            Option<StyleId> result;
            try
            {
                // Enumerating the map yields key/value tuples in key order. Item2 is the record
                // tested with ContainsChecksum and Item1 is the key returned, so the result is the
                // map key rather than the record's own Id. For BuiltInStyles the two are equal
                // because the fold keys each record by its Id.
                result = builtInStyles.Find(x => ContainsChecksum(x.Item2, id)).Map(x => x.Item1);
            }
            catch (Exception ex)
            {
                // Exceptions thrown by the predicate are logged with the elapsed timing and then
                // rethrown with their stack trace intact.
                Log.TraceLeave(nameof(GetStyleIdFromChecksum), null, start, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
            Log.TraceLeave(nameof(GetStyleIdFromChecksum), null, start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Picks the processor delegate for an event according to the style the event belongs to.
        /// Only a style listed in the table can receive its record's processor; any other style
        /// gets ProcessV2. For example, an event whose style id matches the first record yields
        /// Process, while an event whose style id is not listed yields ProcessV2.
        /// </summary>
        public static StyleEventBuilder.StyleEventProcessor GetStyleProcessor(StyleEvent styleEvent)
        {
            // Only the event is traced on entry, because this method takes no map argument and
            // always reads BuiltInStyles.
            Log.TraceEnter(nameof(GetStyleProcessor), null, new[] { nameof(styleEvent) }, new object[] { styleEvent });
            var start = Stopwatch.GetTimestamp();
            StyleEventBuilder.StyleEventProcessor result;
            try
            {
                // Reads the property once into a local. Each read rebuilds the whole map, so this
                // keeps construction to one per call.
                var styles = BuiltInStyles;
                // This is a key lookup, not a checksum scan: the style id that StyleEventHelpers
                // derives from the event must equal a record's key exactly. The result is an
                // Option, which is None when no key matches.
                var styleBuildData = styles.Find(StyleEventHelpers.GetStyleId(styleEvent));

                // A listed record supplies its own processor, which in this table is either
                // Process or ProcessV2. The fallback is ProcessV2, so an unlisted style is handled
                // the same way as the records that already use it.
                result = styleBuildData.Match(x => x.Processor, () => StyleEventBuilder.ProcessV2);
            }
            catch (Exception ex)
            {
                Log.TraceLeave(nameof(GetStyleProcessor), null, start, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
            // The returned delegate itself is logged as the result, so the trace shows which
            // processor was chosen for the event.
            Log.TraceLeave(nameof(GetStyleProcessor), null, start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }
    }
}
