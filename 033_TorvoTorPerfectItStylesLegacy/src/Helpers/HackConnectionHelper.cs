/*
 * Opens a SQL Server Compact connection for the length of one caller-supplied function and closes
 * it afterwards. Extension methods on that connection run a query into a DataTable and list the
 * database's table names, leaving out History and HistorySchema and, on request, INNO_ names that
 * match a pattern.
 */
using System;
using System.Data;

namespace TorvoTor.PerfectIt.Styles.Legacy.Helpers
{
    public static class SqlCeConnectionHelper
    {
        /// <summary>
        /// The debugger steps over this method, so stepping goes straight into the caller's
        /// function.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public static R Connect<R>(string connectionString, Func<IDbConnection, R> func)
        {
            using (var connection = new System.Data.SqlServerCe.SqlCeConnection(connectionString))
            {
                try
                {
                    if (connection.State != ConnectionState.Open)
                    {
                        connection.Open();
                    }
                    return func(connection);
                }
                finally
                {
                    // Closing in finally means the connection is shut whether func returns or
                    // throws; the using block then disposes it.
                    connection.Close();
                }
            }
        }
    }

    public static class SqlCeConnectionExtension
    {
        public static System.Collections.Generic.IEnumerable<string> GetTableNames(this IDbConnection connection, bool isInnoData = false)
        {
            var returnValue = new System.Collections.Generic.List<string>();
            foreach (System.Data.DataRow db in connection.ExecuteReadQuery($@"SELECT distinct Tables.TABLE_NAME FROM INFORMATION_SCHEMA.TABLES").Rows)
            {
                var tableName = db[0].ToString();

                // Names that fail the filter are skipped, so the result can be empty.
                if (IsValidTableName(tableName, isInnoData))
                {
                    returnValue.Add(tableName);
                }
            }
            return returnValue;
        }

        public static System.Data.DataTable ExecuteReadQuery(this IDbConnection connection, string query)
        {
            var sqlConnection = connection as System.Data.SqlServerCe.SqlCeConnection;
            var sqlDataAdapter = new System.Data.SqlServerCe.SqlCeDataAdapter(query, sqlConnection);
            var dataSet = new System.Data.DataSet("DataSet");
            // Fill opens a closed connection itself and restores its state afterwards, so callers
            // need not open it first.
            sqlDataAdapter.Fill(dataSet, "DataSet");
            // Only the first result table is returned.
            return dataSet.Tables[0];
        }

        private static bool IsValidTableName(string tableName, bool isInnoData)
        {
            var isValid = false;
            isValid = tableName != @"History" && tableName != @"HistorySchema";
            if (isValid && isInnoData)
            {
                // For example, "INNO_AB-UK_Cat" matches and is excluded, while "INNO_AB-UK_Other"
                // stays.
                isValid = !System.Text.RegularExpressions.Regex.IsMatch(tableName, @"^INNO_[A-Z]{2,3}-(UK|US|AU)_(Cat|Subj)$");
            }
            return isValid;
        }
    }
}
