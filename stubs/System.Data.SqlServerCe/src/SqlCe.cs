// Stand-in for SQL Server Compact 4 (System.Data.SqlServerCe): SqlCeConnection and SqlCeDataAdapter as 033 calls them.
// SQL CE is a native, Windows-only engine; no .sdf file can be opened here, so opening or filling throws NotSupportedException.
using System.Data;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection : IDbConnection
    {
        private const string NotSupportedMessage = "SQL Server Compact (.sdf) databases cannot be opened on this platform.";

        public SqlCeConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        public int ConnectionTimeout => 0;

        public string Database => string.Empty;

        /// <summary>
        /// Open always throws, so State never leaves Closed.
        /// </summary>
        public ConnectionState State { get; private set; } = ConnectionState.Closed;

        public void Open() => throw new NotSupportedException(NotSupportedMessage);

        public void Close() => State = ConnectionState.Closed;

        public void Dispose() => Close();

        public IDbTransaction BeginTransaction() => throw new NotSupportedException(NotSupportedMessage);

        public IDbTransaction BeginTransaction(IsolationLevel il) => throw new NotSupportedException(NotSupportedMessage);

        public void ChangeDatabase(string databaseName) => throw new NotSupportedException(NotSupportedMessage);

        /// <summary>
        /// Throws here, where SQL Server Compact's CreateCommand returns a new command even on a
        /// closed connection.
        /// </summary>
        public IDbCommand CreateCommand() => throw new NotSupportedException(NotSupportedMessage);

        internal static Exception NotSupported() => new NotSupportedException(NotSupportedMessage);
    }

    public class SqlCeDataAdapter
    {
        public SqlCeDataAdapter(string selectCommandText, SqlCeConnection selectConnection)
        {
            SelectCommandText = selectCommandText;
            SelectConnection = selectConnection;
        }

        public string SelectCommandText { get; }

        public SqlCeConnection SelectConnection { get; }

        public int Fill(DataSet dataSet, string srcTable) => throw SqlCeConnection.NotSupported();
    }
}
