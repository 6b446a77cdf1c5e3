/*
 * Tests that ZeroUniqueIdTransform gives global settings whose legacy id value is 0 new, distinct
 * ids above the highest existing one.
 */
using System;
using System.Linq;
using LanguageExt;
using TorvoTor.PerfectIt.Core.Styles.Transforms;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.Styles;
using Xunit;

namespace PerfectIt.Tests.CoreStyles
{
    public class ZeroUniqueIdTransformTests
    {
        /// <summary>
        /// Builds the unique id from a legacy integer, so results can be read back as integers
        /// through ToLegacyValue.
        /// </summary>
        static StyleGlobalSetting Setting(int key, int uid) =>
            StyleGlobalSetting.Empty.With(Key: CheckOptionTypeKey.New(key), UniqueId: StyleUniqueId.New(GuidHelper.Parse(uid)));

        [Fact]
        public void ZeroIdsGetDistinctIdsAboveTheHighest()
        {
            var style = StyleDefinition.Empty.With(GlobalSettings: List(Setting(1, 0), Setting(2, 5), Setting(3, 0)));
            var result = ZeroUniqueIdTransform.Transform(style).IfLeft(f => throw new Exception(f.ToString()));
            var ids = result.GlobalSettings.Map(s => GuidHelper.ToLegacyValue(s.UniqueId.Value).IfNone(-1)).OrderBy(x => x);
            // Values 0, 5, 0 become 5, 6, 7: the existing 5 stays and each zero takes the next
            // number above it.
            Assert.Equal(new[] { 5, 6, 7 }, ids);
        }

        static Lst<T> List<T>(params T[] items) => new Lst<T>(items);
    }
}
