/*
 * Helpers for the style sheet editor's DataTable and DataGridView rows. They decide whether the
 * entry button reads "Add" or "Update" by filtering a table, decide whether the add button stays
 * enabled by scanning rows, turn a grid row's CheckOrGroup cell into a choice group, and escape
 * text for DataTable filter expressions. The only shared state is the logger. Every public method
 * wraps its work in TraceEnter and TraceLeave, logs any exception as it leaves and then rethrows
 * it, so callers still see the original failure. The methods do not depend on one another and need
 * no call order.
 */
using System.Data;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using LanguageExt;
using System.Linq;
using System.Windows.Forms;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Helpers
{
    public static class StyleSheetEditorDataTableHelper
    {
        /// <summary>
        /// Trace logger named after this type and used by all four methods.
        /// </summary>
        private static LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(StyleSheetEditorDataTableHelper));

        /// <summary>
        /// Gets the button value "Add" or "Update" to be used in the Table by searching for a new, existing or similar row.
        ///</summary>
        public static (string ButtonText, Option<StyleUniqueId> UniqueId) GetButtonAndRowUniqueId(DataTable tableToSearch, CheckId checkId, string checkOrGroup, string textToFind, string textToReplace)
        {
            Log.TraceEnter(
                nameof(GetButtonAndRowUniqueId),
                null,
                new[] { nameof(tableToSearch), nameof(checkId), nameof(checkOrGroup), nameof(textToFind), nameof(textToReplace) },
                new object[] { tableToSearch, checkId, checkOrGroup, textToFind, textToReplace }
            );

            // The start timestamp is paired with a second Stopwatch reading in TraceLeave, so the
            // log records how long the call took on both the success and the exception paths.
            var timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                // These defaults are what a null table or a filter with no matching row returns:
                // ("Add", None).
                var buttonText = "Add";
                Option<StyleUniqueId> uniqueId = LanguageExt.Prelude.None;

                if (tableToSearch == null)
                {
                    Log.TraceLeave(nameof(GetButtonAndRowUniqueId), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { (buttonText, uniqueId) });
                    return (buttonText, uniqueId);
                }

                // Escaping runs before the values are joined into the Select filter. Without it a
                // quote in user text would break the expression. Null values
                // stay null and join as empty text.
                checkOrGroup = checkOrGroup?.Replace("'", "''");
                textToFind = textToFind?.Replace("'", "''");
                textToReplace = textToReplace?.Replace("'", "''");

                // Rows for CapOfPhrases and ConfusedWords are identified by group plus replacement
                // text; rows for all other checks are identified by group plus search text. The
                // checkId itself is not part of the filter, only the CheckOrGroup column.
                if (checkId == CheckTypes.CapOfPhrases.Id || checkId == CheckTypes.ConfusedWords.Id)
                {
                    // Trim runs after escaping, so the group "O'Neil " becomes the filter
                    // CheckOrGroup='O''Neil'. DataTable.Select with a filter alone returns current
                    // rows, so deleted rows are not matched, and its string comparison follows the
                    // table's CaseSensitive setting.
                    DataRow[] checkFind = tableToSearch?.Select(@"CheckOrGroup='" + checkOrGroup?.Trim() + @"' AND ReplaceWith='" + textToReplace + @"'");
                    if (checkFind.Any())
                    {
                        buttonText = "Update";
                        // Only the first row Select returns is used; when several rows match, the
                        // later ones are ignored.
                        uniqueId = checkFind[0].UniqueId();
                    }
                }
                else
                {
                    DataRow[] checkFind = tableToSearch?.Select(@"CheckOrGroup='" + checkOrGroup?.Trim() + @"' AND SearchFor='" + textToFind + @"'");

                    if (checkFind.Any())
                    {
                        buttonText = "Update";
                        uniqueId = checkFind[0].UniqueId();
                    }
                }

                Log.TraceLeave(nameof(GetButtonAndRowUniqueId), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { (buttonText, uniqueId) });
                return (buttonText, uniqueId);
            }
            catch (System.Exception ex)
            {
                Log.TraceLeave(nameof(GetButtonAndRowUniqueId), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { ex });
                throw;
            }
        }

        /// <summary>
        /// Sets the state of the add button (enable/disable) 
        /// </summary>
        /// <param name="tableToSearch"> --table for finding entry</param>
        /// <param name="checkId">--Check ID from Check enum</param>
        /// <param name="currentEnableAddButtonState"> --Current state to match against if found in row</param>
        /// <param name="textToFind"> --Text to find table matches</param>
        /// <param name="textToReplace"> --Text to replace table matches</param>
        /// <param name="checkboxCaseSensitive"> --Case sensitive result to determine if Row existed</param>

        [System.Obsolete("This should no longer be used for new code. Logic should be refactored into the Presenters when deciding to enable/disable the add button")]
        public static bool EnableAddButton(DataTable tableToSearch, CheckId checkId, bool currentEnableAddButtonState, string textToFind, string textToReplace,
        bool checkboxCaseSensitive)
        {
            Log.TraceEnter(
                nameof(EnableAddButton),
                null,
                new[]
                {
                    nameof(tableToSearch),
                    nameof(checkId),
                    nameof(currentEnableAddButtonState),
                    nameof(textToFind),
                    nameof(textToReplace),
                    nameof(checkboxCaseSensitive)
                },
                new object[]
                {
                    tableToSearch,
                    checkId,
                    currentEnableAddButtonState,
                    textToFind,
                    textToReplace,
                    checkboxCaseSensitive
                }
            );

            var timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {

                // Only the first row that matches on check and search text decides the result; all
                // other rows leave the passed-in state as it is.
                foreach (DataRow row in tableToSearch.Rows)
                {
                    try
                    {
                        // For CapOfPhrases and ConfusedWords this condition is never true, so
                        // those checks get the passed-in state back unchanged. SearchFor is
                        // compared case-insensitively through ToUpper, and the CheckId cell is
                        // parsed from text and compared with the numeric value of checkId.
                        if (row.RowState != DataRowState.Deleted && checkId != CheckTypes.CapOfPhrases.Id &&
                            checkId != CheckTypes.ConfusedWords.Id && row.SearchFor().ToString().ToUpper() == textToFind.ToUpper() &&
                                    System.Convert.ToInt32(row.CheckId().ToString()) == (int)checkId)
                        {
                            var replaceWithStr = row.ReplaceWith().ToString();
                            if (string.IsNullOrEmpty(textToReplace))
                            {
                                // A matching search text with no replacement text disables adding.
                                currentEnableAddButtonState = false;
                            }
                            else if (replaceWithStr == textToReplace)
                            {
                                // An exact, case-sensitive match of the replacement also disables
                                // adding; a different replacement leaves the state as passed in.
                                currentEnableAddButtonState = false;
                                if (checkId == CheckTypes.PreferredSpelling.Id)
                                {
                                    // Example: a PreferredSpelling row has SearchFor "colour",
                                    // ReplaceWith "color" and CaseSensitive "True"; the input is
                                    // "COLOUR", "color" with the checkbox unchecked. The row
                                    // matches and the state is first set to false. The stored True
                                    // differs from the unchecked box, so the state becomes true
                                    // again. An empty CaseSensitive cell keeps it false.
                                    var caseSensitiveStr = row.CaseSensitive().ToString();
                                    // chose the above option so it always returns a string type

                                    if (!string.IsNullOrEmpty(caseSensitiveStr) && System.Convert.ToBoolean(caseSensitiveStr) != checkboxCaseSensitive)
                                    {
                                        currentEnableAddButtonState = true;
                                    }
                                }

                            }

                            // Stopping here means later rows for the same search text cannot
                            // change the outcome.
                            break;
                        }
                    }
                    catch (DeletedRowInaccessibleException)
                    {
                        // Rows that were deleted meanwhile are skipped.
                    }
                }

                // default for 'Add' and 'Update' button

                Log.TraceLeave(nameof(EnableAddButton), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { currentEnableAddButtonState });
                return currentEnableAddButtonState;
            }
            catch (System.Exception ex)
            {
                Log.TraceLeave(nameof(EnableAddButton), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { ex });
                throw;
            }
        }

        /// <summary>
        /// Gets the row CheckOrGroup value as a value, if nothing found an empty value is sent
        /// </summary>
        ///
        /// <param name="gridRow">A DataGridView row.</param>
        ///
        /// <returns>The value of the cell CheckOrGroup.</returns>
        public static StyleChoiceGroup GetChoiceGroupOrEmptyFromRow(this DataGridViewRow gridRow)
        {
            Log.TraceEnter(
                nameof(GetChoiceGroupOrEmptyFromRow),
                null,
                new[] { nameof(gridRow) },
                new object[] { gridRow }
            );

            var timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                // Reads the row's CheckOrGroup cell as text and trims it before the lookup, so
                // surrounding spaces do not stop a display name from matching.
                var checkOrGroupText = gridRow.CheckOrGroupName().ToValue().Trim();

                // Text that is the display name of a check gives the empty group; any other text
                // becomes a group of that name. For example "My terms" gives a group named "My
                // terms", with null passed as the second value.
                var choiceGroup = checkOrGroupText.Apply(s => CheckTypes.GetByDisplayName(s)
                        .Match(_ => StyleChoiceGroup.Empty,
                        () => StyleChoiceGroup.Empty.With(StyleChoiceGroupName.New(s), null)));

                Log.TraceLeave(nameof(GetChoiceGroupOrEmptyFromRow), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { choiceGroup });
                return choiceGroup;
            }
            catch (System.Exception ex)
            {
                Log.TraceLeave(nameof(GetChoiceGroupOrEmptyFromRow), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { ex });
                throw;
            }
        }

        /// <summary>
        /// Escapes the character values in the given string that otherwise have special meaning in SQL queries.
        /// </summary>
        /// <param name="s">The string to escape.</param>
        /// <returns>The given string, with special query character values escaped.</returns>
        public static string EscapeQueryCharacterValues(this string s)
        {
            Log.TraceEnter(
                nameof(EscapeQueryCharacterValues),
                null,
                new[] { nameof(s) },
                new object[] { s }
            );

            var timestamp = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                var sb = new System.Text.StringBuilder();
                // Example: 50%[x]'s becomes 50[%][[]x[]]''s, with each special character handled
                // on its own in a single pass.
                for (int i = 0; i < s.Length; i++)
                {
                    var c = s[i];

                    // In DataColumn expressions the characters * and % are LIKE wildcards and [
                    // and ] are the bracket syntax. Wrapping each one in brackets makes it match
                    // literally inside a LIKE pattern.
                    if (c == '*' ||
                        c == '%' ||
                        c == '[' ||
                        c == ']')
                    {
                        sb.Append('[')
                          .Append(c)
                          .Append(']');
                    }
                    else if (c == '\'')
                    {
                        // A quote is doubled so it does not end the string literal in the filter
                        // expression.
                        sb.Append("''");
                    }
                    else
                    {
                        sb.Append(c);
                    }
                }

                var escaped = sb.ToString();

                Log.TraceLeave(nameof(EscapeQueryCharacterValues), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { escaped });
                return escaped;
            }
            catch (System.Exception ex)
            {
                Log.TraceLeave(nameof(EscapeQueryCharacterValues), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { ex });
                throw;
            }
        }
    }
}
