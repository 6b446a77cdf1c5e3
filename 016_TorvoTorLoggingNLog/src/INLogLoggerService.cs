namespace TorvoTor.Logging.NLog
{
    using global::NLog.Targets;

    /// <summary>
    /// Interface for an NLog-based logger service.
    /// </summary>
    public interface INLogLoggerService
    {
        /// <summary>
        /// Returns the underlying <see cref="Target"/>.
        /// </summary>
        /// <returns>The <see cref="Target"/>.</returns>
        Target AsTarget();
    }
}
