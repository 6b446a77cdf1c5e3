/*
 * Holds the settings for a multi-document run: which kind of test to run and which folders to
 * process. TestType is the single source of truth. The three IsTestType flags read it and set it,
 * as mutually exclusive options. Every assignment through the TestType setter refreshes
 * TestTypeString. FromJson loads saved settings into an existing instance and routes the loaded
 * values through the same setters.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using Newtonsoft.Json;

namespace PerfectIt.MultiDoc
{
    public class MultiDocSettingsModel
    {
        #region Private Variables

        private MultiDocTestType _testType;
        private List<string> _folderList;
        
        private static readonly LoggerAdapter _logger = LogManagerAdapter.GetLogger(typeof(MultiDocSettingsModel));

        #endregion

        #region Constructor
        
        public MultiDocSettingsModel()
        {
            _logger.TraceEnter();
            var timestamp = Stopwatch.GetTimestamp();

            // Assigns the field directly, which bypasses the setter, so TestTypeString stays null
            // until TestType is assigned once.
            _testType = MultiDocTestType.Error;
            _folderList = new List<string>();

            _logger.TraceLeave(timestamp);
        }

        #endregion

        #region Publics

        /// <summary>
        /// Checks to test
        /// </summary>
        public MultiDocTestType TestType
        {
            get => _testType;
            set
            {
                _testType = value;
                UpdateTestTypeString();
            }
        }

        /// <summary>
        /// The list of folders to check
        /// </summary>
        public List<string> FolderList
        {
            // Replaces a null list with a new empty one on first read, so callers never get null
            // here.
            get => _folderList ?? (_folderList = new List<string>());
            set => _folderList = value;
        }

        /// <summary>
        /// The string representation of the test type
        /// </summary>
        [JsonIgnore]
        public string TestTypeString { get; set; }

        /// <summary>
        /// Marked JsonIgnore, like the other derived members, so only TestType and FolderList are
        /// stored and read back.
        /// </summary>
        [JsonIgnore]
        public bool IsTestTypeError 
        {
            get => TestType == MultiDocTestType.Error;
            set
            {
                // Assigning false does nothing; the choice changes only when another flag is set
                // to true.
                if (value.Equals(true)) TestType = MultiDocTestType.Error;
            }
        }

        [JsonIgnore]
        public bool IsTestTypeFix 
        {
            get => TestType == MultiDocTestType.Fix;
            set
            {
                if (value.Equals(true)) TestType = MultiDocTestType.Fix;
            }
        }

        [JsonIgnore]
        public bool IsTestTypeGather 
        {
            get => TestType == MultiDocTestType.Gather;
            set
            {
                if (value.Equals(true)) TestType = MultiDocTestType.Gather;
            }
        }
        /// <summary>
        /// This function reads the settings from a json string and updates this instance
        /// </summary>
        public void FromJson(string json)
        {
            _logger.TraceEnter(json);
            var timestamp = Stopwatch.GetTimestamp();

            try
            {
                // Json.NET builds a temporary instance through its setters. Input "null" gives a
                // null result, so the next line throws; that exception is logged and rethrown.
                MultiDocSettingsModel settings = JsonConvert.DeserializeObject<MultiDocSettingsModel>(json);
                // Going through the property setter refreshes TestTypeString on this instance.
                TestType = settings.TestType;
                // Takes over the list object from the temporary instance instead of copying its
                // items.
                FolderList = settings.FolderList;
            }
            catch (Exception e)
            {
                _logger.TraceLeave(timestamp, e);
                throw;
            }

            _logger.TraceLeave(timestamp);
        }

        #endregion

        #region Privates

        private void UpdateTestTypeString()
        {
            switch (TestType)
            {
                case MultiDocTestType.Fix:
                    TestTypeString = "Fix";
                    break;
                case MultiDocTestType.Gather:
                    TestTypeString = "Gather";
                    break;
                // MultiDocTestType.Error, and any value not listed here, is labelled "Test".
                default:
                    TestTypeString = "Test";
                    break;
            }
        }

        #endregion
    }
}
