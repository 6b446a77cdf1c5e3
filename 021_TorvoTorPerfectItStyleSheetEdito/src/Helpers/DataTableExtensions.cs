using System;
using System.Data;
using System.Linq;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Helpers
{
    /// <summary>
    /// Row lookups return Option and turn any exception into None. SingleOrDefault throws when more
    /// than one row matches, so duplicate rows also give None rather than picking one.
    /// </summary>
    public static class DataTableExtensions
    {
        /// <summary>
        ///     Find a row with with corresponding unique Id and SearchType
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="checkId"></param>
        /// <param name="uniqueId"></param>
        /// <returns></returns>
        public static Option<DataRow> FindRowByUniqueId(this DataTable dataTable, CheckId checkId,
            StyleUniqueId uniqueId) =>
            Try(() => Some(dataTable.AsEnumerable()
                .SingleOrDefault(m =>
                     m.UniqueId() == uniqueId &&
                    CheckType(checkId, m))))
                .IfFail(None);

        /// <summary>
        /// False when the configuration knows no check type for checkId, so FindRowByUniqueId then
        /// finds no row for that id.
        /// </summary>
        private static bool CheckType(CheckId checkId, DataRow dataRow) =>
            Core.Checks.Configuration.CheckTypes.GetById(checkId)
                .Match(checkType => IsCheckType(checkType, dataRow), () => false);

        /// <summary>
        /// Compares by string form because the stored search type is an untyped cell value while
        /// the check type id is a typed value.
        /// </summary>
        private static bool IsCheckType(CheckType checkType, DataRow dataRow) =>
            CheckId(dataRow).ToString() == checkType.Id.ToString();

        /// <summary>
        ///     Find a row with with corresponding search type and Id
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="checkId"></param>
        /// <returns></returns>
        public static Option<DataRow> FindRowByCheckId(this DataTable dataTable, CheckId checkId) =>
            Try(() => Some(dataTable.AsEnumerable()
                .SingleOrDefault(m =>
                    Core.Checks.Configuration.CheckTypes.GetById(CheckId(m).ToString()).IfNone(PerfectIt.DataTypes.Checks.CheckType.Empty)
                        .Id == checkId))).IfFail(None);

        /// <summary>
        ///     Get the unique Id of a row
        /// </summary>
        /// <param name="dataRow"></param>
        /// <returns></returns>
        public static StyleUniqueId UniqueId(this DataRow dataRow) =>
            dataRow[StyleSheetDataTable.Columns.UniqueId].ToString().Apply(StyleUniqueId.New);

        /// <summary>
        ///     Get the check Id of a row
        /// </summary>
        /// <param name="dataRow"></param>
        /// <returns></returns>
        public static object CheckId(this DataRow dataRow) => dataRow.ObtainValue(StyleSheetDataTable.Columns.SearchType);

        /// <summary>
        ///     Get the check group of a row
        /// </summary>
        /// <param name="dataRow"></param>
        /// <returns></returns>
        public static object Group(this DataRow dataRow) => dataRow.ObtainValue(StyleSheetDataTable.Columns.Group);

        /// <summary>
        ///     Get the check name from a row
        /// </summary>
        /// <param name="dataRow"></param>
        /// <returns></returns>
        public static object CheckName(this DataRow dataRow) => dataRow[StyleSheetDataTable.Columns.CheckName];

        /// <summary>
        ///     Get and set the search string of a row
        /// </summary>
        /// <param name="dataRow"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static object SearchFor(this DataRow dataRow, object? value = null) =>
            value != null
                ? dataRow[StyleSheetDataTable.Columns.SearchFor] = value
                : dataRow[StyleSheetDataTable.Columns.SearchFor];

        /// <summary>
        ///     Get and set the replacement string of a row
        /// </summary>
        /// <param name="dataRow"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static object ReplaceWith(this DataRow dataRow, object? value = null) =>
            value != null
                ? dataRow[StyleSheetDataTable.Columns.ReplaceWith] = value
                : dataRow[StyleSheetDataTable.Columns.ReplaceWith];

        /// <summary>
        ///     Get the case sensitivity of a row
        /// </summary>
        /// <param name="dataRow"></param>
        /// <returns></returns>
        public static object CaseSensitive(this DataRow dataRow) =>
            dataRow[StyleSheetDataTable.Columns.CaseSensitive];

        /// <summary>
        ///     Get and set the write good "Description" of a row
        /// </summary>
        /// <param name="dataRow"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static object RuleDescription(this DataRow dataRow, object? value = null) =>
            value != null
                ? dataRow[StyleSheetDataTable.Columns.Description] = value
                : dataRow[StyleSheetDataTable.Columns.Description];

        /// <summary>
        ///     Get and set the Write Good "Style Id" of a row
        /// </summary>
        /// <param name="dataRow"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static object PreferenceId(this DataRow dataRow, object? value = null) =>
            value != null
                ? dataRow[StyleSheetDataTable.Columns.PreferenceId] = value
                : dataRow[StyleSheetDataTable.Columns.PreferenceId];

        /// <summary>
        ///     Get and set the Write Good "Preferred" of a row
        /// </summary>
        /// <param name="dataRow"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static object PreferenceValue(this DataRow dataRow, object? value = null) =>
            value != null
                ? dataRow[StyleSheetDataTable.Columns.PreferenceValue] = value
                : dataRow[StyleSheetDataTable.Columns.PreferenceValue];

        /// <summary>
        /// Get the "Style Instructions" of a row
        /// </summary>
        /// <param name="dataRow"></param>
        /// <returns></returns>
        public static object StyleInstructions(this DataRow dataRow) => Try(() => dataRow[StyleSheetDataTable.Columns.StyleInstructions]).IfFail(() => dataRow[StyleSheetDataTable.Columns.StyleGuide]);

        /// <summary>
        /// Get and set the "Style Instructions" of a row
        /// </summary>
        /// <param name="dataRow"></param>
        /// <returns></returns>
        public static object StyleInstructions(this DataRow dataRow, object value) => Try(() => dataRow[StyleSheetDataTable.Columns.StyleInstructions] = value).IfFail(() => dataRow[StyleSheetDataTable.Columns.StyleGuide] = value);

        /// <summary>
        /// Get the "Style Annotations" of a row
        /// </summary>
        /// <param name="dataRow"></param>
        /// <returns></returns>
        public static object StyleAnnotations(this DataRow dataRow) => Try(() => dataRow[StyleSheetDataTable.Columns.StyleAnnotations]).IfFail(() => dataRow[StyleSheetDataTable.Columns.DisplayInProofing]);

        /// <summary>
        /// Get and set the "Style Annotations" of a row
        /// </summary>
        /// <param name="dataRow"></param>
        /// <returns></returns>
        public static object StyleAnnotations(this DataRow dataRow, object value) => Try(() => dataRow[StyleSheetDataTable.Columns.StyleAnnotations] = value).IfFail(() => dataRow[StyleSheetDataTable.Columns.DisplayInProofing] = value);

        /// <summary>
        ///     Set the preference of a row, and the unique id of the rule that holds it
        /// </summary>
        /// <param name="dataRow"></param>
        /// <param name="preference"></param>
        /// <param name="uniqueId"></param>
        public static void UpdateConfiguration(this DataRow dataRow, CheckPreferenceType preference, StyleUniqueId uniqueId)
        {
            dataRow.PreferenceId(preference.Value.Key.Value);
            dataRow.PreferenceValue(preference.Value.Value);
            dataRow[StyleSheetDataTable.Columns.UniqueId] = uniqueId.Value.ToString();
        }

        /// <summary>
        /// Reads a column by name, returning a fresh placeholder object instead of throwing when
        /// the column is missing. Each call yields a distinct object, so two failed reads never
        /// compare equal and their ToString is the type name, which matches no check id.
        /// </summary>
        private static object ObtainValue(this DataRow m, string s)
        {
            // Only a failed read is caught here; a null row argument fails the same way and also
            // yields the placeholder.
            try
            {
                // Throws when the table has no column named s, which sends control to the catch
                // below.
                return m[s];
            }
            catch (Exception)
            {
                // A new object is returned rather than null so callers can still call ToString
                // without a null check.
                return new object();
            }
        }
    }
}
