// Written new (missing from the first commit): the table helpers the style sheet editor's PopulateScreens
// calls (BuildHelpers, StyleSheetEditorModelFunctions, ControlDtsSource, StyleSheetEditorControlBuilder).
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TorvoTor.Controls;
using TorvoTor.PerfectIt.Core.Checks.Configuration;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Helpers
{
    public static class BuildHelpers
    {
        /// <summary>
        /// The never-find table's columns, as StyleSheetEditorQuery lists never-find rows.
        /// </summary>
        public static DataTable BuildTableNeverFind()
        {
            var table = new DataTable();
            table.Columns.Add("TestNumber", typeof(int));
            table.Columns.Add("IgnoreWord", typeof(bool));
            table.Columns.Add("UniqueId", typeof(object));
            table.Columns.Add("TestName", typeof(string));
            table.Columns.Add("SearchFor", typeof(string));
            return table;
        }

        /// <summary>
        /// The ranges of checks the checks-to-include grid can be narrowed to: all checks, then each check category.
        /// </summary>
        public static DataTable BuildTableCheckRanges()
        {
            var table = new DataTable();
            table.Columns.Add("RangeId", typeof(string));
            table.Columns.Add("RangeName", typeof(string));
            table.Rows.Add(string.Empty, CustomComboBoxItemExtensions.AllChecks.Value);
            foreach (var category in CheckCategories.All)
            {
                table.Rows.Add(category.Id.ToString(), category.Name);
            }
            return table;
        }
    }

    public static class StyleSheetEditorModelFunctions
    {
        /// <summary>
        /// The checks the checks-to-include dropdown offers: all checks, then each check of the checks-to-include table.
        /// </summary>
        public static DataTable BuildTableCheckOptions(DataSet checksToInclude)
        {
            var table = new DataTable();
            table.Columns.Add("CheckId", typeof(string));
            table.Columns.Add("CheckName", typeof(string));
            table.Rows.Add(string.Empty, CustomComboBoxItemExtensions.AllChecks.Value);
            var source = checksToInclude?.Tables.Count == 1 ? checksToInclude.Tables[0] : null;
            if (source != null && source.Columns.Contains("TestNumber") && source.Columns.Contains("TestName"))
            {
                foreach (DataRow row in source.Rows)
                {
                    table.Rows.Add(row["TestNumber"]?.ToString(), row["TestName"]?.ToString());
                }
            }
            return table;
        }

        /// <summary>
        /// Shows the checks of one type ("O" open, "P" partial match, "C" compound); an empty code shows every check.
        /// </summary>
        public static void ApplyChecksTypeFilter(ref DoubleBufferedDataGridView grid, string checkTypeCode)
        {
            if (!(grid?.DataSource is DataTable table))
            {
                return;
            }
            table.DefaultView.RowFilter = string.IsNullOrEmpty(checkTypeCode) || !table.Columns.Contains("CheckType")
                ? string.Empty
                : $"CheckType = '{checkTypeCode.Replace("'", "''")}'";
        }
    }

    /// <summary>
    /// A control and the table it shows: the first table of a data set, or a table.
    /// </summary>
    public class ControlDtsSource
    {
        public ControlDtsSource(Control control, DataSet dataSet)
            : this(control, dataSet?.Tables.Count > 0 ? dataSet.Tables[0] : null)
        {
        }

        public ControlDtsSource(Control control, DataTable table)
        {
            Control = control;
            Table = table;
        }

        public Control Control { get; }
        public DataTable Table { get; }
    }

    public static class StyleSheetEditorControlBuilder
    {
        /// <summary>
        /// Binds each control to its table: a grid shows the table, a dropdown lists its second column and
        /// gives its first as the value. Controls or tables the form does not have are passed over.
        /// </summary>
        public static void BuildDataSourcesAndTables(IEnumerable<ControlDtsSource> sources)
        {
            foreach (var source in sources.Where(m => m.Control != null && m.Table != null))
            {
                switch (source.Control)
                {
                    case DataGridView grid:
                        grid.DataSource = source.Table;
                        break;
                    case ComboBox comboBox:
                        comboBox.DataSource = source.Table;
                        comboBox.ValueMember = source.Table.Columns[0].ColumnName;
                        comboBox.DisplayMember = source.Table.Columns[source.Table.Columns.Count > 1 ? 1 : 0].ColumnName;
                        break;
                }
            }
        }
    }
}
