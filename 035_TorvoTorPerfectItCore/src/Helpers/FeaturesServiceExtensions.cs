using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using System.Collections.Generic;
using System.Linq;
using static LanguageExt.List;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Core.Helpers
{
    public static class FeaturesServiceExtensions
    {
        public static Option<CheckType> GetNextCheck(this List<CheckType> checksAvailable, CheckType currentCheck)
        {
            // Picks the lowest Order strictly above the current one; equal Orders are skipped;
            // None when nothing follows.
            return checksAvailable.OrderBy(check => check.Order).Find(a => a.Order > currentCheck.Order);
        }

        /// <summary>
        /// Whether the features are Solriza's (ApplicationType.Solriza). A features service tells its
        /// application by an ApplicationType property; one without it is no Solriza service.
        /// </summary>
        public static bool IsSolriza(this IFeaturesService featuresService)
        {
            var applicationType = featuresService?.GetType().GetProperty("ApplicationType")?.GetValue(featuresService);
            return applicationType?.ToString() == DataTypes.ApplicationType.Solriza.ToString();
        }
    }
}
