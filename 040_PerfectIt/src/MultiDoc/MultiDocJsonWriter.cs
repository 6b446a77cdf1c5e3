/*
 * Collects the results of one multi-document run into a single Definition object and writes it to
 * disk. Callers first use Clear to start a fresh run, then feed gather data, sections,
 * preferences, server and client test results, fix results and error messages through the Add
 * methods. Each Add method returns the writer, so calls can be chained. Save serializes the whole
 * Definition to an indented JSON file, and SaveError writes the collected messages to a text file.
 * Between them the two methods write both files for one document/style/product combination.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using TorvoTor.DataTypes.Json;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Sections;
using JetBrains.Annotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using PerfectIt.MultiDoc.Results;

namespace PerfectIt.MultiDoc
{
    public class MultiDocJsonWriter : IMultiDocWriter
    {
        private static readonly LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(MultiDocJsonWriter));
        /// <summary>
        /// Replaced, not emptied, by Clear, so anything still holding the old Definition keeps its
        /// old contents.
        /// </summary>
        private Definition _definition;
        /// <summary>
        /// Messages gathered by AddError; they are written only by SaveError and are kept separate
        /// from the JSON definition.
        /// </summary>
        private readonly List<string> _error;

        public MultiDocJsonWriter()
        {
            Log.TraceEnter();
            var timestamp = Stopwatch.GetTimestamp();

            _definition = new Definition();
            _error = new List<string>();

            Log.TraceLeave(timestamp);
        }

        public IMultiDocWriter Clear()
        {
            Log.TraceEnter();
            var timestamp = Stopwatch.GetTimestamp();

            this._definition = new Definition();
            this._error.Clear();
            var ret = this;

            Log.TraceLeave(timestamp, ret);
            return ret;
        }

        public IMultiDocWriter AddGatherResults(GatherData gatherData)
        {
            Log.TraceEnter(gatherData);
            var timestamp = Stopwatch.GetTimestamp();

            // Stores a JSON round-trip copy of the transformed draft data, so this writer does not
            // share that returned object with the caller.
            this._definition.GatherData = Clone(gatherData.TransformToDraftData());
            var ret = this;

            Log.TraceLeave(timestamp, ret);
            return ret;
        }

        public IMultiDocWriter AddSections(SectionsData sections)
        {
            Log.TraceEnter(sections);
            var timestamp = Stopwatch.GetTimestamp();

            this._definition.Sections = sections;
            var ret = this;

            Log.TraceLeave(timestamp, ret);
            return ret;
        }

        public IMultiDocWriter AddPreferences(DefinitionPreferences preferences)
        {
            Log.TraceEnter(preferences);
            var timestamp = Stopwatch.GetTimestamp();

            this._definition.Preferences = preferences;
            var ret = this;

            Log.TraceLeave(timestamp, ret);
            return ret;
        }

        public IMultiDocWriter AddServerTestResult(TestData testResult)
        {
            Log.TraceEnter(testResult);
            var timestamp = Stopwatch.GetTimestamp();

            // A null list means the definition has no bucket for this test type, and the result is
            // then dropped without any error.
            var list = this._definition.ServerTestResults.GetCheckTestResults(testResult.TestType);
            if (list != null)
            {
                var converted = testResult.TransformToTextResultCollection();
                // Each issue from the converted collection becomes one DefinitionTestResult,
                // appended after any results already there.
                list.AddRange(converted.Select(DefinitionTestResult.FromIssue));
            }

            var ret = this;

            Log.TraceLeave(timestamp, ret);
            return ret;
        }

        public IMultiDocWriter AddClientTestResult(CheckType testType, DefinitionTestResult testResult)
        {
            Log.TraceEnter(testType, testResult);
            var timestamp = Stopwatch.GetTimestamp();

            var list = this._definition.ClientTestResults.GetCheckTestResults(testType);
            if (list != null)
            {
                list.Add(testResult);
            }

            var ret = this;

            Log.TraceLeave(timestamp, ret);
            return ret;
        }

        /// <summary>
        /// issue is a zero-based index into the per-check list of fix results and must not be
        /// negative; locationType chooses which of the four location lists receives the item.
        /// </summary>
        public IMultiDocWriter AddFixResult(CheckType testType, int issue, LocationTypes locationType, DefinitionFixResultItem fixResult)
        {
            Log.TraceEnter(testType, issue, locationType, fixResult);
            var timestamp = Stopwatch.GetTimestamp();

            var list = this._definition.FixResults.GetCheckFixResults(testType);
            if (list != null)
            {
                // Pads the list with empty entries up to the index. For example, with 0 entries
                // and issue 2, three entries are added and the item goes into entry 2. The padding
                // happens even when locationType matches none of the four branches below.
                while (list.Count <= issue)
                {
                    list.Add(new DefinitionFixResult());
                }

                if (locationType == LocationTypes.Main)
                {
                    list[issue].MainLocations.Add(fixResult);
                }
                else if (locationType == LocationTypes.Reverse)
                {
                    list[issue].ReverseLocations.Add(fixResult);
                }
                else if (locationType == LocationTypes.ExtraMain)
                {
                    list[issue].ExtraMainLocations.Add(fixResult);
                }
                else if (locationType == LocationTypes.ExtraReverse)
                {
                    list[issue].ExtraReverseLocations.Add(fixResult);
                }
            }

            var ret = this;

            Log.TraceLeave(timestamp, ret);
            return ret;
        }

        public IMultiDocWriter AddError(string error)
        {
            Log.TraceEnter(error);
            var timestamp = Stopwatch.GetTimestamp();

            _error.Add(error);
            var ret = this;

            Log.TraceLeave(timestamp, ret);
            return ret;
        }

        public IMultiDocWriter SaveError(string document, string style, string product, string path)
        {
            Log.TraceEnter(document, style, product, path);
            var timestamp = Stopwatch.GetTimestamp();

            // The file name is path\document-style-product_error.txt. An existing file is
            // overwritten, and an empty error list still creates an empty file.
            using (var file = new StreamWriter(path + "\\" + document + "-" + style + "-" + product + "_error.txt"))
            {
                foreach (var item in _error)
                {
                    file.WriteLine(item);
                }

                file.Close();
            }

            var ret = this;

            Log.TraceLeave(timestamp, ret);
            return ret;
        }

        public IMultiDocWriter Save(string document, string style, string product, string path)
        {
            Log.TraceEnter(document, style, product, path);
            var timestamp = Stopwatch.GetTimestamp();

            // The document name is recorded inside the JSON as well as being used in the file
            // name.
            this._definition.Document = document;

            string serializedResult = ToJson(_definition);
            // For path C:\out, document a, style b and product c, the file is C:\out\a-b-c.json,
            // and it replaces any earlier file of that name.
            using (var file = new StreamWriter(path+"\\"+document+"-"+style+"-"+product+".json"))
            {
                file.WriteLine(serializedResult);
                file.Close();
            }

            var ret = this;

            Log.TraceLeave(timestamp, ret);
            return ret;
        }


        private static string ToJson<T>([NotNull] T obj)
        {
            var customResolver = new CamelCasePropertyNamesAndCustomIgnoreContractResolver();
            // Tells the resolver to ignore the Extensions property of BareDraftData, both in saved
            // files and in Clone's round trip.
            customResolver.IgnoreProperty(typeof(BareDraftData), nameof(BareDraftData.Extensions));

            var ret = JsonConvert.SerializeObject(
                obj,
                Formatting.Indented,
                new JsonSerializerSettings
                {
                    ContractResolver = customResolver,
                });

            return ret;
        }

        private static T FromJson<T>([NotNull] string obj)
        {
            // Reading back uses a converter typed on BareDraftData and IDraftData rather than the
            // contract resolver used for writing.
            var ret = JsonConvert.DeserializeObject<T>(
                obj,
                new JsonAbstractConverter<BareDraftData, IDraftData>());

            return ret;
        }

        /// <summary>
        /// Copies a value by serializing it with ToJson and reading it back with FromJson, so the
        /// copy carries only what that round trip keeps.
        /// </summary>
        private static T Clone<T>([NotNull] T obj)
        {
            return FromJson<T>(ToJson(obj));
        }
    }
}
