/*
 * A logging service implementing this contract can be handed to NLog as a Target.
 */
using NLog.Targets;

namespace TorvoTor.Logging.NLog
{
    public interface INLogLoggerService
    {
        Target AsTarget();
    }
}
