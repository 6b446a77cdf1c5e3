using System.Globalization;

namespace PerfectIt.PowerPoint.Helpers.UI
{
    /// <summary>
    /// Only the generated resource class's Culture changes; the thread cultures used for number and
    /// date formatting stay as they are.
    /// </summary>
    internal static class LocalizationHelper
    {
        /// <summary>
        /// Sets string resource culture to whatever is passed in, default being en-GB.
        /// </summary>
        public static void SetStringResourceCulture(string cultureInfo = "en-GB") => SetStringResourceCulture(new CultureInfo(cultureInfo));

        /// <summary>
        /// Sets string resource culture to whatever is passed in, default being en-GB.
        /// </summary>
        public static void SetStringResourceCulture(CultureInfo cultureInfo)
        {
            //https://learn.microsoft.com/en-us/dotnet/globalization/localization/how-to-configure-project-localization
            // Per above, this culture %has% to be set as this is the default application format.
            Properties.StringResource.Culture = cultureInfo;
        }
    }
}
