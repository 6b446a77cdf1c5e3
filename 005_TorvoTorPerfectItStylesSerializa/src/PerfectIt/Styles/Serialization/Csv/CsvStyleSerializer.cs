/*
 * Converts style definitions to and from CSV files. Reading turns the rows into a CsvStyleDto and
 * maps it to a StyleDefinition through DtoMapper, and writing maps the other way and emits the
 * rows. A leading "SSYSTEM" row holds the style's parent and built-in flag rather than a rule.
 * Each step returns Either, so a failure stops the Bind chain, and caught exceptions become
 * Failures that carry their message.
 */
using System.IO;
using System.Linq;
using AutoMapper;
using CsvHelper;
using CsvHelper.Configuration;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Styles;
using TorvoTor.PerfectIt.Core.Styles;
using TorvoTor.PerfectIt.Core.Styles.Dto.Csv;
using TorvoTor.PerfectIt.Core.Styles.Dto;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;

namespace PerfectIt.Styles.Serialization.Csv
{
    public class CsvStyleSerializer : IStyleSerializer
    {
        /// <summary>
        /// The caller supplies the id, so the file name is ignored here; mapping runs only when the
        /// rows were read.
        /// </summary>
        public static Either<Failure, StyleDefinition> ReadStyle(StyleId id, string csvPath)
        {
            return ToDto(id, csvPath)
                .Bind(ToStyle);
        }

        public Either<Failure, StyleDefinition> ReadStyle(string filepath)
        {
            var id = new StyleId(Path.GetFileNameWithoutExtension(filepath));

            // The id comes only from the file name; an Edition of 0 means the name gave none, so
            // edition 4.0 is assumed.
            if (id.Edition ==0)
            {
                id = new StyleId(id.Name, 4.0M);
            }

            return ReadStyle(id, filepath);

        }

        public static Either<Failure, Unit> WriteStyle(StyleDefinition style, string csvPath)
        {
            return ToDto(style)
                .Bind(dto => WriteCsvStyle(dto, csvPath));
        }

        Either<Failure, Unit> IStyleSerializer.WriteStyle(StyleDefinition style, string by)
        {
            return WriteStyle(style, by);
        }

        private static Either<Failure, CsvStyleDto> ToDto(StyleDefinition style)
        {
            return DtoMapper.Mapper.Map<CsvStyleDto>(style).ToEither();
        }

        private static Either<Failure, StyleDefinition> ToStyle(CsvStyleDto dto)
        {
            return DtoMapper.Mapper.Map<StyleDefinition>(dto).ToEither();
        }

        private static Either<Failure, CsvStyleDto> ToDto(StyleId id, string by)
        {
            try
            {
                using (var sr = File.OpenText(by))
                {
                    // Setting both handlers to null switches off CsvHelper's header and
                    // missing-field errors, so files lacking some columns still load.
                    var config = new Configuration
                    {
                        HasHeaderRecord = true,
                        HeaderValidated = null,
                        MissingFieldFound = null
                    };

                    var csv = new CsvReader(sr, config);                                    

                    var records = csv.GetRecords<CsvStyleItemDto>();

                    if (records != null)
                    {
                        var items = records.ToList();

                        var predicate = new CsvStyleDto
                        {
                            Name = id.Name,
                            Version = id.Edition
                        };

                        // Only the row at index 0 is checked: for rows [SSYSTEM, A, B], Parent
                        // comes from its StyleOption, IsBuiltInStyle is the inverse of its
                        // ShowInEditor, and Items become [A, B].
                        if (items.Count > 0 && items[0].CheckType == "SSYSTEM")
                        {
                            // system check, skip

                            predicate.Parent = items[0].StyleOption;
                            predicate.IsBuiltInStyle = ! items[0].ShowInEditor;

                            items.RemoveAt(0);
                        }

                        predicate.Items = items;

                        return predicate;
                    }
                }

                // Reached only when GetRecords yields null; a file with just a header still
                // returns a DTO with no items.
                return new Failure("There's no content in the file");
            }
            catch (System.Exception e)
            {
                return new Failure(e.Message);
            }
        }

        private static Either<Failure, Unit> WriteCsvStyle(CsvStyleDto style, string filepath)
        {
            try
            {
                // The metadata row goes into the DTO's own item list. ShowInEditor is stored
                // inverted, which matches how the reader restores IsBuiltInStyle.
                var items = style.Items;

                // add style parent

                items.Insert(0,SysItem(style));

                using (var sw = File.CreateText(filepath))
                {
                    // Create a CSV file writer
                    var csv = new CsvWriter(sw);

                    // Write all of the records in my enumeration to the CSV file, with a header record.
                    csv.WriteRecords(items);

                    return Prelude.unit;
                }
            }
            catch (System.Exception ex)
            {
                return new Failure(ex.Message);
            }
        }

        private static CsvStyleItemDto SysItem(CsvStyleDto style) =>
            new CsvStyleItemDto
            {
                StyleRuleType = StyleRuleType.CheckCriteria,
                CheckType = "SSYSTEM",
                StyleOption = style.Parent,
                ShowInEditor = !style.IsBuiltInStyle
            };
    }
}
