namespace TorvoTor.PerfectIt.Styles.Serialization.Xml.PerfectIt5
{
    internal static class Constants
    {
        /// <summary>
        /// The schema the add-in copies into the schema folder for this format.
        /// </summary>
        public const string SchemaFilename = "PerfectIt5Style.xsd";
    }
}
