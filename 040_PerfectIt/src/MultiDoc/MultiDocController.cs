/*
 * Loads and saves the multi-document settings held in one MultiDocSettingsModel, which the caller
 * passes in and this controller changes in place. LoadSettings prefers a JSON settings file and
 * hands its text to the model's FromJson. Only when that file is absent does it fall back to a
 * plain-text list of folders, one per line. SaveSettings writes JSON to the same path LoadSettings
 * checks first, so after one save, later loads no longer read the line-based list. Each public
 * method traces its entry and exit and rethrows any failure after tracing it.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using Newtonsoft.Json;
using PerfectIt.Helpers;
using PerfectIt.Models;

namespace PerfectIt.MultiDoc
{
    public class MultiDocController
    {
        private readonly MultiDocSettingsModel settings;

        public MultiDocController(MultiDocSettingsModel model)
        {
            Logger.TraceEnter(ResourceStrings.GetString(384354094), null, new[]
            {
                ResourceStrings.GetString(384346449)
            }, new object[]
            {
                model
            });
            long start = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                // The null check sits inside the try, so the ArgumentNullException is traced like
                // any other failure before it propagates.
                if (model == null)
                {
                    throw new System.ArgumentNullException(ResourceStrings.GetString(384354059));
                }
                settings = model;
            }
            catch (System.Exception exception)
            {
                object error;
                error = exception;
                Logger.TraceLeave(ResourceStrings.GetString(384354094), null, start, System.Diagnostics.Stopwatch.GetTimestamp(), new[]
                {
                    ResourceStrings.GetString(384349830)
                }, new[]
                {
                    error
                });
                throw;
            }
            Logger.TraceLeave(ResourceStrings.GetString(384354094), null, start, System.Diagnostics.Stopwatch.GetTimestamp(), (string[])null, (object[])null);
        }

        private static TorvoTor.Logging.NLog.Tracer.Adapters.LoggerAdapter Logger = TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter.GetLogger(typeof(MultiDocController));

        public void LoadSettings()
        {
            Logger.TraceEnter(ResourceStrings.GetString(384354048), null, (string[])null, (object[])null);
            long start = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                var path = FileHelper.FullFilePath(ResourceStrings.GetString(384354155));
                if (System.IO.File.Exists(path))
                {
                    using (var sr = new System.IO.StreamReader(path))
                    {
                        var json = sr.ReadToEnd();
                        settings.FromJson(json);
                    }
                }
                else
                {
                    // If the legacy file is missing too, nothing is read and the model keeps its
                    // current values.
                    LoadLegacyFolderList();
                }
            }
            catch (System.Exception ex)
            {
                Logger.TraceLeave(ResourceStrings.GetString(384354048), null, start, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { ResourceStrings.GetString(384349830) }, new object[] { ex });
                throw;
            }
            Logger.TraceLeave(ResourceStrings.GetString(384354048), null, start, System.Diagnostics.Stopwatch.GetTimestamp(), (string[])null, (object[])null);
        }

        private void LoadLegacyFolderList()
        {
            var path = FileHelper.FullFilePath(ResourceStrings.GetString(384354160));
            if (System.IO.File.Exists(path))
            {
                // The list is cleared only once the legacy file is known to exist, so a missing
                // file never empties the existing list.
                settings.FolderList.Clear();
                using (var reader = new System.IO.StreamReader(path))
                {
                    while (!reader.EndOfStream)
                    {
                        var line = reader.ReadLine();
                        // IsNullOrEmpty drops only empty lines; a line made of spaces is still
                        // added as a folder entry.
                        if (!string.IsNullOrEmpty(line))
                        {
                            settings.FolderList.Add(line);
                        }
                    }
                }
            }
        }

        public void SaveSettings()
        {
            Logger.TraceEnter(ResourceStrings.GetString(384354140), null, (string[])null, (object[])null);
            long start = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                // The contract resolver converts property names to camelCase, and
                // Formatting.Indented spreads the JSON over multiple lines.
                var json = JsonConvert.SerializeObject(settings, Formatting.Indented, new JsonSerializerSettings
                {
                    ContractResolver = new Newtonsoft.Json.Serialization.CamelCasePropertyNamesContractResolver()
                });
                var path = FileHelper.FullFilePath(ResourceStrings.GetString(384354155));
                // A StreamWriter opened on a path creates the file or overwrites it, so the
                // previous settings are replaced rather than appended to; the legacy list file is
                // never written here.
                using (var writer = new System.IO.StreamWriter(path))
                {
                    writer.WriteLine(json);
                    writer.Close();
                }
            }
            catch (System.Exception ex)
            {
                Logger.TraceLeave(ResourceStrings.GetString(384354140), null, start, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { ResourceStrings.GetString(384349830) }, new object[] { ex });
                throw;
            }
            Logger.TraceLeave(ResourceStrings.GetString(384354140), null, start, System.Diagnostics.Stopwatch.GetTimestamp(), (string[])null, (object[])null);
        }
    }
}
