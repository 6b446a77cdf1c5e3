using TorvoTor.PerfectIt.DataTypes.Styles;

namespace PerfectIt.Helpers
{
    /// <summary>
    /// Contains helper methods for StyleName and StyleId instances.
    /// </summary>
    public static class StyleNameHelper
    {
        /// <summary>
        /// Display name for style id.
        /// </summary>
        /// <param name="styleId">Style ID.</param>
        /// <returns>The display name.</returns>
        /// <remarks>
        /// This method is intended for use to support UI display requirements, for example where a style name should be changed.
        /// The replaced name will not be returned as a <c>StyleName</c> since the value is not considered part of the domain model.
        /// </remarks>
        public static string GetDisplayName(this StyleId styleId)
        {
            string name;
            // Only the exact name "Chicago Manual of Style" is renamed for display; any other
            // name, including a differently cased one, is returned unchanged.
            switch (styleId.Name)
            {
                case "Chicago Manual of Style":
                    name = $"The Chicago Manual of Style";
                    break;
                default:
                    name = styleId.Name;
                    break;
            }

            return name;
        }
    }
}
