/*
 * Creates and reads Guid identifiers through one shared PostgreSqlCombProvider, which is rebuilt
 * from three static settings whenever any of them changes. Integers travel inside Guids whose
 * first twelve bytes are zero, so Parse(int) and ToLegacyValue convert both ways. A legacy mode
 * swaps in a fixed 1970 timestamp and a counter-driven Guid source, and default mode restores the
 * starting settings.
 */
using System;
using LanguageExt;
using LanguageExt.Common;
using static LanguageExt.Prelude;
using RT.Comb;
using static LanguageExt.CondExt;
using System.Linq;

namespace TorvoTor.PerfectIt.DataTypes.Helpers
{
    public static class GuidHelper
    {
        private static ICombDateTimeStrategy DateTimeStrategy = new UnixDateTimeStrategy();
        private static TimestampProvider TimestampProvider = new TimestampProvider(new UtcNoRepeatTimestampProvider().GetTimestamp);
        private static GuidProvider GuidProvider = null;
        /// <summary>
        /// Static initialisers run in textual order, so this must stay below the three fields it is
        /// built from.
        /// </summary>
        private static PostgreSqlCombProvider PostgreSqlCombProvider = CreateProvider();

        public static ICombDateTimeStrategy DateTimeStrategyOverride
        {
            get { return DateTimeStrategy; }
            // Each override setter rebuilds the provider, so later Create and GetTimestamp calls
            // use the new value.
            set { DateTimeStrategy = value; PostgreSqlCombProvider = CreateProvider(); }
        }
        public static TimestampProvider TimestampProviderOverride
        {
            get { return TimestampProvider;}
            set { TimestampProvider = value; PostgreSqlCombProvider = CreateProvider(); }
        }
        public static GuidProvider GuidProviderOverride
        {
            get { return GuidProvider; }
            set { GuidProvider = value; PostgreSqlCombProvider = CreateProvider(); }
        }

        private static PostgreSqlCombProvider CreateProvider()
        {
            return new PostgreSqlCombProvider(DateTimeStrategy, TimestampProvider, GuidProvider);
        }

        public static Option<Guid> Parse(string value)
        {
            // A null string becomes empty, so parseGuid fails and the integer fallback runs: "42"
            // becomes 00000000-0000-0000-0000-00000000002a.
            return parseGuid(value ?? string.Empty).BiBind(_ => _, () => parseInt(value).Map(Parse));
        }

        public static Guid Parse(int value)
        {
            // GetBytes gives the low byte first on little-endian hosts. Placing the bytes in
            // reverse as the last four Guid bytes puts the high byte first, so 1 becomes
            // 00000000-0000-0000-0000-000000000001.
            return BitConverter.GetBytes(value).Apply(
                bytes => new Guid(0, 0, 0, 0, 0, 0, 0, bytes[3], bytes[2], bytes[1], bytes[0]));
        }

        public static Option<int> ToLegacyValue(Guid value)
        {
            var bytes = value.ToByteArray();
            // Only a Guid whose first twelve bytes are zero carries an int; any other Guid gives
            // None.
            if (!IsLegacyValue(bytes))
                return Option<int>.None;

            // Reversing the whole array puts bytes 15 to 12 first, which undoes Parse(int), so the
            // Guid for 42 yields 42 again.
            return (Option<int>) BitConverter.ToInt32(bytes.AsEnumerable().Reverse().Take(4).ToArray(), 0);
        }

        private static bool IsLegacyValue(byte[] bytes)
        {
            return bytes != null && bytes[0] == 0 && bytes[1] == 0 && bytes[2] == 0 && bytes[3] == 0 && bytes[4] == 0 && bytes[5] == 0 && bytes[6] == 0 && bytes[7] == 0 && bytes[8] == 0 && bytes[9] == 0 && bytes[10] == 0 && bytes[11] == 0;
        }

        public static Guid Create()
        {
            return PostgreSqlCombProvider.Create();
        }

        public static DateTime GetTimestamp(Guid value)
        {
            return PostgreSqlCombProvider.GetTimestamp(value);
        }

        #region Backwards-compatibility

        public static DateTime LegacyTimestampProvider()
        {
            return new DateTime(1970, 1, 1);
        }

        private static int LegacyId = 0;
        public static Guid LegacyGuidProvider()
        {
            // The counter is raised before use, so after SetToLegacyMode(n) the first Guid encodes
            // n + 1.
            LegacyId++;
            return Parse(LegacyId);
        }

        public static void SetToLegacyMode(int nextLegacyId)
        {
            GuidProvider = LegacyGuidProvider;
            TimestampProvider = LegacyTimestampProvider; 
            DateTimeStrategy = new UnixDateTimeStrategy();
            LegacyId = nextLegacyId;
            PostgreSqlCombProvider = CreateProvider();
        }

        public static void SetToDefaultMode()
        {
            GuidProvider = null;
            TimestampProvider = new TimestampProvider(new UtcNoRepeatTimestampProvider().GetTimestamp); ;
            DateTimeStrategy = new UnixDateTimeStrategy();
            PostgreSqlCombProvider = CreateProvider();
        }
        #endregion
    }
}
