namespace TorvoTor.PerfectIt.Core.Application
{
    using System;
    using PerfectIt.DataTypes.Application;
    using PerfectIt.DataTypes.FeaturePacks;
    using LanguageExt;

    /// <summary>
    /// Helper class to define apps in source code
    /// </summary>
    public static class AppDefinitions
    {
        /// <summary>
        /// Gets the perfect it for word app instance.
        /// </summary>
        public static readonly App PerfectItForWord = App.New(AppId.New(new Guid("CB8DDD6A-1413-4783-8E50-CA4D0A6F91F5")), AppName.New("PerfectIt for Word"));

        /// <summary>
        /// Gets the perfect it cloud for word app instance.
        /// </summary>
        public static readonly App PerfectItCloudForWord = App.New(AppId.New(new Guid("ccb27951-7530-4e29-8ba3-c8aaeecabbe6")), AppName.New("PerfectIt Cloud for Word"));

        /// <summary>
        /// Gets the perfect it for power point app instance.
        /// </summary>
        public static readonly App PerfectItForPowerPoint = App.New(AppId.New(new Guid("dc3e37c3-88b8-4606-aaf6-62bc29e63800")), AppName.New("PerfectIt for PowerPoint"));
    }
}
