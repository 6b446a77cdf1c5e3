/*
 * Serializes the report's items as indented JSON into dynamic_summary.json in the given directory,
 * overwriting any existing file.
 */
using System.IO;
using Newtonsoft.Json;

namespace PerfectIt.MultiDoc;

internal static class JsonSummaryReportWriter
{
    public static void Save(string path, SummaryReport report)
    {
        string filePath = Path.Combine(path, "dynamic_summary.json");
        File.WriteAllText(filePath, JsonConvert.SerializeObject(report.Items(), Formatting.Indented));
    }
}
