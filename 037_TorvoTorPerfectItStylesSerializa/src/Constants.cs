using System.IO;

namespace TorvoTor.PerfectIt.Styles.Serialization.Xml.PerfectIt5
{
    internal static class Constants
    {
        /// <summary>
        /// The schema the add-in copies into the StyleSchemas folder under the schema directory.
        /// </summary>
        public static readonly string SchemaFilename = Path.Combine("StyleSchemas", "PerfectIt5Style.xsd");
    }
}
