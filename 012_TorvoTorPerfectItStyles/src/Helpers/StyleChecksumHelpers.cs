/*
 * Holds a fixed table of built-in styles, in which each entry ties a style id to the delegate that
 * processes that style's events and to the checksums that identify the style across builds, and
 * answers lookups against that table. The BuiltInStyles getter gets every id and checksum string
 * from ResourceStringDecoder and folds the entries into an immutable LanguageExt Map keyed by
 * style id, building a new map on every read. The two checksum lookups scan that map for the entry
 * whose checksum list contains the given value and return either that entry's whole list or its
 * key. GetStyleProcessor instead looks up an event's style id directly and falls back to ProcessV2
 * when the id is not in the table. Each lookup that takes only a checksum reads BuiltInStyles
 * itself and hands it to an extension overload that accepts any map of the same shape, and the
 * lookups keep nothing between calls.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Events;
using LanguageExt;
using TorvoTor.PerfectIt.Styles.DataTypes;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.Helpers
{
    public static partial class StyleChecksumHelpers
    {
        private static LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(StyleChecksumHelpers));

        /// <summary>
        /// Every built-in style with its processor and its known checksums, keyed by style id. This
        /// is a computed property with no caching, so each read calls the decoder for every id and
        /// checksum again and builds a new map. Code that needs several lookups in a row can read
        /// the property once into a local, as GetStyleProcessor does, and pass that map to the
        /// extension overloads. Repeated calls to the checksum-only overloads rebuild the table
        /// each time.
        /// </summary>
        public static Map<StyleId, StyleBuildData> BuiltInStyles
        {
            // Each StyleBuildData is built from a StyleId, then the processor delegate for that
            // style's events, then one or more checksums. In the list as written, the earlier
            // entries use StyleEventBuilder.Process and every entry after them uses
            // StyleEventBuilder.ProcessV2. The only thing that separates two entries is the string
            // each integer key yields from ResourceStringDecoder.GetString, so the table's
            // contents depend entirely on what the decoder returns for those keys.
            get
            {
                // List(...) is the statically imported Prelude function and builds an immutable
                // Lst. Fold then walks that list, starting from an empty Map and adding each entry
                // under its own Id, so the finished map has one entry per distinct id and no entry
                // can overwrite an earlier one. The fold checks ids only. The same checksum could
                // be listed under two different ids and still pass, and the checksum lookups would
                // then return only whichever of those entries comes first in key order.
                return
                     List(
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570911965)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570912564)), StyleChecksum.New(ResourceStringDecoder.GetString(-570912515)), StyleChecksum.New(ResourceStringDecoder.GetString(-570912606))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570912685)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570912649)), StyleChecksum.New(ResourceStringDecoder.GetString(-570912732)), StyleChecksum.New(ResourceStringDecoder.GetString(-570912299)), StyleChecksum.New(ResourceStringDecoder.GetString(-570912262))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570912341)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570912433)), StyleChecksum.New(ResourceStringDecoder.GetString(-570912388)), StyleChecksum.New(ResourceStringDecoder.GetString(-570912467)), StyleChecksum.New(ResourceStringDecoder.GetString(-570913070))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570913149)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570913127)), StyleChecksum.New(ResourceStringDecoder.GetString(-570913202)), StyleChecksum.New(ResourceStringDecoder.GetString(-570913153)), StyleChecksum.New(ResourceStringDecoder.GetString(-570913236)), StyleChecksum.New(ResourceStringDecoder.GetString(-570912803)), StyleChecksum.New(ResourceStringDecoder.GetString(-570912894)), StyleChecksum.New(ResourceStringDecoder.GetString(-570912845))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570912928)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570912898)), StyleChecksum.New(ResourceStringDecoder.GetString(-570912977)), StyleChecksum.New(ResourceStringDecoder.GetString(-570913572)), StyleChecksum.New(ResourceStringDecoder.GetString(-570913651)), StyleChecksum.New(ResourceStringDecoder.GetString(-570913614)), StyleChecksum.New(ResourceStringDecoder.GetString(-570913693)), StyleChecksum.New(ResourceStringDecoder.GetString(-570913776))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570913343)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570913305)), StyleChecksum.New(ResourceStringDecoder.GetString(-570913388)), StyleChecksum.New(ResourceStringDecoder.GetString(-570913467)), StyleChecksum.New(ResourceStringDecoder.GetString(-570913430)), StyleChecksum.New(ResourceStringDecoder.GetString(-570913509)), StyleChecksum.New(ResourceStringDecoder.GetString(-570914104)), StyleChecksum.New(ResourceStringDecoder.GetString(-570914055))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570914130)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570914238)), StyleChecksum.New(ResourceStringDecoder.GetString(-570914189)), StyleChecksum.New(ResourceStringDecoder.GetString(-570914272)), StyleChecksum.New(ResourceStringDecoder.GetString(-570913839)), StyleChecksum.New(ResourceStringDecoder.GetString(-570913914)), StyleChecksum.New(ResourceStringDecoder.GetString(-570913865)), StyleChecksum.New(ResourceStringDecoder.GetString(-570913948))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570914027)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570913997)), StyleChecksum.New(ResourceStringDecoder.GetString(-570914592)), StyleChecksum.New(ResourceStringDecoder.GetString(-570914671)), StyleChecksum.New(ResourceStringDecoder.GetString(-570914746)), StyleChecksum.New(ResourceStringDecoder.GetString(-570914697)), StyleChecksum.New(ResourceStringDecoder.GetString(-570914780)), StyleChecksum.New(ResourceStringDecoder.GetString(-570914347))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570914310)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570914405)), StyleChecksum.New(ResourceStringDecoder.GetString(-570914488)), StyleChecksum.New(ResourceStringDecoder.GetString(-570914439)), StyleChecksum.New(ResourceStringDecoder.GetString(-570914514)), StyleChecksum.New(ResourceStringDecoder.GetString(-570915105)), StyleChecksum.New(ResourceStringDecoder.GetString(-570915188)), StyleChecksum.New(ResourceStringDecoder.GetString(-570915139))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570915230)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570915325)), StyleChecksum.New(ResourceStringDecoder.GetString(-570915280)), StyleChecksum.New(ResourceStringDecoder.GetString(-570914847)), StyleChecksum.New(ResourceStringDecoder.GetString(-570914922)), StyleChecksum.New(ResourceStringDecoder.GetString(-570915001)), StyleChecksum.New(ResourceStringDecoder.GetString(-570914956)), StyleChecksum.New(ResourceStringDecoder.GetString(-570915035))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570915638)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570915610)), StyleChecksum.New(ResourceStringDecoder.GetString(-570915689)), StyleChecksum.New(ResourceStringDecoder.GetString(-570915772)), StyleChecksum.New(ResourceStringDecoder.GetString(-570915723)), StyleChecksum.New(ResourceStringDecoder.GetString(-570915814)), StyleChecksum.New(ResourceStringDecoder.GetString(-570915381)), StyleChecksum.New(ResourceStringDecoder.GetString(-570915336))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570915415)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570915506)), StyleChecksum.New(ResourceStringDecoder.GetString(-570915457)), StyleChecksum.New(ResourceStringDecoder.GetString(-570915540)), StyleChecksum.New(ResourceStringDecoder.GetString(-570916131)), StyleChecksum.New(ResourceStringDecoder.GetString(-570916222)), StyleChecksum.New(ResourceStringDecoder.GetString(-570916173)), StyleChecksum.New(ResourceStringDecoder.GetString(-570916256))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570916335)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570916299)), StyleChecksum.New(ResourceStringDecoder.GetString(-570915878)), StyleChecksum.New(ResourceStringDecoder.GetString(-570915957)), StyleChecksum.New(ResourceStringDecoder.GetString(-570915912)), StyleChecksum.New(ResourceStringDecoder.GetString(-570915991))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570916066)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570916044)), StyleChecksum.New(ResourceStringDecoder.GetString(-570916635)), StyleChecksum.New(ResourceStringDecoder.GetString(-570916726)), StyleChecksum.New(ResourceStringDecoder.GetString(-570916677)), StyleChecksum.New(ResourceStringDecoder.GetString(-570916760))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570916839)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570916809)), StyleChecksum.New(ResourceStringDecoder.GetString(-570916380)), StyleChecksum.New(ResourceStringDecoder.GetString(-570916459)), StyleChecksum.New(ResourceStringDecoder.GetString(-570916422)), StyleChecksum.New(ResourceStringDecoder.GetString(-570916501))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570916584)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570916546)), StyleChecksum.New(ResourceStringDecoder.GetString(-570900753)), StyleChecksum.New(ResourceStringDecoder.GetString(-570900836)), StyleChecksum.New(ResourceStringDecoder.GetString(-570900915)), StyleChecksum.New(ResourceStringDecoder.GetString(-570900878))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570900957)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570900537)), StyleChecksum.New(ResourceStringDecoder.GetString(-570900492)), StyleChecksum.New(ResourceStringDecoder.GetString(-570900571)), StyleChecksum.New(ResourceStringDecoder.GetString(-570900662)), StyleChecksum.New(ResourceStringDecoder.GetString(-570900613))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570900696)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570901303)), StyleChecksum.New(ResourceStringDecoder.GetString(-570901250)), StyleChecksum.New(ResourceStringDecoder.GetString(-570901329)), StyleChecksum.New(ResourceStringDecoder.GetString(-570901412)), StyleChecksum.New(ResourceStringDecoder.GetString(-570901491))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570901454)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570901037)), StyleChecksum.New(ResourceStringDecoder.GetString(-570901120)), StyleChecksum.New(ResourceStringDecoder.GetString(-570901071)), StyleChecksum.New(ResourceStringDecoder.GetString(-570901146)), StyleChecksum.New(ResourceStringDecoder.GetString(-570901225))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570901820)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570901808)), StyleChecksum.New(ResourceStringDecoder.GetString(-570901887)), StyleChecksum.New(ResourceStringDecoder.GetString(-570901834)), StyleChecksum.New(ResourceStringDecoder.GetString(-570901913)), StyleChecksum.New(ResourceStringDecoder.GetString(-570901996))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570901563)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570901551)), StyleChecksum.New(ResourceStringDecoder.GetString(-570901626)), StyleChecksum.New(ResourceStringDecoder.GetString(-570901577)), StyleChecksum.New(ResourceStringDecoder.GetString(-570901660)), StyleChecksum.New(ResourceStringDecoder.GetString(-570901739))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570901702)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570902304)), StyleChecksum.New(ResourceStringDecoder.GetString(-570902383)), StyleChecksum.New(ResourceStringDecoder.GetString(-570902458)), StyleChecksum.New(ResourceStringDecoder.GetString(-570902409)), StyleChecksum.New(ResourceStringDecoder.GetString(-570902492))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570902059)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570902038)), StyleChecksum.New(ResourceStringDecoder.GetString(-570902117)), StyleChecksum.New(ResourceStringDecoder.GetString(-570902200)), StyleChecksum.New(ResourceStringDecoder.GetString(-570902151)), StyleChecksum.New(ResourceStringDecoder.GetString(-570902226)), StyleChecksum.New(ResourceStringDecoder.GetString(-570902817))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570902900)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570902886)), StyleChecksum.New(ResourceStringDecoder.GetString(-570902965)), StyleChecksum.New(ResourceStringDecoder.GetString(-570902920)), StyleChecksum.New(ResourceStringDecoder.GetString(-570902999)), StyleChecksum.New(ResourceStringDecoder.GetString(-570902562)), StyleChecksum.New(ResourceStringDecoder.GetString(-570902641))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570902596)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570902691)), StyleChecksum.New(ResourceStringDecoder.GetString(-570902782)), StyleChecksum.New(ResourceStringDecoder.GetString(-570902733)), StyleChecksum.New(ResourceStringDecoder.GetString(-570903328)), StyleChecksum.New(ResourceStringDecoder.GetString(-570903407)), StyleChecksum.New(ResourceStringDecoder.GetString(-570903482))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570903433)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570903532)), StyleChecksum.New(ResourceStringDecoder.GetString(-570903099)), StyleChecksum.New(ResourceStringDecoder.GetString(-570903062)), StyleChecksum.New(ResourceStringDecoder.GetString(-570903141)), StyleChecksum.New(ResourceStringDecoder.GetString(-570903224)), StyleChecksum.New(ResourceStringDecoder.GetString(-570903175))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570903250)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570903238)), StyleChecksum.New(ResourceStringDecoder.GetString(-570903829)), StyleChecksum.New(ResourceStringDecoder.GetString(-570903912)), StyleChecksum.New(ResourceStringDecoder.GetString(-570903991)), StyleChecksum.New(ResourceStringDecoder.GetString(-570903938)), StyleChecksum.New(ResourceStringDecoder.GetString(-570904017))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570903588)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570903576)), StyleChecksum.New(ResourceStringDecoder.GetString(-570903655)), StyleChecksum.New(ResourceStringDecoder.GetString(-570903730)), StyleChecksum.New(ResourceStringDecoder.GetString(-570903681)), StyleChecksum.New(ResourceStringDecoder.GetString(-570903764)), StyleChecksum.New(ResourceStringDecoder.GetString(-570904355))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570904446)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570904408)), StyleChecksum.New(ResourceStringDecoder.GetString(-570904487)), StyleChecksum.New(ResourceStringDecoder.GetString(-570904562)), StyleChecksum.New(ResourceStringDecoder.GetString(-570904513)), StyleChecksum.New(ResourceStringDecoder.GetString(-570904084)), StyleChecksum.New(ResourceStringDecoder.GetString(-570904163))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570904254)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570904221)), StyleChecksum.New(ResourceStringDecoder.GetString(-570904304)), StyleChecksum.New(ResourceStringDecoder.GetString(-570904895)), StyleChecksum.New(ResourceStringDecoder.GetString(-570904842)), StyleChecksum.New(ResourceStringDecoder.GetString(-570904921)), StyleChecksum.New(ResourceStringDecoder.GetString(-570905004)), StyleChecksum.New(ResourceStringDecoder.GetString(-570905083))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570905046)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570904626)), StyleChecksum.New(ResourceStringDecoder.GetString(-570904577)), StyleChecksum.New(ResourceStringDecoder.GetString(-570904660)), StyleChecksum.New(ResourceStringDecoder.GetString(-570904739)), StyleChecksum.New(ResourceStringDecoder.GetString(-570904830)), StyleChecksum.New(ResourceStringDecoder.GetString(-570904781))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570905376)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570905346)), StyleChecksum.New(ResourceStringDecoder.GetString(-570905425)), StyleChecksum.New(ResourceStringDecoder.GetString(-570905508)), StyleChecksum.New(ResourceStringDecoder.GetString(-570905587)), StyleChecksum.New(ResourceStringDecoder.GetString(-570905550)), StyleChecksum.New(ResourceStringDecoder.GetString(-570905117))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570905200)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570905170)), StyleChecksum.New(ResourceStringDecoder.GetString(-570905249)), StyleChecksum.New(ResourceStringDecoder.GetString(-570905332)), StyleChecksum.New(ResourceStringDecoder.GetString(-570905283)), StyleChecksum.New(ResourceStringDecoder.GetString(-570905886)), StyleChecksum.New(ResourceStringDecoder.GetString(-570905965))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570906048)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570906010)), StyleChecksum.New(ResourceStringDecoder.GetString(-570906089)), StyleChecksum.New(ResourceStringDecoder.GetString(-570905660)), StyleChecksum.New(ResourceStringDecoder.GetString(-570905611)), StyleChecksum.New(ResourceStringDecoder.GetString(-570905702)), StyleChecksum.New(ResourceStringDecoder.GetString(-570905781))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570905736)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570905828)), StyleChecksum.New(ResourceStringDecoder.GetString(-570906419)), StyleChecksum.New(ResourceStringDecoder.GetString(-570906382)), StyleChecksum.New(ResourceStringDecoder.GetString(-570906461)), StyleChecksum.New(ResourceStringDecoder.GetString(-570906544)), StyleChecksum.New(ResourceStringDecoder.GetString(-570906623))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570906570)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570906153)), StyleChecksum.New(ResourceStringDecoder.GetString(-570906236)), StyleChecksum.New(ResourceStringDecoder.GetString(-570906187)), StyleChecksum.New(ResourceStringDecoder.GetString(-570906278)), StyleChecksum.New(ResourceStringDecoder.GetString(-570906357)), StyleChecksum.New(ResourceStringDecoder.GetString(-570906312))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570906903)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570906994)), StyleChecksum.New(ResourceStringDecoder.GetString(-570906945)), StyleChecksum.New(ResourceStringDecoder.GetString(-570907028)), StyleChecksum.New(ResourceStringDecoder.GetString(-570907107)), StyleChecksum.New(ResourceStringDecoder.GetString(-570906686)), StyleChecksum.New(ResourceStringDecoder.GetString(-570906637))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570906720)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570906692)), StyleChecksum.New(ResourceStringDecoder.GetString(-570906771)), StyleChecksum.New(ResourceStringDecoder.GetString(-570906862)), StyleChecksum.New(ResourceStringDecoder.GetString(-570907453)), StyleChecksum.New(ResourceStringDecoder.GetString(-570907408)), StyleChecksum.New(ResourceStringDecoder.GetString(-570907487))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570907562)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570907550)), StyleChecksum.New(ResourceStringDecoder.GetString(-570907629)), StyleChecksum.New(ResourceStringDecoder.GetString(-570907200)), StyleChecksum.New(ResourceStringDecoder.GetString(-570907151)), StyleChecksum.New(ResourceStringDecoder.GetString(-570907226)), StyleChecksum.New(ResourceStringDecoder.GetString(-570907305)), StyleChecksum.New(ResourceStringDecoder.GetString(-570907388))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570907339)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570907949)), StyleChecksum.New(ResourceStringDecoder.GetString(-570908032)), StyleChecksum.New(ResourceStringDecoder.GetString(-570907983)), StyleChecksum.New(ResourceStringDecoder.GetString(-570908058)), StyleChecksum.New(ResourceStringDecoder.GetString(-570908137)), StyleChecksum.New(ResourceStringDecoder.GetString(-570907708))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570907659)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570907766)), StyleChecksum.New(ResourceStringDecoder.GetString(-570907717)), StyleChecksum.New(ResourceStringDecoder.GetString(-570907800)), StyleChecksum.New(ResourceStringDecoder.GetString(-570907879)), StyleChecksum.New(ResourceStringDecoder.GetString(-570908466)), StyleChecksum.New(ResourceStringDecoder.GetString(-570908417)), StyleChecksum.New(ResourceStringDecoder.GetString(-570908500))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570908579)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570908559)), StyleChecksum.New(ResourceStringDecoder.GetString(-570908634))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570908201)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570908179)), StyleChecksum.New(ResourceStringDecoder.GetString(-570908270))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570908349)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570908327)), StyleChecksum.New(ResourceStringDecoder.GetString(-570908402)), StyleChecksum.New(ResourceStringDecoder.GetString(-570908353))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570892564)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570892670)), StyleChecksum.New(ResourceStringDecoder.GetString(-570892621))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570892704)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570892796)), StyleChecksum.New(ResourceStringDecoder.GetString(-570892747))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570892326)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570892293)), StyleChecksum.New(ResourceStringDecoder.GetString(-570892376)), StyleChecksum.New(ResourceStringDecoder.GetString(-570892455))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570892530)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570892497)), StyleChecksum.New(ResourceStringDecoder.GetString(-570893092))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570893171)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570893159)), StyleChecksum.New(ResourceStringDecoder.GetString(-570893234))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570893185)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570893301)), StyleChecksum.New(ResourceStringDecoder.GetString(-570893256))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570892823)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570892905)), StyleChecksum.New(ResourceStringDecoder.GetString(-570892988))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570892939)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570893046)), StyleChecksum.New(ResourceStringDecoder.GetString(-570892997)), StyleChecksum.New(ResourceStringDecoder.GetString(-570893592))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570893671)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570893638)), StyleChecksum.New(ResourceStringDecoder.GetString(-570893717)), StyleChecksum.New(ResourceStringDecoder.GetString(-570893800)), StyleChecksum.New(ResourceStringDecoder.GetString(-570893367))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570893314)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570893413))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570893496)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570893451))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570893542)), StyleEventBuilder.Process, StyleChecksum.New(ResourceStringDecoder.GetString(-570893509))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570894104)), StyleEventBuilder.ProcessV2, StyleChecksum.New(ResourceStringDecoder.GetString(-570894187))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570894150)), StyleEventBuilder.ProcessV2, StyleChecksum.New(ResourceStringDecoder.GetString(-570894242))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570894321)), StyleEventBuilder.ProcessV2, StyleChecksum.New(ResourceStringDecoder.GetString(-570894291))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570893870)), StyleEventBuilder.ProcessV2, StyleChecksum.New(ResourceStringDecoder.GetString(-570893834))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570893913)), StyleEventBuilder.ProcessV2, StyleChecksum.New(ResourceStringDecoder.GetString(-570893891))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570893982)), StyleEventBuilder.ProcessV2, StyleChecksum.New(ResourceStringDecoder.GetString(-570893960))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570894039)), StyleEventBuilder.ProcessV2, StyleChecksum.New(ResourceStringDecoder.GetString(-570894642))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570894593)), StyleEventBuilder.ProcessV2, StyleChecksum.New(ResourceStringDecoder.GetString(-570894709))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570894664)), StyleEventBuilder.ProcessV2, StyleChecksum.New(ResourceStringDecoder.GetString(-570894759))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570894834)), StyleEventBuilder.ProcessV2, StyleChecksum.New(ResourceStringDecoder.GetString(-570894822))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570894389)), StyleEventBuilder.ProcessV2, StyleChecksum.New(ResourceStringDecoder.GetString(-570894351))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570894426)), StyleEventBuilder.ProcessV2, StyleChecksum.New(ResourceStringDecoder.GetString(-570894521))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570894476)), StyleEventBuilder.ProcessV2, StyleChecksum.New(ResourceStringDecoder.GetString(-570894575))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570895162)), StyleEventBuilder.ProcessV2, StyleChecksum.New(ResourceStringDecoder.GetString(-570895144))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570895223)), StyleEventBuilder.ProcessV2, StyleChecksum.New(ResourceStringDecoder.GetString(-570895186))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570895265)), StyleEventBuilder.ProcessV2, StyleChecksum.New(ResourceStringDecoder.GetString(-570895236))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570895315)), StyleEventBuilder.ProcessV2, StyleChecksum.New(ResourceStringDecoder.GetString(-570894910))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570894861)), StyleEventBuilder.ProcessV2, StyleChecksum.New(ResourceStringDecoder.GetString(-570894955))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570894918)), StyleEventBuilder.ProcessV2, StyleChecksum.New(ResourceStringDecoder.GetString(-570895001))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570895084)), StyleEventBuilder.ProcessV2, StyleChecksum.New(ResourceStringDecoder.GetString(-570895051))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570895654)), StyleEventBuilder.ProcessV2, StyleChecksum.New(ResourceStringDecoder.GetString(-570895620))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570895699)), StyleEventBuilder.ProcessV2, StyleChecksum.New(ResourceStringDecoder.GetString(-570895806))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570895757)), StyleEventBuilder.ProcessV2, StyleChecksum.New(ResourceStringDecoder.GetString(-570895857))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570895812)), StyleEventBuilder.ProcessV2, StyleChecksum.New(ResourceStringDecoder.GetString(-570895408))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570895487)), StyleEventBuilder.ProcessV2, StyleChecksum.New(ResourceStringDecoder.GetString(-570895449))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570895532)), StyleEventBuilder.ProcessV2, StyleChecksum.New(ResourceStringDecoder.GetString(-570895512))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570895591)), StyleEventBuilder.ProcessV2, StyleChecksum.New(ResourceStringDecoder.GetString(-570895561))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570896156)), StyleEventBuilder.ProcessV2, StyleChecksum.New(ResourceStringDecoder.GetString(-570896142))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570896221)), StyleEventBuilder.ProcessV2, StyleChecksum.New(ResourceStringDecoder.GetString(-570896320))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570896271)), StyleEventBuilder.ProcessV2, StyleChecksum.New(ResourceStringDecoder.GetString(-570896371))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570896334)), StyleEventBuilder.ProcessV2, StyleChecksum.New(ResourceStringDecoder.GetString(-570895917))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570896000)), StyleEventBuilder.ProcessV2, StyleChecksum.New(ResourceStringDecoder.GetString(-570895972))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570896051)), StyleEventBuilder.ProcessV2, StyleChecksum.New(ResourceStringDecoder.GetString(-570896021))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570896104)), StyleEventBuilder.ProcessV2, StyleChecksum.New(ResourceStringDecoder.GetString(-570896071))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570896658)), StyleEventBuilder.ProcessV2, StyleChecksum.New(ResourceStringDecoder.GetString(-570896757))),
                         new StyleBuildData(StyleId.New(ResourceStringDecoder.GetString(-570896712)), StyleEventBuilder.ProcessV2, StyleChecksum.New(ResourceStringDecoder.GetString(-570896814)))
                     )
                     .Fold(LanguageExt.Map<StyleId, StyleBuildData>.Empty, static (x, y) =>
                     {
                         // There shouldn't be duplicate entries, because these checksums should always be correct...,
                         // but in the very unlikely event the built in styles have been badly edited or otherwise corrupted
                         // we're just going to throw an exception instead
                         return x.Add(y.Id, y);
                     });
            }
        }

        /// <summary>
        /// True when the checksum is the entry's primary checksum or one of its alternatives.
        /// </summary>
        private static bool StyleIsMatch(StyleBuildData data, StyleChecksum id) => data.Checksums.Contains(id);

        /// <summary>
        /// Given the checksum for a style with the current build, return a list 0 or more checksums, that represent an equivalent list for older (or newer) builds.
        /// </summary>
        public static Lst<StyleChecksum> GetEquivalentChecksums(StyleChecksum id)
        {
            // Builds the full built-in table for this call and delegates to the extension
            // overload, so both overloads give the same answer for the same checksum.
            return GetEquivalentChecksums(BuiltInStyles, id);
        }

        /// <summary>
        /// Extension overload that works on any map of the same shape, so a caller can reuse a
        /// table it has already built or supply a different one. The result is the matched entry's
        /// entire checksum list, and that list includes the given checksum itself, not only the
        /// other checksums. For example, if an entry lists checksums A, B and C, passing B returns
        /// A, B, C. Passing a checksum that no entry lists returns an empty list.
        /// </summary>
        public static Lst<StyleChecksum> GetEquivalentChecksums(this Map<StyleId, StyleBuildData> builtInStyles, StyleChecksum id)
        {
            // Values are enumerated in the map's key order, and Find stops at the first entry
            // whose checksum list contains id. This makes the search a linear scan whose cost
            // grows with the size of the table. An empty map, or a checksum that no entry lists,
            // yields None.
            Option<StyleBuildData> match = builtInStyles.Values.Find(x => StyleIsMatch(x, id));

            // None is turned into an empty Lst rather than null, so callers can iterate or count
            // the result without first checking whether a match was found.
            return match.Match(x => x.Checksums, () => Lst<StyleChecksum>.Empty);
        }

        /// <summary>
        /// Given the checksum for a style with the current build, return the id of the matching built-in style.
        /// </summary>
        /// <returns>A style id or none.</returns>
        public static Option<StyleId> GetStyleIdFromChecksum(StyleChecksum id)
        {
            // Builds the full built-in table for this call and delegates to the extension overload
            // below, so the result depends only on the checksum passed in.
            return GetStyleIdFromChecksum(BuiltInStyles, id);
        }

        /// <summary>
        /// Extension overload that returns the key of the entry whose checksum list contains id.
        /// The key and the checksums are compared separately: the checksum decides the match, and
        /// the key is only carried through to the result.
        /// </summary>
        public static Option<StyleId> GetStyleIdFromChecksum(this Map<StyleId, StyleBuildData> builtInStyles, StyleChecksum id)
        {
            // Each element here is a (key, value) pair. The predicate tests only the value's
            // checksums through StyleIsMatch, and the first matching pair in key order is kept so
            // that its key can be returned on the next step.
            Option<(StyleId key, StyleBuildData item)> match = builtInStyles.Find(x => StyleIsMatch(x.Item2, id));

            // Map turns Some(pair) into Some(key) and leaves None as None, so an unknown checksum
            // gives None rather than a default id. For example, with an entry keyed K that lists
            // checksums A and B, passing B gives Some(K) and passing Z gives None.
            return match.Map(x => x.Item1);
        }

        /// <summary>
        /// Chooses the delegate that should process a style event. It uses the processor recorded
        /// in the built-in table for the event's style id, or ProcessV2 when that id has no entry
        /// in the table.
        /// </summary>
        public static StyleEventBuilder.StyleEventProcessor GetStyleProcessor(StyleEvent styleEvent)
        {
            // Read once into a local, so the table is built only a single time for this call.
            Map<StyleId, StyleBuildData> builtInStyles = BuiltInStyles;

            // This is the keyed Find on the map, an exact lookup of the id that
            // StyleEventHelpers.GetStyleId returns for the event, not a checksum search. Checksums
            // therefore play no part in choosing the processor, and an id that is absent from the
            // table gives None.
            Option<StyleBuildData> foundStyle = builtInStyles.Find(StyleEventHelpers.GetStyleId(styleEvent));

            // An entry stored with Process keeps Process. Both ids missing from the table and
            // entries stored with ProcessV2 end up with ProcessV2. For example, an event whose id
            // matches one of the earlier entries in the list gets Process, while an event whose id
            // is not in the table gets ProcessV2.
            return foundStyle.Match(x => x.Processor, () => StyleEventBuilder.ProcessV2);
        }
    }
}
