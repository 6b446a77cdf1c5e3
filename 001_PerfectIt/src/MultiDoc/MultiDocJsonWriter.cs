/*
 * Builds a definition record for one document step by step, then writes it and any collected error
 * lines to text files. Callers chain the Add methods, each of which fills the current Definition
 * and returns the same writer, and then call Save and SaveError. Neither save resets anything, so
 * Clear must run before the next document or the earlier results carry over. An Add call whose
 * check type has no result list in the definition is dropped silently. The private JSON helpers
 * serialise with camelCase names and make deep copies by a round trip through text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Sections;
using Newtonsoft.Json;
using TorvoTor.PerfectIt.Core.Helpers;
using PerfectIt.MultiDoc.Results;
using SectionsData = TorvoTor.PerfectIt.DataTypes.Sections.SectionsData;

namespace PerfectIt.MultiDoc
{
    public class MultiDocJsonWriter : IMultiDocWriter
    {
        /// <summary>
        /// Clear reassigns this field, so it can't be readonly, unlike errors, which Clear empties
        /// in place.
        /// </summary>
        private Definition definition;
        private readonly List<string> errors;

        public IMultiDocWriter Clear()
        {
            definition = new Definition();
            errors.Clear();
            return this;
        }

        public IMultiDocWriter AddGatherResults(GatherData gatherData)
        {
            // The round trip through JSON gives a copy that doesn't depend on gatherData. ToJson's
            // resolver is told to ignore "id" on BareDraftData, and FromJson reads the result back
            // as IDraftData through the converter it passes.
            definition.GatherData = DeepClone<IDraftData>(gatherData.TransformToDraftData());
            return this;
        }

        public IMultiDocWriter AddSections(SectionsData sections)
        {
            definition.Sections = sections;
            return this;
        }

        public IMultiDocWriter AddPreferences(DefinitionPreferences preferences)
        {
            definition.Preferences = preferences;
            return this;
        }

        public IMultiDocWriter AddServerTestResult(TestData testResult)
        {
            // A null list means the definition keeps no results for this check type, so the result
            // is thrown away.
            var results = definition.ServerTestResults.GetCheckTestResults(testResult.TestType);
            if (results == null) return this;
            var tests = testResult.TransformToTextResultCollection();
            results.AddRange(tests.Select(DefinitionTestResult.FromIssue));
            return this;
        }

        public IMultiDocWriter AddClientTestResult(CheckType testType, DefinitionTestResult testResult)
        {
            var results = definition.ClientTestResults.GetCheckTestResults(testType);
            if (results == null) return this;
            results.Add(testResult);
            return this;
        }

        public IMultiDocWriter AddFixResult(CheckType testType, int issue, LocationTypes locationType, DefinitionFixResultItem fixResult)
        {
            var results = definition.FixResults.GetCheckFixResults(testType);
            if (results == null) return this;
            // Pads the list until index issue exists. For example, with Count 1 and issue 3 the
            // loop appends three empty entries, giving Count 4. Issue must not be negative, or the
            // indexing below throws for the four handled location types.
            while (results.Count <= issue) { results.Add(new DefinitionFixResult()); }
            // Any other location type adds nothing, though the padding above has already been
            // done.
            if (locationType == LocationTypes.Main)
            {
                results[issue].MainLocations.Add(fixResult);
            }
            else if (locationType == LocationTypes.Reverse)
            {
                results[issue].ReverseLocations.Add(fixResult);
            }
            else if (locationType == LocationTypes.ExtraMain)
            {
                results[issue].ExtraMainLocations.Add(fixResult);
            }
            else if (locationType == LocationTypes.ExtraReverse)
            {
                results[issue].ExtraReverseLocations.Add(fixResult);
            }
            return this;
        }

        public IMultiDocWriter AddError(string error)
        {
            errors.Add(error);
            return this;
        }

        public IMultiDocWriter SaveError(string document, string suffix, string path)
        {
            // Overwrites any existing file. For example, document Report, suffix A and path out
            // give out\Report_A.errors.txt.
            using (StreamWriter file = new System.IO.StreamWriter(path + @"\" + document + "_" + suffix + ".errors.txt"))
            {
                foreach (string line in errors)
                {
                    file.WriteLine(line);
                }
                file.Close();
            }
            return this;
        }

        public IMultiDocWriter Save(string document, string suffix, string path)
        {
            // Document is set just before serialising, so it always matches the file being
            // written.
            definition.Document = document;
            string json = ToJson(definition);
            using (StreamWriter file = new System.IO.StreamWriter(path + @"\" + document + "_" + suffix + ".definition.json"))
            {
                file.WriteLine(json);
                file.Close();
            }
            return this;
        }

        private static string ToJson<T>(T value)
        {
            var settings = new CamelCasePropertyNamesAndCustomIgnoreContractResolver();
            settings.IgnoreProperty(typeof(BareDraftData), "id");
            string json = JsonConvert.SerializeObject(value, Formatting.Indented, new JsonSerializerSettings { ContractResolver = settings });
            return json;
        }

        private static T FromJson<T>(string json)
        {
            // Newtonsoft can't create an instance of an interface on its own, so the converter is
            // passed for IDraftData values.
            T value = JsonConvert.DeserializeObject<T>(json, new JsonAbstractConverter<BareDraftData, IDraftData>());
            return value;
        }

        private static T DeepClone<T>(T value)
        {
            return FromJson<T>(ToJson(value));
        }

        public MultiDocJsonWriter()
        {
            definition = new Definition();
            errors = new List<string>();
        }
    }
}
