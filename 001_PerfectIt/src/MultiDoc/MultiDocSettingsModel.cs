/*
 * Holds the settings for a multi-document run: which of four test types is selected and which
 * folders to scan. The IsTestType flags and TestTypeString are views of TestType that JSON
 * ignores, so only the test type and the folder list are saved. FromJson copies a parsed
 * instance's values onto this one through the TestType setter, which keeps the display string in
 * step.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PerfectIt.MultiDoc
{
    public class MultiDocSettingsModel
    {
        private MultiDocTestType testType;
        public MultiDocTestType TestType
        {
            get { return testType; }
            set
            {
                testType = value;
                UpdateTestTypeString();
            }
        }

        private List<string> folderList;
        /// <summary>
        /// The getter creates an empty list when the field is null, for example after a JSON null,
        /// so callers never get null.
        /// </summary>
        public List<string> FolderList { get { return folderList ?? (folderList = new List<string>()); } set { folderList = value; } }

        [JsonIgnore]
        public string TestTypeString { get; set; }

        [JsonIgnore]
        public bool IsTestTypeError
        {
            get { return TestType == MultiDocTestType.Error; }
            // Assigning false is ignored, and only true switches the type, so the four flags act
            // as one exclusive choice.
            set { if (value.Equals(true)) { TestType = MultiDocTestType.Error; } }
        }

        [JsonIgnore]
        public bool IsTestTypeFix
        {
            get { return TestType == MultiDocTestType.Fix; }
            set { if (value.Equals(true)) TestType = MultiDocTestType.Fix; }
        }

        [JsonIgnore]
        public bool IsTestTypeGather
        {
            get { return TestType == MultiDocTestType.Gather; }
            set { if (value.Equals(true)) TestType = MultiDocTestType.Gather; }
        }

        [JsonIgnore]
        public bool IsTestTypeDynamic
        {
            get { return TestType == MultiDocTestType.Dynamic; }
            set { if (value.Equals(true)) TestType = MultiDocTestType.Dynamic; }
        }

        public MultiDocSettingsModel()
        {
            // This sets the field directly, so TestTypeString stays null until TestType is
            // assigned.
            testType = MultiDocTestType.Error;
            folderList = new List<string>();
        }

        public void FromJson(string json)
        {
            MultiDocSettingsModel mdsModel = JsonConvert.DeserializeObject<MultiDocSettingsModel>(json);
            // When the text parses to null, for example "null" or an empty string, the defaults
            // apply: Error type and no folders.
            if (mdsModel == null) mdsModel = new MultiDocSettingsModel();
            TestType = mdsModel.TestType;
            FolderList = mdsModel.FolderList;
        }

        private void UpdateTestTypeString()
        {
            switch (TestType)
            {
                case MultiDocTestType.Fix:
                    TestTypeString = "Fix Database";
                    break;

                case MultiDocTestType.Dynamic:
                    TestTypeString = "Dynamic";
                    break;

                case MultiDocTestType.Gather:
                    TestTypeString = "Gather Database";
                    break;

                // Error and any unlisted value both map to this label.
                default:
                    TestTypeString = "Error Database";
                    break;
            }
        }
    }
}
