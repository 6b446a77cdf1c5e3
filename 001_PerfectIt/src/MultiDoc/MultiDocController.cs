/*
 * Loads and saves the multi-document settings model. LoadSettings fills the model from the JSON
 * config file and falls back to the line-based file only when the JSON file is absent.
 * SaveSettings always writes JSON and never the older file, so after one save every later load
 * reads only the JSON file.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using PerfectIt.Helpers;

namespace PerfectIt.MultiDoc
{
    public class MultiDocController
    {
        /// <summary>
        /// This is the caller's instance, and loading changes it in place rather than replacing it.
        /// </summary>
        private readonly MultiDocSettingsModel model;
        private const string ConfigFileName = "MultiTestConfig.json";
        private const string LegacyConfigFileName = "MultiTest.cfg";

        public MultiDocController(MultiDocSettingsModel model)
        {
            if (model == null) throw new ArgumentNullException("model");
            this.model = model;
        }

        /// <summary>
        /// If neither file exists, the model keeps whatever values it already had.
        /// </summary>
        public void LoadSettings()
        {
            string path = FileHelper.FullFilePath(ConfigFileName);
            if (File.Exists(path))
            {
                using (StreamReader sr = new StreamReader(path))
                {
                    string json = sr.ReadToEnd();
                    model.FromJson(json);
                }
            }
            else
            {
                LoadLegacySettings();
            }
        }

        /// <summary>
        /// Each non-empty line of this file becomes one folder entry, and the lines replace the
        /// current list rather than adding to it.
        /// </summary>
        private void LoadLegacySettings()
        {
            string path = FileHelper.FullFilePath(LegacyConfigFileName);
            if (File.Exists(path))
            {
                model.FolderList.Clear();
                using (StreamReader sr = new StreamReader(path))
                {
                    while (!sr.EndOfStream)
                    {
                        string line = sr.ReadLine();
                        if (!string.IsNullOrEmpty(line))
                        {
                            model.FolderList.Add(line);
                        }
                    }
                }
            }
        }

        public void SaveSettings()
        {
            // Keys are written in camelCase, and MultiDocSettingsModel.FromJson can still read
            // them back because Newtonsoft matches property names case-insensitively by default.
            string json = JsonConvert.SerializeObject(model, Formatting.Indented, new JsonSerializerSettings { ContractResolver = new CamelCasePropertyNamesContractResolver() });
            string path = FileHelper.FullFilePath(ConfigFileName);
            using (StreamWriter sw = new StreamWriter(path))
            {
                sw.WriteLine(json);
                sw.Close();
            }
        }
    }
}
