/*
 * Stores style events and a cache of style definitions in a database through Dapper, and hands six
 * delegates bound to one connection to the StyleEventRepository base. Events and styles are
 * written as UTF-8 bytes of JSON-serialized DTOs in a Data column, and the get methods turn them
 * back into domain objects. Most methods catch exceptions and return them as a Failure on the left
 * of an Either. SaveStyles compares the checksums already in Cache with those of the incoming
 * styles, deletes and then inserts or replaces rows, and runs inside ExecuteTransaction when
 * transactions are enabled. When the save succeeds it commits the transaction, and when it fails
 * it rolls it back.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using Dapper;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Styles.Events;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Events;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.Styles.Repositories;
using LanguageExt;
using TorvoTor.PerfectIt.Styles.Database.PerfectIt5.Dto;
using TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using TorvoTor.Licensing.DataTypes;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.Styles.Database.PerfectIt5
{
	/// <summary>
	/// A subclass supplies the open connection and chooses whether PersistEvents and SaveStyles run
	/// inside a database transaction.
	/// </summary>
	public abstract class DapperStyleEventRepositoryBase : StyleEventRepository
	{
        /// <summary>
        /// Hands the queries below, bound to the connection, to the base repository.
        /// </summary>
        protected DapperStyleEventRepositoryBase(IDbConnection db, bool useTransactions)
            : base(() => GetEvents(db),
                   () => GetAllStyles(db),
                   showHidden => GetStyleLocks(db, showHidden),
                   events => PersistEvents(db, events, useTransactions),
                   styles => SaveStyles(db, styles, useTransactions),
                   () => DeleteAllStyles(db))
        {
        }

        /// <summary>
        /// Empties the Cache table of style rows and leaves the Events table as it is.
        /// </summary>
        private static Either<Failure, Unit> DeleteAllStyles(IDbConnection db)
        {
            try
            {
                db.Execute(@"DELETE FROM Cache");
                return Unit.Default;
            }
            catch (Exception ex)
            {
                return Failure.New(ex);
            }
        }

		/// <summary>
		/// Reads the Data blob of every stored event and decodes each one with GetEvent. An
		/// exception from the query or from decoding any single row turns the whole result into a
		/// Failure.
		/// </summary>
		private static Either<Failure, Seq<StyleEvent>> GetEvents(IDbConnection db)
		{
		    try
            {
                return Prelude.Right(db
	                .Query<EventDto>(@"SELECT Data FROM Events")
	                .Select(p => p.Data)
	                .Select( p => GetEvent(p))
	                .ToSeq());
            }
		    catch (Exception ex)
		    {
                return Failure.New(ex);
		    }
		}

		/// <summary>
		/// Reverses the encoding used by PersistEvents: the bytes are read as UTF-8 JSON,
		/// deserialized to a StyleEventDto and converted to the domain event.
		/// </summary>
		private static StyleEvent GetEvent(byte[] data)
		{
			return Encoding.UTF8.GetString(data)
				.Apply(JsonConvert.DeserializeObject<StyleEventDto>)
				.Apply(p => p.ToDomain());
		}		

        /// <summary>
        /// When useTransaction is true, func receives a new transaction, which is disposed once
        /// func returns, so func must commit it itself. Otherwise func receives null, and the
        /// callers' transaction?.Commit() and Rollback() calls do nothing.
        /// </summary>
        private static TResult ExecuteTransaction<TResult>(IDbConnection db, bool useTransaction, Func<IDbTransaction, TResult> func)
        {
            if (useTransaction)
            {
                using (var transaction = db.BeginTransaction())
                {
                    return func(transaction);
                }
            }

            return func(default(IDbTransaction));
        }

        /// <summary>
        /// Builds a map from style id to lock, which is read from the PartnerStyle column and
        /// passed through UpdateFromLegacyStyleLockName so that old lock names still map to current
        /// ones.
        /// </summary>
        private static Either<Failure, Map<StyleId, StyleLocks>> GetStyleLocks(IDbConnection db, bool includeHiddenStyles)
        {
            try
            {
                var query = "SELECT StyleId, Hidden, PartnerStyle FROM Cache";

                if (!includeHiddenStyles)
                {
                    // Hidden is written as a boolean in UpdateStyleData, so 0 selects the rows of
                    // styles that are not hidden.
                    query += " WHERE Hidden == 0";
                }

                return db
                    .Query<CacheDto>(query)
                    .Select(p => (StyleId.New(p.StyleId), p.PartnerStyle.UpdateFromLegacyStyleLockName()))
                    .ToMap();
            }
            catch (Exception ex)
            {
                return Failure.New(ex);
            }
        }

        private static Either<Failure, Map<StyleId, StyleDefinition>> GetAllStyles(IDbConnection db)
        {
            try
            {
                // Each row's Data blob is decoded with GetStyle and keyed by the decoded style's
                // own Id.
                var data = db
                     .Query<CacheDto>(@"SELECT Data FROM Cache")
                     .Select(p => p.Data)
                     .Select(p => GetStyle(p))
                     .Select(p => (p.Id, p))
                     .ToMap();

                
                // An empty cache is reported as a Failure with a message rather than as an empty
                // map.
                return data.Count > 0 ?
                    Prelude.Right<Failure, Map<StyleId, StyleDefinition>>(data) :
                    Failure.New("No styles present in cache database");
            }
            catch (Exception ex)
            {
                return Failure.New(ex);
            }
        }

        private static StyleDefinition GetStyle(byte[] data)
        {
            return Encoding.UTF8.GetString(data)
                .Apply(JsonConvert.DeserializeObject<StyleDefinitionDto>)
                .Apply(p => p.ToDomain());
        }

        /// <summary>
        /// Writes rows only for styles whose checksum appears in updatedStyles. For example, if
        /// allStyles holds A with checksum c1 and B with checksum c2, and updatedStyles is [c2],
        /// only B is written. PartnerStyle falls back to "None", and Hidden is set only when
        /// GetHiddenStyle returns true.
        /// </summary>
        private static Either<Failure, Unit> UpdateStyleData(IDbConnection db, IDbTransaction transaction, Lst<StyleChecksum> updatedStyles, Map<StyleId, StyleDefinition> allStyles)
        {
            var checksumsToAdd = updatedStyles;

            try
            {
                // INSERT OR REPLACE replaces any existing row that conflicts with the new one on a
                // unique constraint of Cache.
                var queryText = @"INSERT OR REPLACE INTO Cache (StyleId, Checksum, PartnerStyle, Hidden, Data)
		                            VALUES (@StyleId , @Checksum, @PartnerStyle, @Hidden, @Data)";

                var data = allStyles.Values
                            .Map(p => (p, StyleDefinitionDto.FromDomain(p)))
                            .Where(en => checksumsToAdd.Contains(en.p.Checksum))
                            .Map(en => new CacheDto
                            {
                                StyleId = en.p.Id.ToString(),
                                Checksum = en.Item2.Checksum,
                                PartnerStyle = en.p.GlobalSettings.GetPartnerStyleSettingValue().IfNone("None"),
                                Hidden = en.p.GlobalSettings.GetHiddenStyle() == true,
                                Data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(en.Item2))
                            });

                // Given a sequence of DTOs, Dapper runs the statement once for each item, binding
                // that item's properties to the @ parameters.
                Execute(db,
                    queryText,
                    data,
                    transaction);

                return Unit.Default;
            }
            catch (Exception ex)
            {
                return Failure.New(ex);
            }
        }

        /// <summary>
        /// Removes every Cache row whose checksum matches one in archivedChecksums, running the
        /// statement once per checksum. The Right value is the total count of rows Dapper reports
        /// as affected.
        /// </summary>
        private static Either<Failure, int> DeleteStyles(IDbConnection db, IDbTransaction transaction, Lst<StyleChecksum> archivedChecksums)
        {
            try
            {
                var queryText = @"DELETE FROM Cache
							            WHERE
							          	    Checksum = @Checksum";

                var data = archivedChecksums
                    .Map(p => new DeleteQueryParamsDto
                    {
                        Checksum = p.ToString()
                    });

                return Execute(db,
                    queryText,
                    data,
                    transaction);
            }
            catch (Exception ex)
            {
                return Failure.New(ex);
            }
        }

        /// <summary>
        /// Forwards the statement to Dapper, passing the given transaction, or none when it is
        /// null.
        /// </summary>
        private static Either<Failure, int> Execute(IDbConnection db, string queryText, object data, IDbTransaction transaction)
        {
            return transaction == default(IDbTransaction) ?
                db.Execute(queryText, data, default(IDbTransaction)) :
                db.Execute(queryText, data, transaction);
        }

        /// <summary>
        /// Reads the checksum of each cached style as a dynamic row and wraps each one in a
        /// StyleChecksum.
        /// </summary>
        private static Either<Failure, Lst<StyleChecksum>> GetChecksums(IDbConnection db)
        {
            try
            {
                return db
                .Query(@"SELECT Checksum FROM Cache")
                .Select(p => p.Checksum as string)
                .Map(StyleChecksum.New)
                .Freeze();
            }
            catch (Exception ex)
            {
                return Failure.New(ex);
            }
        }

        private static Either<Failure, Unit> CreateOrUpdateDatabaseControlTable(IDbConnection db)
        {
            try
            {
                db.Execute(@"INSERT OR IGNORE INTO PerfectItDatabaseControl (Version) VALUES (1)");
                return Unit.Default;
            }
            catch (Exception ex)
            {
                return Failure.New(ex);
            }
        }

        /// <summary>
        /// The event id, type, style id and timestamp are copied into their own columns, while the
        /// full DTO JSON goes into Data for GetEvents to read back. The input events are returned
        /// unchanged.
        /// </summary>
        private static Either<Failure, Seq<StyleEvent>> PersistEvents(IDbConnection db, Seq<StyleEvent> events, bool useTransaction)
        {
            return ExecuteTransaction(db, useTransaction, transaction =>
            {
                var eventDtos = events.Map(p => StyleEventDto.FromStyleEvent(p));

                var data = eventDtos.Map(p => new EventDto()
                {
                    EventId = p.EventId.ToString(),
                    EventType = p.EventType.ToString(),
                    StyleId = p.StyleId.ToString(),
                    Timestamp = p.TimeStamp,
                    Data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(p))
                });

                Execute(db,
                        @"INSERT INTO Events (EventId, EventType, StyleId, Timestamp, Data)
						        VALUES (@EventId , @EventType, @StyleId, @Timestamp, @Data)",
                        data,
                        transaction);

                // The transaction is null when transactions are off, and in that case each insert
                // has already taken effect on its own.
                transaction?.Commit();

                return events;
            });
        }

        private static Either<Failure, Map<StyleId, StyleDefinition>> SaveStyles(IDbConnection db, Map<StyleId, StyleDefinition> styles, bool useTransaction)
        {
            return ExecuteTransaction(db, useTransaction, transaction =>
            {
                // If the stored checksums cannot be read, an empty list is compared instead. The
                // first and third parts of the GetChangesMap result are the checksums to delete
                // and the checksums to write.
                var (removedStyles, _, updatedStyles) = GetChecksums(db)
                    .IfLeft(Lst<StyleChecksum>.Empty)
                    .GetChangesMap(styles.Values.Map(en => en.Checksum).Freeze(), p => p);

                // Deletion runs first, and Bind skips the write if deletion failed. Success
                // commits and returns the given styles, while any Failure triggers a rollback and
                // is passed on.
                return DeleteStyles(db, transaction, removedStyles)
                            .Bind(_ => UpdateStyleData(db, transaction, updatedStyles, styles))
                            .Match(_ =>
                                    {
                                        transaction?.Commit();
                                        return Prelude.Right<Failure, Map<StyleId, StyleDefinition>>(styles);
                                    },
                                    ex =>
                                    {
                                        transaction?.Rollback();
                                        return Prelude.Left<Failure, Map<StyleId, StyleDefinition>>(ex);
                                    });

            });
        }
    }
}
