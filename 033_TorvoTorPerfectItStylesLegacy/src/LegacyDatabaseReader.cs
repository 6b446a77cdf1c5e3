using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using LanguageExt;

namespace PerfectIt.Styles.Legacy
{
    /// <summary>
    /// Reads the styles of a PerfectIt 2 or 3 XML style database: every "Style" element in the file.
    /// </summary>
    public static class LegacyDatabaseReader
    {
        public static Either<Failure, IEnumerable<Style>> Read(string path)
        {
            try
            {
                var serializer = new XmlSerializer(typeof(Style));
                return XDocument.Load(path).Descendants("Style")
                    .Select(element => (Style)serializer.Deserialize(element.CreateReader()))
                    .ToList();
            }
            catch (Exception ex)
            {
                return Failure.New(ex.Message);
            }
        }
    }
}
