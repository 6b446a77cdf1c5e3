/*
 * Hyphenation check for the EnDashSpaces check type: it passes that type to HyphenationBase, which
 * provides all of its behaviour, and adds only a static logger.
 */
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.Utilities;
using Tracer = TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter;
using System.Collections.Immutable;
using LanguageExt;
using TorvoTor.PerfectIt.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.DataTypes;
using Tag = TorvoTor.PerfectIt.Core.Checks.Constants.Enumerations.Tag;

namespace TorvoTor.PerfectIt.Core.Checks.Hyphenation
{
    public class EnDashSpaces : HyphenationBase
    {
        /// <summary>
        /// The check type given here is all that sets this class apart from the other
        /// HyphenationBase checks.
        /// </summary>
        public EnDashSpaces() : base(Configuration.CheckTypes.EnDashSpaces) { }

        private static readonly TorvoTor.Logging.NLog.Tracer.Adapters.LoggerAdapter Log = Tracer.GetLogger(typeof(EnDashSpaces));
    }
}
