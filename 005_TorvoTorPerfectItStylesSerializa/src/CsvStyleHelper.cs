/*
 * Reads and writes style CSVs through CsvHelper, turning each row into a CsvStyleItemDto and each
 * caught error into a Failure instead of a thrown exception. A style's own settings travel as a
 * first row whose CheckType is "StyleInfo". Deserialize lifts that row off into the CsvStyleDto's
 * fields, and Serialize turns those fields back into that row ahead of the items. The two
 * converter methods mirror each other, so a header written by Serialize is read back into the same
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using CsvHelper;
using CsvHelper.Configuration;
using CsvHelper.TypeConversion;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Serialization.Csv.Dto;
using TorvoTor.Utilities.FileIO;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.Serialization.Csv
{
    /// <summary>
    /// Helper for CSV style files functionality.
    /// </summary>
    public static class CsvStyleHelper
    {
        public static Either<Failure, CsvStyleDto> Deserialize(StyleId id, string csvPath)
        {
            try
            {

                // A file that fails the UTF-8 check is rejected before CsvHelper opens it.
                return !FileEncodingHelpers.IsUTF8(csvPath) ? Failure.New($"{csvPath} does not appear to be a UTF-8 file") :
                    ReadItemsFromFile(csvPath)
                    .Bind(items =>
                    {
                        if (items == null) return Left<Failure, CsvStyleDto>(Failure.New($"Cannot load the file as it is not in the expected format."));

                        CsvStyleDto dto = new CsvStyleDto();
                        if (items.Count > 0)
                        {
                            // Only the first row is tested, so a StyleInfo row anywhere else stays
                            // among the items. Without one, the dto keeps its defaults.
                            if (items[0].CheckType == "StyleInfo")
                            {
                                dto = ConvertFromOptionHeaderDtoRow(items[0]);
                                items.RemoveAt(0);
                            }
                        }
                        // Name and Version always come from the given id, never from the file.
                        dto.Name = id.Name;
                        dto.Version = id.Edition;
                        dto.Items = items;

                        return dto;
                    });
            }
            catch (Exception ex)
            {
                return Failure.New(ex.Message + "\r\n" + ex.Source + "\r\n" + ex.StackTrace + "\r\n" + Environment.NewLine + "Issue loading the file : " + csvPath);
            }
        }

        internal static Either<Failure, List<CsvStyleItemDto>> ReadItemsFromFile(string csvPath)
        {
            try
            {
                // Missing headers or fields are tolerated and rows whose fields are all blank are
                // skipped. Header names are lowercased before matching, and a malformed row is
                // printed to the console instead of stopping the read.
                using (var tr = File.OpenText(csvPath))
                using (var csv = new CsvReader(tr, new Configuration
                {
                    HasHeaderRecord = true,
                    HeaderValidated = null,
                    MissingFieldFound = null,
                    ShouldSkipRecord = record => record.All(string.IsNullOrWhiteSpace),
                    PrepareHeaderForMatch = (header, index) => header.ToLower(),
                    BadDataFound = context => Console.WriteLine($"Row {context.Row}: {context.RawRecord}")
                }))
                {
                    // ToList pulls every record before the using blocks dispose the reader.
                    return csv.GetRecords<CsvStyleItemDto>().ToList();
                }
            }
            catch (TypeConverterException e)
            {
                // CsvHelper reports an empty or headingless file through this message text, which
                // gets a shorter, plain explanation.
                if (e.Message.Contains("There was no header record found."))
                {
                    return Failure.New("The CSV seems to be empty or have no headings. " + e.Message);
                }
                else
                {
                    return Failure.New(e.Message + "\r\n" + e.Source + "\r\n" + e.StackTrace + "\r\n" + Environment.NewLine + "Issue loading the file : " + csvPath);
                }

            }
            catch (Exception ex)
            {
                return Failure.New(ex.Message + "\r\n" + ex.Source + "\r\n" + ex.StackTrace + "\r\n" + Environment.NewLine + "Issue loading the file : " + csvPath);
            }
        }

        public static Either<Failure, Unit> Serialize(CsvStyleDto dto, string csvPath)
        {
            try
            {
                var items = dto.Items;
                // The header row is inserted into dto.Items itself, so after a call the dto's list
                // starts with the StyleInfo row.
                items.Insert(0, ConvertToOptionHeaderDtoRow(dto));

                // By default, StreamWriter will specify UTF-8, but not provide the byte-order mark. Since we cannot guarantee that code
                // working with the CSVs can handle no BOM file, we use the UTF8(true) encoding to ensure that there is a BOM written to the
                // output file. This also helps Notepad to detect the file encoding.

                UTF8Encoding byteOrder = new UTF8Encoding(true);
                using (FileStream outputFile = File.Create(csvPath))
                using (StreamWriter tw = new StreamWriter(outputFile, byteOrder))
                using (CsvWriter csv = new CsvWriter(tw))
                {
                    // CsvWriter writes a heading row from the item properties before the records.
                    csv.WriteRecords(items);
                    return Unit.Default;
                }
            }
            catch(Exception ex)
            {
                return Failure.New(ex.Message + "\r\n" + ex.Source + "\r\n" + ex.StackTrace + "\r\n" + Environment.NewLine + "Issue writing to file: " + csvPath);
            }
        }
        private static CsvStyleItemDto ConvertToOptionHeaderDtoRow(CsvStyleDto styleDto)
        {
            // Reuses rule columns for style data: ShowInEditor holds the inverse of
            // IsBuiltInStyle, SearchFor and ReplaceWith hold the two image values, UseRegexVersion
            // holds the branding flag and WordComment holds the description.
            return new CsvStyleItemDto
            {
                StyleRuleType = StyleRuleType.Option,
                CheckType = "StyleInfo",
                StyleOption = styleDto.Parent,
                ShowInEditor = !styleDto.IsBuiltInStyle,//yes style needs negatively double negatives :(
                SearchFor = styleDto.BrandingImage,
                ReplaceWith = styleDto.PoweredByImage,
                UseRegexVersion = styleDto.IsProprietaryBranding,
                WordComment = styleDto.Description
            };
        }

        private static CsvStyleDto ConvertFromOptionHeaderDtoRow(CsvStyleItemDto itemDto)
        {
            // An empty ShowInEditor cell counts as true, so the style is not built in, and an
            // empty UseRegexVersion cell gives false. For example, ShowInEditor false gives
            // IsBuiltInStyle true.
            return new CsvStyleDto
            {
                Parent = itemDto.StyleOption,
                IsBuiltInStyle = !(itemDto.ShowInEditor ?? true),//yes style needs negatively double negatives :(
                BrandingImage = itemDto.SearchFor,
                PoweredByImage = itemDto.ReplaceWith,
                IsProprietaryBranding = itemDto.UseRegexVersion ?? false,
                Description = itemDto.WordComment
            };
        }
    }
}
