using LanguageExt;
using System.IO;
using System.Linq;
using TorvoTor.DataTypes;
using static TorvoTor.DataTypes.Failure;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Serialization.Csv.Dto;
using TorvoTor.PerfectIt.Styles.Serialization.Csv.Helpers;
using static TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition;

namespace TorvoTor.PerfectIt.Styles.Serialization.Csv
{
    public class CsvStyleSerializer : IStyleSerializer
    {
        /// <summary>
        /// Reads a style whose name and edition come from the file name, without its extension.
        /// </summary>
        public Either<Failure, StyleDefinition> ReadStyle(string filepath)
        {
            var styleId = new StyleId(Path.GetFileNameWithoutExtension(filepath));
            // An edition of zero means the file name carried none, so edition 5.0 is used instead.
            if(styleId.Edition == 0.0M)
            {
                styleId = new StyleId(styleId.Name, 5.0M);
            }
            return ReadStyle(styleId, filepath);
        }

        Either<Failure, Unit> IStyleSerializer.WriteStyle(StyleDefinition styleDefinition, string filepath) => WriteStyle(styleDefinition, filepath);

        /// <summary>
        /// Gets the style from the supplied CSV file
        /// </summary>
        /// <param name="id">The style's name and edition</param>
        /// <param name="csvPath">The file path of the style CSV file</param>
        /// <returns>The style or a failure</returns>
        public static Either<Failure, StyleDefinition> ReadStyle(StyleId id, string csvPath)
        {
            // Steps run in order and each runs only if the one before succeeded. The first failure
            // is returned unchanged.
            var deDto = CsvStyleHelper.Deserialize(id, csvPath);

            // Items the checker cannot find are dropped before conversion, so the domain style
            // never holds them.
            var filteredDto = deDto.Bind(CsvStyleProcessing.FilterPerfectItCannotFindItems);

            var deStyle = filteredDto.Bind(ToDomain);

            return deStyle;
        }

        /// <summary>
        /// Saves the supplied style to the given csv
        /// </summary>
        /// <param name="style">The style to save</param>
        /// <param name="csvPath">The file path of the style CSV file</param>
        /// <returns>Returns Unit for success, otherwise return Failure</returns>
        public static Either<Failure, Unit> WriteStyle(StyleDefinition style, string csvPath)
        {
            // Conversion comes first, so nothing is written when the style cannot become a DTO.
            return FromDomain(style)
                .Bind(dto => CsvStyleHelper.Serialize(dto, csvPath));
        }
        
        private static Either<Failure, CsvStyleDto> FromDomain(StyleDefinition style) => CsvStyleDto.FromDomain(style);
        
        private static Either<Failure, StyleDefinition> ToDomain(CsvStyleDto style) => style.ToDomain();
    }
}
