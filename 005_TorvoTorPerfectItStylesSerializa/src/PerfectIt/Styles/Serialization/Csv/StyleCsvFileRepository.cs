/*
 * Stores style definitions as CSV files in one folder and leaves the reading and writing of each
 * file to CsvStyleSerializer. File names get a .csv suffix and are joined to StyleFolderPath. A
 * save that fails throws an IOException, while a load returns a Failure.
 */
using System.Collections.Generic;
using System.IO;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.Styles;
using TorvoTor.PerfectIt.Core.Styles.DataTypes;
using TorvoTor.PerfectIt.Core.Styles.Repositories;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Events;
using LanguageExt;

namespace PerfectIt.Styles.Serialization.Csv
{    
    public class StyleCsvFileRepository : StyleEventRepository
    {
        private Dictionary<StyleId, StyleDefinition> _styles;

        private Dictionary<StyleId, StyleDefinition> Styles
        {
            // The dictionary is created on first access, so the getter never returns null.
            get { return _styles ?? (_styles = new Dictionary<StyleId, StyleDefinition>()); }
            set { _styles = value; }
        }

        public string StyleFolderPath { get; set; }

        private static string PathToFile(string folder, string filename)
        {
            // A name that contains ".csv" anywhere is kept as it is. For example, "house" becomes
            // folder\house.csv, while "a.csv.bak" stays unchanged.
            filename = filename.Contains(".csv") ? filename : filename + ".csv";

            return folder + @"\" + filename;
        }

        public void SaveStyle(StyleDefinition style, string filename)
        {
            var path = PathToFile(StyleFolderPath, filename);

            // A failed write is raised to the caller as an IOException.
            CsvStyleSerializer.WriteStyle(style, path)
                .Match(a => style,
                f => { throw new IOException("StyleCsvFileRepository - SaveStyle - " + f); });
        }

        private static Either<Failure, StyleDefinition> GuardAgainstNotAlreadyInRepository(StyleDefinition style)
        {
            // A style whose Id.Name is null or empty counts as absent and yields
            // StyleDoesNotExist.
            return string.IsNullOrEmpty(style.Id.Name) ? StylesFailure.StyleDoesNotExist : style.ToEither();
        }

        private static Either<Failure, StyleDefinition> GetStyle(string fileFullPath)
        {
            try
            {
                StyleId id = new StyleId(Path.GetFileNameWithoutExtension(fileFullPath));

                // Edition 0 means the file name carried no edition, so 4.0 is assumed.
                if (id.Edition == 0)
                {
                    id = new StyleId(id.Name, 4.0M);
                }

                return CsvStyleSerializer.ReadStyle(id, fileFullPath);
            }
            catch (System.Exception e)
            {
                return new Failure("FileStyleRepository - GetStyle - " + e.Message);
            }
        }
    }
}
