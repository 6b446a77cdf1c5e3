using LanguageExt;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using DataStyles = TorvoTor.PerfectIt.DataTypes.Styles;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes.Extensions
{
    /// <summary>
    /// GetNextUID for the Guid-based StyleDefinition of TorvoTor.PerfectIt.DataTypes, as the transforms call it.
    /// </summary>
    public static partial class StyleDefinitionExtensions
    {
        /// <summary>
        /// Obtaining the next UID number for any new rule, custom check or choice / option.
        /// </summary>
        /// <returns>The next un-used UID from a style</returns>
        public static int GetNextUID (this DataStyles.StyleDefinition style)
        {
            // Starting at 0 means a style with no legacy ids returns 1.
            int maxUID = 0;

            maxUID = style.GlobalSettings.Fold (maxUID , ( a , x ) => GetMaxLegacyUnique (a , x.UniqueId));
            maxUID = style.CustomChecks.Fold (maxUID , ( a , x ) => GetMaxLegacyUnique (a , x.UniqueId));
            maxUID = style.Rules.Values.Fold (maxUID , ( a , x ) => GetMaxLegacyUniqueFromRules (a , x));

            return maxUID + 1;
        }

        private static int GetMaxLegacyUniqueFromRules (int a , DataStyles.StyleRules x)
        {
            int y = x.Choices.Values.Fold (a , ( b , g ) => g.Fold (b , ( c , o ) => GetMaxLegacyUnique (c , o.UniqueId)));
            y = x.Options.Fold (y , ( b , o ) => GetMaxLegacyUnique (b , o.UniqueId));
            y = x.CustomOptions.Fold (y , ( b , o ) => GetMaxLegacyUnique (b , o.UniqueId));
            y = x.FineTuning.Fold (y , ( b , f ) => GetMaxLegacyUnique (b , f.UniqueId));
            return y;
        }

        private static int GetMaxLegacyUnique (int a , DataStyles.StyleUniqueId x)
        {
            // Guid ids that hold no legacy int count as 0, so they never raise the maximum.
            int y = GuidHelper.ToLegacyValue (x.Value).IfNone (0);
            return y > a ? y : a;
        }
    }
}
