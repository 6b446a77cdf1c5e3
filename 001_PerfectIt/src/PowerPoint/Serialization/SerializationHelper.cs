/*
 * Turns saved results JSON into a draft model and a map from string keys to issue sequences. The
 * JSON is read as a value tuple, so it holds Item1 and Item2, and the mutable dictionary is then
 * converted to LanguageExt Map and Seq.
 */
using System.Collections.Generic;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using LanguageExt;
using Newtonsoft.Json;
using PerfectIt.PowerPoint.Models;
using PerfectIt.Services.DataTypes;
using static PerfectId.Logging.Attributes;

namespace PerfectIt.PowerPoint.Serialization
{
    public static class SerializationHelper
    {
        [AutoTrace(LogOperatorResults.OncePerMethod)]
        public static (DraftDataModel, Map<string, Seq<IssueModel>>) DeserializeResults(string json)
        {
            // The CheckType converter is passed so that CheckType values in either the object or
            // numeric form are read.
            return JsonConvert.DeserializeObject<(DraftDataModel, Dictionary<string, IList<IssueModel>>)>(json, new CheckTypeCompatibilitySerializer()).Map(x => (x.Item1, x.Item2.ToMap()));
        }

        [AutoTrace(LogOperatorResults.OncePerMethod)]
        private static Map<TKey, Seq<TValue>> ToMap<TKey, TValue>(this Dictionary<TKey, IList<TValue>> dic)
            => dic.Map(kvp => (kvp.Key, kvp.Value.ToSeq())).ToMap();
    }
}
