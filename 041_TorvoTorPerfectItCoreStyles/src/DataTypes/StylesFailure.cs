/*
 * Defines fixed failure values for style caching, lookup and deserialization, plus a factory for
 * duplicate styles.
 */
using TorvoTor.DataTypes;
using JetBrains.Annotations;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes
{
    [PublicAPI]
    public static class StylesFailure
    {
        public static readonly Failure FailedToAddStyleToCache = new Failure("1D05BA43-76D6-4DBA-88A4-F5FD31A46AB8");
        public static readonly Failure StyleDoesNotExist = new Failure("1D05BA43-76D6-4DBA-88A4-F5FD31A46AC8");
        public static readonly Failure FailedToDeserializeStyle = new Failure("1D05BA43-76D6-4DBA-88A4-F5FD31A46AE3");

        /// <summary>
        /// The style id is placed before a fixed code, so each different id yields a different
        /// failure code.
        /// </summary>
        public static Failure StyleAlreadyExists(string styleId)
        {
            return new Failure(styleId + "1D05BA43-76D6-4DBA-88A4-F5FD31A46AE7");
        }
    }
}
