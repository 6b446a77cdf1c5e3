/*
 * Merges a base style CSV with any number of extra CSVs into one output CSV by passing a
 * CsvStyleDto through a chain of Either steps. The base file supplies the style header and the
 * first items, and each extra file's items are then appended in order. An optional
 * detailed-explanation file is applied next, and the result goes through
 * CsvStyleProcessing.ParseUniqueIds before it is written.
 */
using System;
using System.Collections.Generic;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Serialization.Csv.Dto;
using TorvoTor.PerfectIt.Styles.Serialization.Csv.Helpers;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.Serialization.Csv
{
    public static class CsvStyleBuilder
    {
        /// <summary>
        /// Merge all the given CSV's into a single output CSV.
        /// </summary>
        /// <returns>Error if there is a problem.</returns>
       public static Either<Failure, Unit> MergeStyles(Func<string, Either<Failure, (string, Map<string, string>)>> detailedExplanationReader, StyleId id, string baseCsv, IEnumerable<string> additionalCsvs, string outputCsv, Option<string> detailedExplanationFile)
        {
            // Each Bind runs only if the previous step returned Right, so the first Failure ends
            // the chain and the output file is never created.
            return
                DeserializeBaseStyleId(id, baseCsv)
                .Bind(options => MergeOptions(options, additionalCsvs))
                .Bind(options => ProcessExplanation(detailedExplanationReader, options, detailedExplanationFile))
                .Bind(CsvStyleProcessing.ParseUniqueIds)
                .Bind(dto => SerializeToCsv(dto, outputCsv));
        }

        /// <summary>
        /// Folds the extra files over the dto. Once a read fails, the state is Left and later files
        /// are not read. With no extra files, the base dto is returned as it is.
        /// </summary>
        private static Either<Failure, CsvStyleDto> MergeOptions(CsvStyleDto opts, IEnumerable<string> additionalCsvs) =>
            additionalCsvs.FoldWhile(Right<Failure,CsvStyleDto>(opts), (o, csv) => o.Bind(dto => MergeInSingleOption(dto, csv)), o => o.IsRight);

        private static Either<Failure, CsvStyleDto> DeserializeBaseStyleId(StyleId id, string baseCsv) =>
            CsvStyleHelper.Deserialize(id, baseCsv);

        private static Either<Failure, CsvStyleDto> MergeInSingleOption(CsvStyleDto opts, string csv) =>
            CsvStyleHelper.ReadItemsFromFile(csv)
                .Map(items =>
                {
                    // Appends to the dto's own list, so the same instance collects the items of
                    // every file.
                    opts.Items.AddRange(items);
                    return opts;
                });

        private static Either<Failure, CsvStyleDto> ProcessExplanation(Func<string, Either<Failure, (string, Map<string, string>)>> detailedExplanationReader, CsvStyleDto dto, Option<string> detailExplanationFile) =>
            detailExplanationFile.Match(
                    id => detailedExplanationReader(id)
                            .Bind(x => dto.ProcessDetailedExplanations(x.Item2, x.Item1))
                    ,
                    () => dto
                );

        private static Either<Failure, Unit> SerializeToCsv(CsvStyleDto dto, string outputCsv) =>
            CsvStyleHelper.Serialize(dto, outputCsv);
    }
}
