using System.Linq;
using LanguageExt;
using TorvoTor.Logging.NLog;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Options;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.Core.Services;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.Spelling;
using Xunit;

namespace PerfectIt.Tests.Checks
{
    public class CheckAnalyzerCacheServiceTests
    {
        private class Services : ISpellingService, IFeaturesService, IFixService, ISectionsService
        {
            public bool TestWord(string word) => true;
            public bool IncludeEditorialCommentsRegex => false;
            public TorvoTor.PerfectIt.DataTypes.FeaturePacks.Features Features => null;
            public Seq<CheckType> DefaultChecks => default;
            public Seq<OptionCategoryType> AvailableOptions => default;
            public FeatureFlags AvailableFeatures => default;
            public int MaxSearchResultsCount => 0;
            public Issue BuildFixText(FixData data, Issue textResult) => textResult;
            public Issue BuildOptionText(FixData data, Issue textResult) => textResult;
            public void FillHeaderRanges(IDraftData draft) { }
            public void FillTocRanges(IDraftData draft) { }
            public void FillReferenceRanges(IDraftData draft, bool blnIncludeAddresses) { }
            public void ExcludeReferences(IDraftData draft) { }
        }

        [Fact]
        public void EachCheckWithAnAnalyzerIsServedItsOwn()
        {
            var s = new Services();
            var registry = new CheckAnalyzerCacheService(new MemoryLoggerService(), s, s, s, s);
            var served = CheckTypes.All.Where(c => registry.GetCheckAnalyzer(c).IsSome).ToList();
            Assert.Contains(CheckTypes.IntlSpelling, served);
            Assert.Contains(Ellipses.CheckType, served);
            Assert.All(served, c => Assert.Equal(c, registry.GetCheckAnalyzer(c).Map(a => a.CheckType).IfNone(() => null)));
            Assert.True(registry.GetCheckAnalyzer(CheckTypes.EmDash).IsNone);
        }
    }
}
