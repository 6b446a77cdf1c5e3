/*
 * Accumulates the results of a multi-presentation check run into one immutable
 * MultiPresentationDefinition and writes it to disk as JSON. Each Add and time-metric method
 * replaces Definition with an updated copy, so callers build up the run step by step. Save or
 * SaveAsLegacy then stamps the document, style and selected checks onto the definition, converts
 * it to a DTO and serializes it through the injected functions. Clear resets the definition to
 * empty for the next run.
 */
using TorvoTor.DataTypes.Json;

using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Comparers;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Helpers;
using LanguageExt;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PerfectIt.PowerPoint.MultiPresentation.DataTypes;
using PerfectIt.PowerPoint.MultiPresentation.DataTypes.SimpleTypes;
using PerfectIt.MultiDoc.Results;
using PerfectIt.PowerPoint.MultiPresentation.Dto;
using PerfectIt.PowerPoint.Models;

namespace PerfectIt
{
  public class MultiPresentationWriter
  {
    private static LoggerAdapter L = LogManagerAdapter.GetLogger(typeof(MultiPresentationWriter));

    private readonly Seq<CheckType> availableChecks;
    private readonly Action<string, string> saveToFileFunc;
    private readonly Func<object, IContractResolver, string> serializeObjectFunc;
    /// <summary>
    /// Two fix items count as the same when their contexts match ignoring case and their location
    /// hashes are equal.
    /// </summary>
    private readonly IEqualityComparer<DefinitionFixResultItem> fixUndoComparer = new FunctionalComparer<DefinitionFixResultItem>(
        (a, b) => a.Context.ToLower() == b.Context.ToLower() && a.LocationHashCode == b.LocationHashCode,
        a => a.GetHashCode()
        );
    /// <summary>
    /// Matches a stored fix item to a location by the same rule as fixUndoComparer, comparing
    /// context with the location's text description.
    /// </summary>
    private Func<DefinitionFixResultItem, LocationModel, bool> compareDefinitionFixResultItemFunc = (c, l) =>
          c.Context.ToLower() == l.TextDescription.ToLower() && c.LocationHashCode == l.LocationHashCode;

    public MultiPresentationDefinition Definition { get; private set; }

    public void StartTimeMetric(DateTime? start = null)
    {
      // A null start falls back to the current UTC time; EndTimeMetric does the same for the end.
      Definition.TimeMetrics = Definition.TimeMetrics.With(start: StartTime.New(start ?? DateTime.UtcNow));
    }
    public void EndTimeMetric(DateTime? end = null)
    {
      Definition.TimeMetrics = Definition.TimeMetrics.With(end: EndTime.New(end ?? DateTime.UtcNow));
    }

    public void AddGatherData(CheckId checkId, Draft data)
    {
      Definition.GatherData = Definition.GatherData.AddOrUpdate(checkId, data);
    }

    public void AddServerResults(CheckId checkId, Lst<TorvoTor.PerfectIt.Core.DataTypes.Issue> issues)
    {
      // AddOrUpdate replaces any issues already stored for this check, so repeated calls keep only
      // the latest list.
      Definition.ServerResults = Definition.ServerResults.AddOrUpdate(checkId, issues.Select(DefinitionTestResult.FromIssue));
    }

    public void AddClientResults(CheckId checkId, Lst<TorvoTor.PerfectIt.Core.DataTypes.Issue> issues)
    {
      Definition.ClientResults = Definition.ClientResults.AddOrUpdate(checkId, issues.Select(DefinitionTestResult.FromIssue));
    }

    public void AddFixResults(CheckId checkId, DefinitionFixResultItem fixResultItem)
    {
      // Existing lists are updated through fixUndoComparer; a check with no entry yet gets a new
      // one-item list.
      Definition.FixResults = Definition.FixResults.AddOrUpdate(checkId, (s) => s.AddOrSetItem(fixResultItem, fixUndoComparer), () => Lst<DefinitionFixResultItem>.Empty.Add(fixResultItem));
    }

    public DefinitionFixResultItem FindFixUndoResult(CheckId checkId, LocationModel location)
    {
      // Falls back to a fresh item built from the location when the check has no list or no item
      // matches; that item is not added to FixResults.
      return Definition.FixResults.Find(checkId).Bind(
                    z => z.Find(c => compareDefinitionFixResultItemFunc(c, location))).Match(s => s, () => new DefinitionFixResultItem()
                    {
                      Context = location.TextDescription,
                      Original = location.OriginalText,
                      LocationType = location.LocationType.ToString(),
                      LocationHashCode = location.LocationHashCode
                    });
    }

    public void Save(string document, string style, Seq<CheckType> selectedChecks, string product, string path)
    {
      // Records "All" when the selection equals availableChecks, otherwise the selected check
      // names.
      Definition = Definition.With(DocumentName: document, CurrentStyle: style, SelectedChecks: selectedChecks == availableChecks ? "All" : selectedChecks.Select(x => x.Name.ToString()).ToString());
      var dto = MultiPresentationDefinitionDto.ToMultiPresentationDefinitionDto(Definition);
      var dtoJson = ToJson(dto);

      if (!System.IO.Directory.Exists(path))
      {
        System.IO.Directory.CreateDirectory(path);
      }
      
      // For example, path "C:\out", document "Deck", style "UK" and product "PPT" give
      // "C:\out\Deck_UK_PPT.multislide.json".
      var path2 = path + @"\" + document + "_" + style + "_" + product + ".multislide.json";
      saveToFileFunc(path2, dtoJson);
    }

    public void SaveAsLegacy(string document, string style, Seq<CheckType> selectedChecks, string product, string path)
    {
      Definition = Definition.With(DocumentName: document, CurrentStyle: style, SelectedChecks: selectedChecks == availableChecks ? "All" : selectedChecks.Select(x => x.Name.ToString()).ToString());
      var dto = MultiPresentationDefinitionDto.ToLegacyMultiDocDefinition(Definition);
      var dtoJson = ToJson(dto);

      // Uses the same name pattern as Save with a "LEGACY-" prefix, so both files can sit in one
      // folder.
      var path2 = path + @"\" + "LEGACY-" + document + "_" + style + "_" + product + ".multislide.json";
      saveToFileFunc(path2, dtoJson);
    }

    private string ToJson<T>(T value)
    {
      // A new camel-case resolver is built for each call and handed to the injected serializer.
      var jsonContractResolver = new CamelCasePropertyNamesAndCustomIgnoreContractResolver();
      return serializeObjectFunc(value, jsonContractResolver);

    }

    public void Clear()
    {
      Definition = MultiPresentationDefinition.Empty;
    }

  }

}
