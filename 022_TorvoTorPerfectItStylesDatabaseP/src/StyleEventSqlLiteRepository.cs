using Dapper;
using TorvoTor.PerfectIt.Styles.Database;
using TorvoTor.PerfectIt.Styles.Database.PerfectIt5.Dto;
using LanguageExt;
using Microsoft.Data.Sqlite;
using System.Data;
using System.IO;

namespace TorvoTor.PerfectIt.Styles.Database.PerfectIt5
{
    /// <summary>
    /// Implementation of the IStyleRepository for SQLite
    /// </summary>
    public class StyleEventSqlLiteRepository : DapperStyleEventRepositoryBase
    {
        /// <summary>
        /// Opens the database at the supplied path, creating it if needed.
        /// </summary>
        /// <param name="filepath">Path to the database.</param>
        public StyleEventSqlLiteRepository(string filepath) : base(InitializeDatabase(filepath), true) {}

        /// <inheritdoc />
        public StyleEventSqlLiteRepository(IDbConnection connection, bool useTransactions = true) : base(connection, useTransactions) {}

        private static readonly string s_dbFile = "Style.db";

        /// <summary>
        /// Checks whether the database already exists, then opens the database using the supplied connection string and returns an IDbConnection.
        /// </summary>
        /// <param name="filepath">The filepath to the mounted database file</param>
        /// <returns>An IDbConnection which connects through to the opened SQLite db, which is newly created if there was no db at that filepath.</returns>
        static public IDbConnection InitializeDatabase(string filepath)
        {
            // Use in-memory db for testing scenarios.
            if (filepath == ":memory:")
            {
                // In-memory connection is returned unopened and without tables, so the caller must
                // open it and create its own schema.
                return new SqliteConnection(FormSqliteConnection(filepath));
            }

            // Registers the native SQLite provider before the first file connection is opened.
            SQLitePCL.Batteries_V2.Init();

            // Checked before opening, because opening a missing file creates it and would hide
            // that the schema is still needed.
            bool exists = File.Exists(filepath);
            var connection = new SqliteConnection(FormSqliteConnection(filepath));
            connection.Open();

            // If repository did not exist, create empty tables.
            if (!exists)
            {
                // Runs only for a file that did not exist; an existing file with missing tables is
                // left as it is.
                CreateDatabase(connection);
            }

            return connection;
        }

        static string FormSqliteConnection(string filepath)
        {
            // Example: "C:\\x\\Style.db" gives "Data Source=C:\\x\\Style.db". The path is
            // concatenated as is, so a ';' in it would split the string.
            return "Data Source=" + filepath;
        }

        /// <summary>
        /// Creates the tables required by the sqlite style repository.
        /// </summary>
        static private void CreateDatabase(IDbConnection connection)
        {
            // Each table is created by its own statement; if one fails, the ones before it stay in
            // the file.
            connection.Execute(
@"          create table Events
            (
                EventId nvarchar(64) not null PRIMARY KEY,
                EventType int not null,
                StyleId nvarchar(64),
                Timestamp datetime not null,
                Data blob not null
            )");

            connection.Execute(
@"          create table Cache
            (
                StyleId nvarchar(64) not null,
                Checksum nvarchar(64) not null,
                PartnerStyle nvarchar(64),
                Hidden bit not null,
                Data blob not null,

                PRIMARY KEY(StyleId)
            )");

            connection.Execute(
@"          create table DictionaryTerminator(
                ID INTEGER NOT NULL,
                Word VARCHAR(128)NOT NULL,
                IsCapped BIT NOT NULL,
                IsBolded BIT NOT NULL,
                IsItalic BIT NOT NULL,
                IsDefined BIT NOT NULL,
                IsComment BIT NOT NULL,
                Deleted BIT NOT NULL,
                PRIMARY KEY(ID)
            );");

           // The unique index rejects two styles with the same checksum, which the checksum-based
           // deletes rely on.
           connection.Execute(
@"create unique index style_checksum on Cache(Checksum);

              create index dictionaryterminator_word on DictionaryTerminator(Word);

              create index EventId on Events(EventId)");

            connection.Execute(
@"create table SchemaVersion(
                Major INTEGER NOT NULL,
                Minor INTEGER NOT NULL,
                Patch INTEGER NOT NULL
            )");

             // Exactly one version row is written, after every table and index exists.
             connection.Execute(
@"            insert into SchemaVersion(Major, Minor, Patch ) values(5,0,0)"
            );


        }
    }
}
