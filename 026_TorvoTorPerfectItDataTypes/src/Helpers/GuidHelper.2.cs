/*
 * Generates and converts GUIDs through one shared static PostgreSqlCombProvider built from three
 * replaceable parts: a date-time strategy, a timestamp delegate and a base-GUID delegate. Each
 * override setter and each mode switch rebuilds that provider, so Create and GetTimestamp use the
 * latest parts. Integers map to GUIDs by filling only the last four bytes, and ToLegacyValue
 * reverses that mapping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanguageExt;
using RT.Comb;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Helpers
{
    public static class GuidHelper
    {
        private static ICombDateTimeStrategy dateTimeStrategy = new UnixDateTimeStrategy();
        private static TimestampProvider timestampProvider = new TimestampProvider(new UtcNoRepeatTimestampProvider().GetTimestamp);
        private static GuidProvider gCombGuidProvider = null;

        public static ICombDateTimeStrategy DateTimeStrategyOverride
        {
            get => dateTimeStrategy;
            set
            {
                dateTimeStrategy = value;
                gCombProvider = SetupPostgreSqlCombProvider();
            }
        }

        public static TimestampProvider TimestampProviderOverride
        {
            get => timestampProvider;
            set
            {
                timestampProvider = value;
                gCombProvider = SetupPostgreSqlCombProvider();
            }
        }

        public static GuidProvider GuidProviderOverride
        {
            get => gCombGuidProvider;
            set
            {
                gCombGuidProvider = value;
                gCombProvider = SetupPostgreSqlCombProvider();
            }
        }

        /// <summary>
        /// Static initializers run in text order, so this must stay below the three fields it
        /// reads; placed above them, it would be built while they are still null.
        /// </summary>
        private static PostgreSqlCombProvider gCombProvider = SetupPostgreSqlCombProvider();

        static PostgreSqlCombProvider SetupPostgreSqlCombProvider() =>
            new PostgreSqlCombProvider(dateTimeStrategy, timestampProvider, gCombGuidProvider);

        public static Option<Guid> Parse(string value)
        {
            var str = value;

            Option<Guid> parseFromGuid = parseGuid(str ?? "");

            // Null is treated as empty text, which is no GUID; text that fails GUID parsing but
            // parses as an int becomes a legacy GUID via Parse(int).
            return parseFromGuid.BiBind<Guid>(
                guid => guid,
                () => parseInt(str).Map<Guid>(Parse)
            );
        }

        /// <summary>
        /// The int's BitConverter bytes go in reverse into the last four GUID bytes, all others
        /// zero; on a little-endian machine 1 gives [1,0,0,0], so the GUID ends in 00000001.
        /// </summary>
        public static Guid Parse(int value) =>
            BitConverter.GetBytes(value)
                .Apply(a =>
                {
                    var res = new Guid(
                    0, 0, 0, 0, 0, 0, 0, a[3], a[2], a[1], a[0]);
                    return res;
                });

        public static Option<int> ToLegacyValue(Guid value)
        {
            var guidBytes = value.ToByteArray();

            // ToByteArray keeps the last eight bytes in constructor order, so reversing and taking
            // four yields a[0]..a[3] as Parse(int) wrote them, restoring the int; any nonzero byte
            // among the first twelve gives None.
            return HasLegacyMatch(guidBytes)
                ? BitConverter.ToInt32(guidBytes.Reverse().Take(4).ToArray(), startIndex: 0)
                : Option<int>.None;
        }

        private static bool HasLegacyMatch(IReadOnlyList<byte> a) =>
            a != null
            && a[0] == 0 && a[1] == 0 && a[2] == 0 && a[3] == 0 && a[4] == 0 && a[5] == 0 && a[6] == 0 && a[7] == 0
            && a[8] == 0 && a[9] == 0 && a[10] == 0 && a[11] == 0;

        public static Guid Create() => ((BaseCombProvider) gCombProvider).Create();

        public static DateTime GetTimestamp(Guid value) => ((BaseCombProvider) gCombProvider).GetTimestamp(value);

        private static readonly DateTime DefaultDateTime = new DateTime(1970, 1, 1);

        private static int legacyIntCounter = 0;

        public static DateTime LegacyTimestampProvider() => DefaultDateTime;

        public static Guid LegacyGuidProvider()
        {
            // The counter advances before use, so after SetToLegacyMode(n) the first base GUID
            // comes from n + 1.
            legacyIntCounter += 1;
            return Parse(legacyIntCounter);
        }

        public static void SetToLegacyMode(int nextLegacyId)
        {
            gCombGuidProvider = new GuidProvider(LegacyGuidProvider);
            timestampProvider = new TimestampProvider(LegacyTimestampProvider);
            dateTimeStrategy = new UnixDateTimeStrategy();
            legacyIntCounter = nextLegacyId;
            gCombProvider = SetupPostgreSqlCombProvider();
        }

        /// <summary>
        /// Restores the same parts the field initializers set; the legacy counter keeps its value.
        /// </summary>
        public static void SetToDefaultMode()
        {
            gCombGuidProvider = null;
            timestampProvider = new TimestampProvider(new UtcNoRepeatTimestampProvider().GetTimestamp);
            dateTimeStrategy = new UnixDateTimeStrategy();
            gCombProvider = SetupPostgreSqlCombProvider();
        }
    }
}
