using System;
using System.IO;
using System.Xml.Serialization;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using LanguageExt;

namespace TorvoTor.PerfectIt.Styles.Legacy
{
    /// <summary>
    /// Backs up a legacy style as its XML before it is upgraded; the style comes back unchanged, so
    /// the call can sit in a transform chain.
    /// </summary>
    public static class BackupStyleTransform
    {
        public static Either<Failure, Style> BackupStyle(Style style, string path)
        {
            try
            {
                using (var stream = File.Create(Path.Combine(path, $"B_{style.Name}_{style.Version}.xml")))
                {
                    new XmlSerializer(typeof(Style)).Serialize(stream, style);
                }

                return style;
            }
            catch (Exception ex)
            {
                return Failure.New(ex.Message);
            }
        }
    }
}
