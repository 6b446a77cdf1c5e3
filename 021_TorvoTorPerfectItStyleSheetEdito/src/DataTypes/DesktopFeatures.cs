// Written new (missing from the first commit): the feature the style sheet editor asks for by this name
// before it offers to upgrade a style. Changing a style to the newer built-in one is the built-in style
// upgrade of Core's FeatureFlags.
using TorvoTor.PerfectIt.Core;

namespace TorvoTor.PerfectIt.StyleSheetEditor
{
    public static class DesktopFeatures
    {
        public const FeatureFlags CanModifyStyles = FeatureFlags.BuiltInStyleUpgrade;
    }
}
