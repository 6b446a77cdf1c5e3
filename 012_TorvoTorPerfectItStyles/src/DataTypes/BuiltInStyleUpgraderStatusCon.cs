/*
 * Static factories for the three upgrader status cases, each returning the concrete case typed as
 * the abstract base, so callers can build statuses without naming the case classes.
 */
using TorvoTor.PerfectIt.DataTypes.Styles;

namespace TorvoTor.PerfectIt.Styles.DataTypes
{
    public static class BuiltInStyleUpgraderStatusCon
    {
        public static BuiltInStyleUpgraderStatus NoUpdateRequired() => new NoUpdateRequired();
        public static BuiltInStyleUpgraderStatus UpdateRequired(StyleId child, StyleId builtInStyle) => new UpdateRequired(child, builtInStyle);
        public static BuiltInStyleUpgraderStatus SecondGenUpdateRequired(StyleId secondGenStyle, StyleId firstGenStyle, StyleId builtInStyle) => new SecondGenUpdateRequired(secondGenStyle, firstGenStyle, builtInStyle);
    }
}
