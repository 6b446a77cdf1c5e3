namespace TorvoTor.PerfectIt.Styles.Database.PerfectIt4
{
    public partial class StyleEventFileRepository
    {
        /// <summary>
        /// Events are read from and appended to filepath; styles are written, delay ms after the
        /// last save, to the styles file beside it.
        /// </summary>
        public StyleEventFileRepository(string filepath, int delay)
            : base(() => _deserialiseEvents(filepath),
                   () => DeserialiseStyles(filepath),
                   allStyles => DeserialiseStylesLockConfiguration(filepath, allStyles),
                   events => _serialiseEvents(filepath, events),
                   styles => _serialiseStylesDelayed(filepath, delay, styles),
                   () => DeleteStylesFile(filepath))
        {
        }
    }
}
