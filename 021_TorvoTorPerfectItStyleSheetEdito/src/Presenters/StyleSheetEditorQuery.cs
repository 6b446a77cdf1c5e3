/*
 * Builds the DataTable behind the style sheet editor grid for the current editor mode.
 * CreateDataTable asks GetActiveStyleItems to filter, project and sort the style item view models
 * for that mode, then passes the result to CreateDataTableFromList, which makes one column per
 * public property through reflection. The filter returns a dynamic value, so the generic table
 * builder is bound at run time to whichever anonymous row type the chosen case produced. In
 * checks-to-include mode, rows from the list are merged with extra rows for enabled checks that
 * have no matching list entry, comparing checks by Id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy;
using EditorMode = TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy.EditorMode;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.Utilities;
using LanguageExt;
using LanguageExt.SomeHelp;
using static LanguageExt.Prelude;
using CheckType = TorvoTor.PerfectIt.DataTypes.Checks.CheckType;


namespace TorvoTor.PerfectIt.StyleSheetEditor.Presenters
{
    public static class StyleSheetEditorQuery
    {
        private static readonly LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(StyleSheetEditorQuery));


        /// <summary>
        /// Because the argument is dynamic, the call to CreateDataTableFromList is resolved at run
        /// time, and T becomes the anonymous element type of the returned sequence.
        /// </summary>
        public static DataTable CreateDataTable(this IEnumerable<StyleItemViewModel> styleItems, EditorMode editorMode, IFeaturesService featureService)
        {
            return CreateDataTableFromList(styleItems.GetActiveStyleItems(editorMode, featureService));
        }


        /// <summary>
        /// Each case picks rows by test number, section and description, then projects them to an
        /// anonymous type whose properties become the grid columns. Names and sections are compared
        /// after ToUpper, so those matches ignore case.
        /// </summary>
        private static dynamic GetActiveStyleItems(this IEnumerable<StyleItemViewModel> list, EditorMode editorMode, IFeaturesService featureService)
        {
            switch (editorMode)
            {
                case EditorMode.styleFindReplace:
                    // Plain find/replace entries: not ignored, no style rule description, and
                    // neither the wildcard nor the autofix check. Sorted by TestName, then by
                    // SearchFor within each test.
                    return list.Where(m => !m.IgnoreWord && string.IsNullOrWhiteSpace(m.StyleRuleDescription) && m.TestNumber != (int)CheckTypes.Wildcards.Id && m.TestNumber != (int)CheckTypes.AutoFix.Id).Select(m => new { m.TestNumber, m.UniqueId, m.TestName, m.SearchFor, m.ReplaceWith, m.WordComment, m.CaseSensitive, m.ReportDescription }).OrderBy(m => m.TestName).ThenBy(m => m.SearchFor).ToList();

                case EditorMode.styleExcludeWords:
                    // Only items flagged IgnoreWord; the IgnoreWord column is kept even though
                    // every row has it set.
                    return list.Where(m => m.IgnoreWord).Select(m => new { m.TestNumber, m.IgnoreWord, m.UniqueId, m.TestName, m.SearchFor }).OrderBy(m => m.TestName).ThenBy(m => m.SearchFor).ToList();

                case EditorMode.styleSettings:
                    // Settings rows need a style rule description. Test number 60 and the named
                    // tests and sections are dropped, because other modes show those sections.
                    return list.Where(m => m.StyleRuleDescription.IsNotEmpty() && m.TestName.ToUpper() != "CHECK BY CHECK" && m.TestNumber != 60 && m.TestName.ToUpper() != "CHECK NAME" && m.TestName.ToUpper() != "PLAIN LANGUAGE" && m.SectionToDisplay.ToUpper() != "LOGIC & FLOW" && m.SectionToDisplay.ToUpper() != "PREFIXES" && m.SectionToDisplay.ToUpper() != "PUNCTUATION" && m.SectionToDisplay.ToUpper() != "SUPERSCRIPTS" && m.SectionToDisplay.ToUpper() != "CHECK BY CHECK").Select(m => new { m.TestName, m.StyleRuleDescription, m.StyleRulePreferenceId, m.StyleRulePreferenceName, m.TestNumber, m.WordComment, m.UniqueId }).OrderBy(m => m.TestName).ThenBy(m => m.StyleRuleDescription).ToList();

                case EditorMode.stylePrefixes:
                    // Prefix rows are sorted by description alone, since they share one section.
                    return list.Where(m => m.StyleRuleDescription.IsNotEmpty() && m.SectionToDisplay.ToUpper() == "PREFIXES").Select(m => new { m.TestName, m.StyleRuleDescription, m.StyleRulePreferenceId, m.StyleRulePreferenceName, m.TestNumber, m.WordComment, m.SectionToDisplay, m.UniqueId }).OrderBy(m => m.StyleRuleDescription).ToList();

                case EditorMode.styleItalics:
                    // Italics rows are test number 20 inside the punctuation section, ordered by
                    // description.
                    return list.Where(m => m.StyleRuleDescription.IsNotEmpty() && m.TestName.ToUpper() != "CHECK BY CHECK" && m.TestNumber == 20 && m.SectionToDisplay.ToUpper() == "PUNCTUATION").Select(m => new { m.TestName, m.StyleRuleDescription, m.StyleRulePreferenceId, m.StyleRulePreferenceName, m.TestNumber, m.WordComment, m.SectionToDisplay, m.UniqueId }).OrderBy(on => on.StyleRuleDescription).ToList();

                case EditorMode.styleSuperscripts:
                    // Superscript rows are test number 42 inside the superscripts section.
                    return list.Where(m => m.StyleRuleDescription.IsNotEmpty() && m.TestName.ToUpper() != "CHECK BY CHECK" && m.TestNumber == 42 && m.SectionToDisplay.ToUpper() == "SUPERSCRIPTS").Select(m => new { m.TestName, m.StyleRuleDescription, m.StyleRulePreferenceId, m.StyleRulePreferenceName, m.TestNumber, m.WordComment, m.SectionToDisplay, m.UniqueId }).OrderBy(m => m.StyleRuleDescription).ToList();

                case EditorMode.styleWildcards:
                    // Uses the same projection as find/replace, so both modes produce grids with
                    // identical columns.
                    return list.Where(m => m.StyleRuleDescription.IsEmpty() && m.TestNumber == 7).Select(m => new { m.TestNumber, m.UniqueId, m.TestName, m.SearchFor, m.ReplaceWith, m.WordComment, m.CaseSensitive, m.ReportDescription }).OrderBy(m => m.TestName).ThenBy(m => m.SearchFor).ToList();

                case EditorMode.styleFineTuning:
                    // Every described rule in the check-by-check section, ordered by description,
                    // with no check-type filtering.
                    return list.Where(m => m.StyleRuleDescription.IsNotEmpty() && m.SectionToDisplay.ToUpper() == "CHECK BY CHECK").Select(m => new { m.TestName, m.StyleRuleDescription, m.StyleRulePreferenceId, m.StyleRulePreferenceName, m.TestNumber, m.WordComment, m.SectionToDisplay, m.UniqueId }).OrderBy(m => m.StyleRuleDescription).ToList();

                case EditorMode.styleChecksToInclude:
                    // Materialised once, because the predicate checks it for each item and the
                    // Except below enumerates it again.
                    CheckType[] checkTypes = System.Linq.Enumerable.ToArray(featureService.Features.Checks);
                    // Distinct check types (GroupBy key) of the list items that pass the
                    // predicate, looked up by TestNumber. Somes drops numbers that CheckTypes does
                    // not know. The query is lazy and runs when Except consumes it.
                    var styleItemsWithSelectableKnownChecks = list
                        .Where(isCheckActiveTestingPredicate(checkTypes))
                        .Select(act => CheckTypes.GetById((CheckId)act.TestNumber))
                        .Somes()
                        .GroupBy(x => x)
                        .Select(x => x.Key);

                    // Enabled checks other than AutoFix and Cleanup that no list row covers,
                    // matched by Id. For example, if checks 3, 5 and 9 are enabled and the list
                    // covers only 5, then 3 and 9 remain.
                    List<CheckType> selectableCheckTypeIdsOutSideActiveTesting = checkTypes
                        .Where(HasCheckType())
                        .Except(styleItemsWithSelectableKnownChecks, new EqualityComparer()).ToList();


                    // TestSelected comes from the check's include preferences, keyed by
                    // StyleRulePreferenceName parsed as an int. A name that does not parse uses
                    // key 0. An unknown TestName falls back to CheckType.Empty.
                    List<CheckTypeRow> rows = list
                        .Where(isCheckActiveTestingPredicate(checkTypes))
                        .Select(act => new CheckTypeRow
                        {
                            TestName = CheckTypes.GetByDisplayName(act.TestName).IfNone(CheckType.Empty).DisplayName.Value,
                            TestNumber = act.TestNumber.ToString(),
                            TestSelected = CheckTypes.GetByDisplayName(act.TestName).IfNone(CheckType.Empty).IncludeCheckPreferences
                                .FromKey(CheckPreferenceTypeKey.New(parseInt(act.StyleRulePreferenceName).IfNone(0))).Value.Value,
                            WordComment = act.WordComment,
                            UniqueId = act.UniqueId
                        })
                        .ToList();

                    // Checks missing from the list get a default row: preference key 0, an empty
                    // comment and a freshly generated unique id.
                    rows.AddRange(
                        selectableCheckTypeIdsOutSideActiveTesting.Select(ct => new CheckTypeRow
                            {
                                TestName = ct.DisplayName.Value,
                                TestNumber = ct.Id.ToString(),
                                TestSelected = CheckTypes.GetByDisplayName(ct.DisplayName.Value).IfNone(CheckType.Empty).IncludeCheckPreferences
                                    .FromKey(CheckPreferenceTypeKey.New(0)).Value.Value,
                                WordComment = string.Empty,
                                UniqueId = StyleUniqueId.New()
                            })
                            .ToList()
                    );

                    // Re-projected to an anonymous type so the table columns come from these five
                    // properties. The sequence stays lazy and is enumerated by the table builder's
                    // loop.
                    return rows
                        .Select(m => new
                        {
                            m.TestName,
                            m.TestNumber,
                            m.TestSelected,
                            m.WordComment,
                            m.UniqueId
                        })
                        .OrderBy(m => m.TestName);

                // Other modes have no row set and yield null.
                default:
                    return null;
            }
        }


        /// <summary>
        /// Excludes AutoFix and Cleanup, which this mode never offers as selectable checks.
        /// </summary>
        private static Func<CheckType, bool> HasCheckType() =>
            checkType => checkType != CheckTypes.AutoFix
                         && checkType != CheckTypes.Cleanup;


        /// <summary>
        /// Accepts a check-by-check item only if its trimmed TestName and trimmed description
        /// resolve to the same check type. That type must not be AutoFix or Cleanup and must be
        /// among the enabled checks passed in.
        /// </summary>
        private static Func<StyleItemViewModel, bool> isCheckActiveTestingPredicate(IEnumerable<CheckType> checkTypes) =>
            m =>
            {
                if (string.IsNullOrEmpty(m.StyleRuleDescription) || m.SectionToDisplay.ToUpper() != "CHECK BY CHECK")
                {
                    return false;
                }

                CheckType checkType = CheckTypes.GetByDisplayName(m.TestName.Trim())
                    .IfNone(CheckType.Empty);

                if (checkType == CheckTypes.AutoFix || checkType == CheckTypes.Cleanup)
                {
                    return false;
                }

                return CheckTypes.GetByDisplayName(m.StyleRuleDescription.Trim()) == checkType &&
                       checkTypes.Contains(checkType);
            };


        public static DataTable CreateDataTableFromList<T>(IEnumerable<T> list)
        {
            // Properties whose type is named RuleSetDetail and the property named IntellEditChecks
            // get no column. Each remaining property gives a column named by its DisplayName
            // attribute, or by the property name when there is none.
            PropertyInfo[] array = typeof(T).GetProperties().Filter(m => m.PropertyType.Name != "RuleSetDetail" && m.Name != "IntellEditChecks").ToArray();
            DataTable dataTable = new DataTable();
            PropertyInfo[] array2 = array;
            foreach (PropertyInfo propertyInfo in array2)
            {
                DisplayNameAttribute customAttribute = propertyInfo.GetCustomAttribute<DisplayNameAttribute>();
                string columnName = ((customAttribute == null) ? propertyInfo.Name : customAttribute.DisplayName);
                // A Nullable<T> property becomes a column of its underlying type, because
                // DataColumn does not accept Nullable<T> as a data type.
                dataTable.Columns.Add(new DataColumn(columnName, Nullable.GetUnderlyingType(propertyInfo.PropertyType) ?? propertyInfo.PropertyType));
            }

            foreach (T item in list)
            {
                // Values are read in the same order as the filtered property array, so each value
                // lands in its matching column.
                Lst<object> values = array.Map((PropertyInfo m) => m.GetValue(item)).Freeze();
                dataTable.Rows.Add(System.Linq.Enumerable.ToArray(values));
            }

            return dataTable;
        }


        /// <summary>
        /// Treats two check types as equal when their Ids match, and hashes by Id so Except's set
        /// lookup agrees with that equality.
        /// </summary>
        private sealed class EqualityComparer : IEqualityComparer<CheckType>
        {
            bool IEqualityComparer<CheckType>.Equals(CheckType x, CheckType y)
            {
                if (ReferenceEquals(x, y)) return true;

                if (x is null || y is null) return false;

                return x.Id == y.Id;
            }


            int IEqualityComparer<CheckType>.GetHashCode(CheckType obj) =>
                obj != null
                    ? obj.Id.GetHashCode()
                    : (0);
        }


        /// <summary>
        /// Intermediate row for checks-to-include mode. It keeps number and selection as strings so
        /// list-derived and added rows share one shape before the final projection.
        /// </summary>
        private sealed class CheckTypeRow
        {
            private string testName;

            private string testNumber;

            private string testSelected;

            private string wordComment;

            private StyleUniqueId uniqueId;


            public string TestName
            {
                get => testName;
                set => testName = value;
            }


            public string TestNumber
            {
                get => testNumber;
                set => testNumber = value;
            }


            public string TestSelected
            {
                get => testSelected;
                set => testSelected = value;
            }


            public string WordComment
            {
                get => wordComment;
                set => wordComment = value;
            }


            public StyleUniqueId UniqueId
            {
                get => uniqueId;
                set => uniqueId = value;
            }
        }
    }
}
