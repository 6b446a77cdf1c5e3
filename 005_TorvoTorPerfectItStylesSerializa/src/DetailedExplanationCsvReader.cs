using System.IO;
using System.Linq;
using CsvHelper;
using CsvHelper.Configuration;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Styles.Serialization.Csv.Dto;
using LanguageExt;
using static TorvoTor.DataTypes.Failure;

namespace TorvoTor.PerfectIt.Styles.Serialization.Csv
{
    public static class DetailedExplanationCsvReader
    {
        public static Either<Failure, (string version, Map<string, string> lookup)> Read(string filename)
        {
            Either<Failure, (string version, Map<string, string> lookup)> result;
            try
            {
                using (var reader = File.OpenText(filename))
                {
                    // With no header check and no missing-field handler, a short or oddly headed
                    // file still loads instead of throwing.
                    var config = new Configuration
                    {
                        HasHeaderRecord = true, //there should be a header row.
                        HeaderValidated = null, //We don't need to do any validation on the header row
                        MissingFieldFound = null, //If the field is missing, just carry on, we'll just get a blank string
                    };
                    var csv = new CsvReader(reader, config);
                    // Each row becomes a key to explanation-name pair. Rows with a duplicate key
                    // go into the map through ToMap, and any exception it raises is caught below.
                    var lookup = csv
                        .GetRecords<CsvDetailedExplanationLookupItemDto>()
                        .Select(c => (c.Key, c.Value))
                        .ToMap();
                    // This file gives no version, so the version is always the empty string.
                    result = (version: string.Empty, lookup);
                }
            }
            catch (System.Exception e)
            {
                // Every exception becomes a Failure holding the message, source, stack trace and
                // file name, so callers never see a throw.
                result = Failure.New(e.Message + "\t" + e.Source + @"
" + e.StackTrace + @"
" + System.Environment.NewLine + @"Filename: " + filename);
            }
            return result;
        }
    }
}
