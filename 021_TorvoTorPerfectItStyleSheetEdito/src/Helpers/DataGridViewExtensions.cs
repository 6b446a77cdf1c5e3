/*
 * Extension methods for a WinForms DataGridView holding style-sheet rules: they pick the row the
 * user is working on, search rows by a cell's text, fetch cells and columns by fixed column names,
 * turn a cell's value into text and test cell event arguments. Every public method uses the same
 * tracing frame: TraceEnter with parallel arrays of parameter names and values, a Stopwatch
 * timestamp, then TraceLeave with start and end ticks and either the result or a caught exception,
 * which is rethrown unchanged. The row searches walk gridView.Rows from the top and stop at the
 * first match. They read cells through the named accessors lower in the class and convert them
 * with ToValue, so those accessors and ToValue are on every search path. Two accessor pairs accept
 * either of two column names through GetCellByNames and GetColumnByNames.
 */
using System;
using System.Windows.Forms;
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using LanguageExt.SomeHelp;
using static LanguageExt.Prelude;
using System.Diagnostics;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Helpers
{
    /// <summary>
    /// Static holder of the extension methods; its only state is the logger field below, shared by
    /// all of them.
    /// </summary>
    public static class DataGridViewExtensions
    {
        /// <summary>
        /// One logger for the whole type, created once when the class is first used and reused by
        /// every method for its enter and leave traces.
        /// </summary>
        static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(DataGridViewExtensions));

        /// <summary>
        /// Chooses one row in three steps. If exactly one row is selected, that row is returned. If
        /// none or several are selected, the row of the current cell is used. If there is no
        /// current cell, the first displayed scrolling row is used. For example, with rows 2 and 5
        /// selected and the current cell in row 5, the count is 2, so the current cell decides and
        /// row 5 is returned.
        /// </summary>
        public static DataGridViewRow SelectedRow(this DataGridView gridView)
        {
            DataGridViewRow returnValue;

            // The name array and the value array line up by position, so gridView is logged under
            // the name "gridView".
            logger.TraceEnter(nameof(SelectedRow), null, new[] { nameof(gridView) }, new object[] { gridView });

            // Raw Stopwatch ticks, not milliseconds. TraceLeave gets both timestamps, and their
            // difference is the elapsed time in Stopwatch.Frequency units.
            long startTicks = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                // Only a selection of exactly one row counts. A multi-row selection does not
                // return its first row; it falls through to the current cell.
                if (gridView.SelectedRows.Count == 1)
                {
                    returnValue = gridView.SelectedRows[0];
                }
                else
                {
                    // CurrentCell is null when the grid has no current cell, for example after it
                    // is cleared or before any cell has been made current.
                    DataGridViewCell currentCell = gridView.CurrentCell;

                    if (currentCell == null)
                    {
                        // Falls back to the topmost scrolled-in row. The index comes straight from
                        // the grid, and any exception the Rows indexer raises for it reaches the
                        // catch below.
                        returnValue = gridView.Rows[gridView.FirstDisplayedScrollingRowIndex];
                    }
                    else
                    {
                        // The current cell's RowIndex points back into Rows, so the whole row
                        // holding that cell is returned, whatever column the cell is in.
                        returnValue = gridView.Rows[currentCell.RowIndex];
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged in place of a return value under the name "ex". The bare
                // throw keeps the original stack trace for the caller.
                logger.TraceLeave(nameof(SelectedRow), null, startTicks, Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });
                throw;
            }

            // A null name in the names array marks the logged object as the return value rather
            // than a parameter.
            logger.TraceLeave(nameof(SelectedRow), null, startTicks, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }

        /// <summary>
        /// Returns the first row for which PrefixHelper.IsPrefixValuesSame accepts the lowercased
        /// RuleDescription cell text and the lowercased key. Every row visited before the match
        /// must have a RuleDescription column with a non-null value, because ToValue calls ToString
        /// on it.
        /// </summary>
        public static Option<DataGridViewRow> FindSelectedRowByKey(this DataGridView gridView, string key)
        {
            Option<DataGridViewRow> returnValue;

            logger.TraceEnter(nameof(FindSelectedRowByKey), null, new[] { nameof(gridView), nameof(key) }, new object[] { gridView, key });
            long startTicks = Stopwatch.GetTimestamp();

            try
            {
                // valueString is the key under another name. A null key makes ToLower throw, and
                // that exception is logged and rethrown.
                string valueString = key;
                // Stays null unless a row matches, and the null then goes into the Option through
                // its implicit conversion.
                DataGridViewRow foundRow = null;

                foreach (DataGridViewRow dataGridViewRow in gridView.Rows)
                {
                    // Both sides are lowercased with the current culture before they reach the
                    // helper, so case differences never affect the result.
                    if (PrefixHelper.IsPrefixValuesSame(dataGridViewRow.RuleDescription().ToValue().ToLower(), valueString.ToLower()))
                    {
                        foundRow = dataGridViewRow;
                        break;
                    }
                }

                // The DataGridViewRow converts implicitly to Option<DataGridViewRow> here.
                returnValue = foundRow;
            }
            catch (Exception ex)
            {
                logger.TraceLeave(nameof(FindSelectedRowByKey), null, startTicks, Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });
                throw;
            }

            logger.TraceLeave(nameof(FindSelectedRowByKey), null, startTicks, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }

        /// <summary>
        /// Finds the first row whose CheckName cell text equals checkType.DisplayName.Value,
        /// ignoring case by lowercasing both sides. For example, a cell holding "Spelling" matches
        /// a display name of "SPELLING". When no row matches, the result stays None.
        /// </summary>
        public static Option<DataGridViewRow> FindRow(this DataGridView gridView, CheckType checkType)
        {
            Option<DataGridViewRow> returnValue;

            logger.TraceEnter(nameof(FindRow), null, new[] { nameof(gridView), nameof(checkType) }, new object[] { gridView, checkType });
            long startTicks = Stopwatch.GetTimestamp();

            try
            {
                // Starts as None so that a loop that finds nothing, or a grid with no rows,
                // returns None.
                returnValue = Prelude.None;

                foreach (DataGridViewRow dataGridViewRow in gridView.Rows)
                {
                    // The display name is lowercased again for every row. The comparison is string
                    // equality of the two lowercased texts, not a prefix test as in
                    // FindSelectedRowByKey.
                    if (dataGridViewRow.CheckName().ToValue().ToLower() == checkType.DisplayName.Value.ToLower())
                    {
                        // The row converts implicitly to a Some value. The break keeps the first
                        // match when several rows have the same name.
                        returnValue = dataGridViewRow;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.TraceLeave(nameof(FindRow), null, startTicks, Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });
                throw;
            }

            logger.TraceLeave(nameof(FindRow), null, startTicks, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }

        /// <summary>
        /// Finds the first row whose UniqueId cell text equals uniqueId exactly. Unlike FindRow,
        /// the comparison is case-sensitive, so "ab1" does not match "AB1". None is returned when
        /// nothing matches.
        /// </summary>
        public static Option<DataGridViewRow> FindRowByUniqueId(this DataGridView gridView, string uniqueId)
        {
            Option<DataGridViewRow> returnValue;

            logger.TraceEnter(nameof(FindRowByUniqueId), null, new[] { nameof(gridView), nameof(uniqueId) }, new object[] { gridView, uniqueId });
            long startTicks = Stopwatch.GetTimestamp();

            try
            {
                // None stays the result for an empty grid or when no cell matches.
                returnValue = Prelude.None;

                foreach (DataGridViewRow dataGridViewRow in gridView.Rows)
                {
                    // String == compares ordinally, character by character. The cell value is
                    // turned into text first, so a numeric id of 42 matches the string "42".
                    if (dataGridViewRow.UniqueId().ToValue() == uniqueId)
                    {
                        returnValue = dataGridViewRow;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.TraceLeave(nameof(FindRowByUniqueId), null, startTicks, Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });
                throw;
            }

            logger.TraceLeave(nameof(FindRowByUniqueId), null, startTicks, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;

        }

        /// <summary>
        /// Makes the cell of the given column in the grid row bound to dataRow the current cell. A
        /// data row the grid does not show leaves the current cell as it is.
        /// </summary>
        public static void SelectCellInRow(this DataGridView gridView, DataGridViewColumn column, System.Data.DataRow dataRow)
        {
            // The grid is scanned in row order and the first row bound to dataRow wins.
            logger.TraceEnter(nameof(SelectCellInRow), null, new[] { nameof(gridView), nameof(column), nameof(dataRow) }, new object[] { gridView, column, dataRow });
            long startTicks = Stopwatch.GetTimestamp();

            try
            {
                foreach (DataGridViewRow dataGridViewRow in gridView.Rows)
                {
                    // The bound item is cast to DataRowView, and its underlying DataRow is
                    // compared by reference. Rows bound to anything else give null here, so a null
                    // dataRow would match the first such row.
                    if ((dataGridViewRow.DataBoundItem as System.Data.DataRowView)?.Row == dataRow)
                    {
                        // The column is taken by its Index, so it must belong to this grid.
                        // Assigning CurrentCell moves the grid's current cell and can raise the
                        // grid's cell-change events before the loop ends.
                        gridView.CurrentCell = dataGridViewRow.Cells[column.Index];
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.TraceLeave(nameof(SelectCellInRow), null, startTicks, Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });
                throw;
            }

            // Nulls for names and values because a void method has no result to log.
            logger.TraceLeave(nameof(SelectCellInRow), null, startTicks, Stopwatch.GetTimestamp(), null, null);
        }

        /// <summary>
        /// Returns the cell of the "UniqueId" column in this row. Looking up a cell by a column
        /// name the grid lacks throws, and the exception is logged and rethrown.
        /// </summary>
        public static DataGridViewCell UniqueId(this DataGridViewRow dataGridViewRow)
        {
            DataGridViewCell returnValue;

            logger.TraceEnter(nameof(UniqueId), null, new[] { nameof(dataGridViewRow) }, new object[] { dataGridViewRow });
            long startTicks = Stopwatch.GetTimestamp();

            try
            {
                // FindRowByUniqueId reads this cell for every row it visits.
                returnValue = dataGridViewRow.Cells["UniqueId"];
            }
            catch (Exception ex)
            {
                logger.TraceLeave(nameof(UniqueId), null, startTicks, Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });
                throw;
            }

            logger.TraceLeave(nameof(UniqueId), null, startTicks, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }

        /// <summary>
        /// Grid-level partner of the row accessor. It returns the "UniqueId" column, or null when
        /// the grid has no column by that name, because the Columns indexer returns null for
        /// unknown names.
        /// </summary>
        public static DataGridViewColumn UniqueId(this DataGridView dataGridView)
        {
            DataGridViewColumn returnValue;

            logger.TraceEnter(nameof(UniqueId), null, new[] { nameof(dataGridView) }, new object[] { dataGridView });
            long startTicks = Stopwatch.GetTimestamp();

            try
            {
                returnValue = dataGridView.Columns["UniqueId"];
            }
            catch (Exception ex)
            {
                logger.TraceLeave(nameof(UniqueId), null, startTicks, Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });
                throw;
            }

            logger.TraceLeave(nameof(UniqueId), null, startTicks, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }

        /// <summary>
        /// Cell of the "CheckId" column in the given row. A missing column raises an exception
        /// instead of returning null.
        /// </summary>
        public static DataGridViewCell CheckId(this DataGridViewRow dataGridViewRow)
        {
            DataGridViewCell returnValue;

            logger.TraceEnter(nameof(CheckId), null, new[] { nameof(dataGridViewRow) }, new object[] { dataGridViewRow });
            long startTicks = Stopwatch.GetTimestamp();

            try
            {
                returnValue = dataGridViewRow.Cells["CheckId"];
            }
            catch (Exception ex)
            {
                logger.TraceLeave(nameof(CheckId), null, startTicks, Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });
                throw;
            }

            logger.TraceLeave(nameof(CheckId), null, startTicks, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }

        /// <summary>
        /// "CheckId" column of the grid, or null if it has no such column.
        /// </summary>
        public static DataGridViewColumn CheckId(this DataGridView dataGridView)
        {
            DataGridViewColumn returnValue;

            logger.TraceEnter(nameof(CheckId), null, new[] { nameof(dataGridView) }, new object[] { dataGridView });
            long startTicks = Stopwatch.GetTimestamp();

            try
            {
                returnValue = dataGridView.Columns["CheckId"];
            }
            catch (Exception ex)
            {
                logger.TraceLeave(nameof(CheckId), null, startTicks, Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });
                throw;
            }

            logger.TraceLeave(nameof(CheckId), null, startTicks, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }

        /// <summary>
        /// Cell of the "CheckName" column. FindRow compares its text against a check type's display
        /// name.
        /// </summary>
        public static DataGridViewCell CheckName(this DataGridViewRow dataGridViewRow)
        {
            DataGridViewCell returnValue;

            logger.TraceEnter(nameof(CheckName), null, new[] { nameof(dataGridViewRow) }, new object[] { dataGridViewRow });
            long startTicks = Stopwatch.GetTimestamp();

            try
            {
                returnValue = dataGridViewRow.Cells["CheckName"];
            }
            catch (Exception ex)
            {
                logger.TraceLeave(nameof(CheckName), null, startTicks, Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });
                throw;
            }

            logger.TraceLeave(nameof(CheckName), null, startTicks, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }

        /// <summary>
        /// "CheckName" column of the grid, or null if it has none.
        /// </summary>
        public static DataGridViewColumn CheckName(this DataGridView dataGridView)
        {
            DataGridViewColumn returnValue;

            logger.TraceEnter(nameof(CheckName), null, new[] { nameof(dataGridView) }, new object[] { dataGridView });
            long startTicks = Stopwatch.GetTimestamp();

            try
            {
                returnValue = dataGridView.Columns["CheckName"];
            }
            catch (Exception ex)
            {
                logger.TraceLeave(nameof(CheckName), null, startTicks, Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });
                throw;
            }

            logger.TraceLeave(nameof(CheckName), null, startTicks, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }

        /// <summary>
        /// Cell of the "SearchFor" column in the row. The column must exist, or the lookup throws.
        /// </summary>
        public static DataGridViewCell SearchFor(this DataGridViewRow dataGridViewRow)
        {
            DataGridViewCell returnValue;

            logger.TraceEnter(nameof(SearchFor), null, new[] { nameof(dataGridViewRow) }, new object[] { dataGridViewRow });
            long startTicks = Stopwatch.GetTimestamp();

            try
            {
                returnValue = dataGridViewRow.Cells["SearchFor"];
            }
            catch (Exception ex)
            {
                logger.TraceLeave(nameof(SearchFor), null, startTicks, Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });
                throw;
            }

            logger.TraceLeave(nameof(SearchFor), null, startTicks, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }

        /// <summary>
        /// "SearchFor" column of the grid, or null when absent.
        /// </summary>
        public static DataGridViewColumn SearchFor(this DataGridView dataGridView)
        {
            DataGridViewColumn returnValue;

            logger.TraceEnter(nameof(SearchFor), null, new[] { nameof(dataGridView) }, new object[] { dataGridView });
            long startTicks = Stopwatch.GetTimestamp();

            try
            {
                returnValue = dataGridView.Columns["SearchFor"];
            }
            catch (Exception ex)
            {
                logger.TraceLeave(nameof(SearchFor), null, startTicks, Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });
                throw;
            }

            logger.TraceLeave(nameof(SearchFor), null, startTicks, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }

        /// <summary>
        /// Cell of the "ReplaceWith" column in the row, looked up by name.
        /// </summary>
        public static DataGridViewCell ReplaceWith(this DataGridViewRow dataGridViewRow)
        {
            DataGridViewCell returnValue;

            logger.TraceEnter(nameof(ReplaceWith), null, new[] { nameof(dataGridViewRow) }, new object[] { dataGridViewRow });
            long startTicks = Stopwatch.GetTimestamp();

            try
            {
                returnValue = dataGridViewRow.Cells["ReplaceWith"];
            }
            catch (Exception ex)
            {
                logger.TraceLeave(nameof(ReplaceWith), null, startTicks, Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });
                throw;
            }

            logger.TraceLeave(nameof(ReplaceWith), null, startTicks, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }

        /// <summary>
        /// "ReplaceWith" column of the grid, or null when absent.
        /// </summary>
        public static DataGridViewColumn ReplaceWith(this DataGridView dataGridView)
        {
            DataGridViewColumn returnValue;

            logger.TraceEnter(nameof(ReplaceWith), null, new[] { nameof(dataGridView) }, new object[] { dataGridView });
            long startTicks = Stopwatch.GetTimestamp();

            try
            {
                returnValue = dataGridView.Columns["ReplaceWith"];
            }
            catch (Exception ex)
            {
                logger.TraceLeave(nameof(ReplaceWith), null, startTicks, Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });
                throw;
            }

            logger.TraceLeave(nameof(ReplaceWith), null, startTicks, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }

        /// <summary>
        /// Cell of the "CaseSensitive" column. It returns the cell object itself, not its value
        /// converted to bool.
        /// </summary>
        public static DataGridViewCell CaseSensitive(this DataGridViewRow dataGridViewRow)
        {
            DataGridViewCell returnValue;

            logger.TraceEnter(nameof(CaseSensitive), null, new[] { nameof(dataGridViewRow) }, new object[] { dataGridViewRow });
            long startTicks = Stopwatch.GetTimestamp();

            try
            {
                returnValue = dataGridViewRow.Cells["CaseSensitive"];
            }
            catch (Exception ex)
            {
                logger.TraceLeave(nameof(CaseSensitive), null, startTicks, Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });
                throw;
            }

            logger.TraceLeave(nameof(CaseSensitive), null, startTicks, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }

        /// <summary>
        /// "CaseSensitive" column of the grid, or null when absent.
        /// </summary>
        public static DataGridViewColumn CaseSensitive(this DataGridView dataGridView)
        {
            DataGridViewColumn returnValue;

            logger.TraceEnter(nameof(CaseSensitive), null, new[] { nameof(dataGridView) }, new object[] { dataGridView });
            long startTicks = Stopwatch.GetTimestamp();

            try
            {
                returnValue = dataGridView.Columns["CaseSensitive"];
            }
            catch (Exception ex)
            {
                logger.TraceLeave(nameof(CaseSensitive), null, startTicks, Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });
                throw;
            }

            logger.TraceLeave(nameof(CaseSensitive), null, startTicks, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }

        /// <summary>
        /// Cell of the "RuleDescription" column. FindSelectedRowByKey passes its text to the prefix
        /// check.
        /// </summary>
        public static DataGridViewCell RuleDescription(this DataGridViewRow dataGridViewRow)
        {
            DataGridViewCell returnValue;

            logger.TraceEnter(nameof(RuleDescription), null, new[] { nameof(dataGridViewRow) }, new object[] { dataGridViewRow });
            long startTicks = Stopwatch.GetTimestamp();

            try
            {
                returnValue = dataGridViewRow.Cells["RuleDescription"];
            }
            catch (Exception ex)
            {
                logger.TraceLeave(nameof(RuleDescription), null, startTicks, Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });
                throw;
            }

            logger.TraceLeave(nameof(RuleDescription), null, startTicks, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }

        /// <summary>
        /// "RuleDescription" column of the grid, or null when absent.
        /// </summary>
        public static DataGridViewColumn RuleDescription(this DataGridView dataGridView)
        {
            DataGridViewColumn returnValue;

            logger.TraceEnter(nameof(RuleDescription), null, new[] { nameof(dataGridView) }, new object[] { dataGridView });
            long startTicks = Stopwatch.GetTimestamp();
            try
            {
                returnValue = dataGridView.Columns["RuleDescription"];
            }
            catch (Exception ex)
            {
                logger.TraceLeave(nameof(RuleDescription), null, startTicks, Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });
                throw;
            }

            logger.TraceLeave(nameof(RuleDescription), null, startTicks, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }

        /// <summary>
        /// Cell of the "PreferenceId" column in the row.
        /// </summary>
        public static DataGridViewCell PreferenceId(this DataGridViewRow dataGridViewRow)
        {
            DataGridViewCell returnValue;

            logger.TraceEnter(nameof(PreferenceId), null, new[] { nameof(dataGridViewRow) }, new object[] { dataGridViewRow });
            long startTicks = Stopwatch.GetTimestamp();

            try
            {
                returnValue = dataGridViewRow.Cells["PreferenceId"];
            }
            catch (Exception ex)
            {
                logger.TraceLeave(nameof(PreferenceId), null, startTicks, Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });
                throw;
            }

            logger.TraceLeave(nameof(PreferenceId), null, startTicks, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }

        /// <summary>
        /// "PreferenceId" column of the grid, or null when absent.
        /// </summary>
        public static DataGridViewColumn PreferenceId(this DataGridView dataGridView)
        {
            DataGridViewColumn returnValue;

            logger.TraceEnter(nameof(PreferenceId), null, new[] { nameof(dataGridView) }, new object[] { dataGridView });
            long startTicks = Stopwatch.GetTimestamp();

            try
            {
                returnValue = dataGridView.Columns["PreferenceId"];
            }
            catch (Exception ex)
            {
                logger.TraceLeave(nameof(PreferenceId), null, startTicks, Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });
                throw;
            }

            logger.TraceLeave(nameof(PreferenceId), null, startTicks, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }

        /// <summary>
        /// Cell of the "PreferenceValue" column in the row.
        /// </summary>
        public static DataGridViewCell PreferenceValue(this DataGridViewRow dataGridViewRow)
        {
            DataGridViewCell returnValue;

            logger.TraceEnter(nameof(PreferenceValue), null, new[] { nameof(dataGridViewRow) }, new object[] { dataGridViewRow });
            long startTicks = Stopwatch.GetTimestamp();

            try
            {
                returnValue = dataGridViewRow.Cells["PreferenceValue"];
            }
            catch (Exception ex)
            {
                logger.TraceLeave(nameof(PreferenceValue), null, startTicks, Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });
                throw;
            }

            logger.TraceLeave(nameof(PreferenceValue), null, startTicks, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }

        /// <summary>
        /// "PreferenceValue" column of the grid, or null when absent.
        /// </summary>
        public static DataGridViewColumn PreferenceValue(this DataGridView dataGridView)
        {
            DataGridViewColumn returnValue;

            logger.TraceEnter(nameof(PreferenceValue), null, new[] { nameof(dataGridView) }, new object[] { dataGridView });
            long startTicks = Stopwatch.GetTimestamp();

            try
            {
                returnValue = dataGridView.Columns["PreferenceValue"];
            }
            catch (Exception ex)
            {
                logger.TraceLeave(nameof(PreferenceValue), null, startTicks, Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });
                throw;
            }

            logger.TraceLeave(nameof(PreferenceValue), null, startTicks, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }

        /// <summary>
        /// Unlike the single-name accessors, this one accepts either a "StyleInstructions" or a
        /// "StyleMessageVersion" column, in that order. It returns null instead of throwing when
        /// the row has neither.
        /// </summary>
        public static DataGridViewCell StyleInstructions(this DataGridViewRow dataGridViewRow)
        {
            DataGridViewCell returnValue;

            logger.TraceEnter(nameof(StyleInstructions), null, new[] { nameof(dataGridViewRow) }, new object[] { dataGridViewRow });
            long startTicks = Stopwatch.GetTimestamp();

            try
            {
                // The first name wins if both columns exist.
                returnValue = dataGridViewRow.GetCellByNames("StyleInstructions", "StyleMessageVersion");
            }
            catch (Exception ex)
            {
                logger.TraceLeave(nameof(StyleInstructions), null, startTicks, Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });
                throw;
            }

            logger.TraceLeave(nameof(StyleInstructions), null, startTicks, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }

        /// <summary>
        /// Column form of the same two-name lookup. It returns the "StyleInstructions" column if
        /// present, otherwise "StyleMessageVersion", otherwise null.
        /// </summary>
        public static DataGridViewColumn StyleInstructions(this DataGridView dataGridView)
        {
            DataGridViewColumn returnValue;

            logger.TraceEnter(nameof(StyleInstructions), null, new[] { nameof(dataGridView) }, new object[] { dataGridView });
            long startTicks = Stopwatch.GetTimestamp();

            try
            {
                returnValue = dataGridView.GetColumnByNames("StyleInstructions", "StyleMessageVersion");
            }
            catch (Exception ex)
            {
                logger.TraceLeave(nameof(StyleInstructions), null, startTicks, Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });
                throw;
            }

            logger.TraceLeave(nameof(StyleInstructions), null, startTicks, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }

        /// <summary>
        /// Accepts a "StyleAnnotations" column first and a "StyleMessageHelp" column second. It
        /// returns null if the row has neither column.
        /// </summary>
        public static DataGridViewCell StyleAnnotations(this DataGridViewRow dataGridViewRow)
        {
            DataGridViewCell returnValue;

            logger.TraceEnter(nameof(StyleAnnotations), null, new[] { nameof(dataGridViewRow) }, new object[] { dataGridViewRow });
            long startTicks = Stopwatch.GetTimestamp();

            try
            {
                returnValue = dataGridViewRow.GetCellByNames("StyleAnnotations", "StyleMessageHelp");
            }
            catch (Exception ex)
            {
                logger.TraceLeave(nameof(StyleAnnotations), null, startTicks, Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });
                throw;
            }

            logger.TraceLeave(nameof(StyleAnnotations), null, startTicks, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }

        /// <summary>
        /// Column form of the two-name lookup for "StyleAnnotations" and then "StyleMessageHelp".
        /// The result is null when the grid has neither.
        /// </summary>
        public static DataGridViewColumn StyleAnnotations(this DataGridView dataGridView)
        {
            DataGridViewColumn returnValue;

            logger.TraceEnter(nameof(StyleAnnotations), null, new[] { nameof(dataGridView) }, new object[] { dataGridView });

            long startTicks = Stopwatch.GetTimestamp();

            try
            {
                returnValue = dataGridView.GetColumnByNames("StyleAnnotations", "StyleMessageHelp");
            }
            catch (Exception ex)
            {
                logger.TraceLeave(nameof(StyleAnnotations), null, startTicks, Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });
                throw;
            }

            logger.TraceLeave(nameof(StyleAnnotations), null, startTicks, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }

        /// <summary>
        /// Cell of the "CheckOrGroupName" column in the row. A missing column throws.
        /// </summary>
        public static DataGridViewCell CheckOrGroupName(this DataGridViewRow dataGridViewRow)
        {
            DataGridViewCell returnValue;

            logger.TraceEnter(nameof(CheckOrGroupName), null, new[] { nameof(dataGridViewRow) }, new object[] { dataGridViewRow });
            long startTicks = Stopwatch.GetTimestamp();

            try
            {
                returnValue = dataGridViewRow.Cells["CheckOrGroupName"];
            }
            catch (Exception ex)
            {
                logger.TraceLeave(nameof(CheckOrGroupName), null, startTicks, Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });
                throw;
            }

            logger.TraceLeave(nameof(CheckOrGroupName), null, startTicks, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }

        /// <summary>
        /// "CheckOrGroupName" column of the grid, or null when absent.
        /// </summary>
        public static DataGridViewColumn CheckOrGroupName(this DataGridView dataGridView)
        {
            DataGridViewColumn returnValue;

            logger.TraceEnter(nameof(CheckOrGroupName), null, new[] { nameof(dataGridView) }, new object[] { dataGridView });
            long startTicks = Stopwatch.GetTimestamp();

            try
            {
                returnValue = dataGridView.Columns["CheckOrGroupName"];
            }
            catch (Exception ex)
            {
                logger.TraceLeave(nameof(CheckOrGroupName), null, startTicks, Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });
                throw;
            }

            logger.TraceLeave(nameof(CheckOrGroupName), null, startTicks, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }

        /// <summary>
        /// The cell indexer throws for an unknown column name, so each lookup is wrapped in
        /// LanguageExt's Try, and IfFail turns the failure into null. The ?? then tries the second
        /// name. For example, a row with only a "StyleMessageVersion" column fails on
        /// "StyleInstructions", gets null, and returns the "StyleMessageVersion" cell. If both
        /// lookups fail, the result is null.
        /// </summary>
        private static DataGridViewCell GetCellByNames(this DataGridViewRow m, string s, string x) =>
            Try(() => m.Cells[s])
            .IfFail(_ => null)
            ?? Try(() => m.Cells[x])
            .IfFail(_ => null);

        /// <summary>
        /// The column collection's string indexer returns null for an unknown name instead of
        /// throwing, so a plain null check is enough here where the cell version needs Try.
        /// </summary>
        private static DataGridViewColumn GetColumnByNames(this DataGridView m, string s, string x)
        {
            var tmp = m.Columns[s];
            // The second name is used only when the first is missing. If both are missing, null is
            // returned.
            if (tmp is null) tmp = m.Columns[x];
            return tmp;
        }

        /// <summary>
        /// Returns a cell value as <see cref="string"/>.
        /// </summary>
        public static string ToValue(this DataGridViewCell dataGridViewCell)
        {
            // The cell value's own ToString gives the text. For example, a value of 7 gives "7",
            // true gives "True" and DBNull gives an empty string.
            string returnValue;

            logger.TraceEnter(nameof(ToValue), null, new[] { nameof(dataGridViewCell) }, new object[] { dataGridViewCell });
            long startTicks = Stopwatch.GetTimestamp();

            try
            {
                // A null cell, or a cell whose Value is null, makes this line throw a
                // NullReferenceException, which is logged and rethrown. The row searches that call
                // this have the same precondition.
                returnValue = dataGridViewCell.Value.ToString();
            }
            catch (Exception ex)
            {
                logger.TraceLeave(nameof(ToValue), null, startTicks, Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });
                throw;
            }

            logger.TraceLeave(nameof(ToValue), null, startTicks, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }

        /// <summary>
        /// Returns true for any event whose column index is not 0, and false only for column 0.
        /// </summary>
        public static bool IsNotRaisedByDataGridLoading(this DataGridViewCellEventArgs args)
        {
            bool returnValue;

            logger.TraceEnter(nameof(IsNotRaisedByDataGridLoading), null, new[] { nameof(args) }, new object[] { args });
            long startTicks = Stopwatch.GetTimestamp();

            try
            {
                // For example, ColumnIndex 3 gives true, ColumnIndex 0 gives false, and
                // ColumnIndex -1 also gives true because only the value 0 is excluded.
                returnValue = args.ColumnIndex != 0;
            }
            catch (Exception ex)
            {
                logger.TraceLeave(nameof(IsNotRaisedByDataGridLoading), null, startTicks, Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });
                throw;
            }

            logger.TraceLeave(nameof(IsNotRaisedByDataGridLoading), null, startTicks, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }
    }
}
