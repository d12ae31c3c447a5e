/*
 * Provides the low-level database calls that the update scripts build on. The nested SqlCe class
 * answers existence questions about schema objects and rows with COUNT(*) queries over
 * INFORMATION_SCHEMA views or application tables, run through ExecuteScalar. ExecuteScalar and
 * ExecuteNonQuery each open the given connection, run one text command and close it again in a
 * finally block, so every call opens and closes the connection itself. Scalar errors propagate to
 * the caller, while non-query errors are logged and returned inside a StatementResult. The version
 * helpers read and write the database version setting in AppSettings through these two calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlServerCe;

using ZallaDor.Framework.Common;

using static BrireDex.Business.Consts;
using BrireDex.Business.Model;
using BrireDex.Business.Utility;

namespace BrireDex.Upgrade
{
	internal class EngineHelper
    {
        #region T-SQL queries

        /// <summary>
        /// Each template's numbered placeholders are filled by StringHelper.Format, and the values
        /// go straight into the SQL text: names and ids inside quotes or brackets, enum numbers
        /// bare.
        /// </summary>
        internal class SqlCe
        {
            static readonly string s_tableExistsSqlCeStatement = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = '{0}'";
            static readonly string s_indexExistsSqlCeStatement = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.INDEXES WHERE TABLE_NAME = '{0}' AND INDEX_NAME='{1}'";
			static readonly string s_columnExistsSqlCeStatement = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = '{0}' AND COLUMN_NAME='{1}'";
            static readonly string s_columnIsOfTypeStatement = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = '{0}' AND COLUMN_NAME='{1}' AND DATA_TYPE='{2}'";
			static readonly string s_recordExists = "SELECT COUNT(*) FROM [{0}] WHERE [ID]='{1}'";
			static readonly string s_foreignKeyExists = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.REFERENTIAL_CONSTRAINTS WHERE UNIQUE_CONSTRAINT_TABLE_NAME='{0}' AND CONSTRAINT_TABLE_NAME='{1}' AND CONSTRAINT_NAME='{2}'";
			static readonly string s_settingExists = "SELECT COUNT(*) FROM [AppSettings] WHERE [UserId]='{0}' AND [Key]='{1}'";
			static readonly string s_serviceIsRegistered = "SELECT COUNT(*) FROM [ServiceInfo] WHERE [PartnerId]={0} AND [MessageTypeId]={1}";

			// Datatypes
			internal enum DataType
			{
				UNIQUEIDENTIFIER,
				NVARCHAR,
				INT,
				DATETIME,
				NTEXT,
				BIT,
				REAL
			}

			internal static bool TableExits(IDbConnection connection, string tableName)
			{
				// Table and column checks demand a count of exactly 1, while the index, record,
				// foreign key, setting and service checks accept any positive count.
				return ExecuteScalar<int>(connection, StringHelper.Format(s_tableExistsSqlCeStatement, tableName)) == 1;
			}

			internal static bool IndexExists(IDbConnection connection, string tableName, string indexName)
			{
				return ExecuteScalar<int>(connection, StringHelper.Format(s_indexExistsSqlCeStatement, tableName, indexName)) > 0;
			}

			internal static bool ColumnExits(IDbConnection connection, string tableName, string columnName)
			{
				return ExecuteScalar<int>(connection, StringHelper.Format(s_columnExistsSqlCeStatement, tableName, columnName)) == 1;
			}

            internal static bool ColumnIsOfType(IDbConnection connection, string tableName, string columnName, DataType dataType)
			{
				// The enum name is lowercased to match DATA_TYPE, so DataType.NVARCHAR is compared
				// as 'nvarchar'; a column of another type, or a missing column, yields false.
				return ExecuteScalar<int>(connection, StringHelper.Format(s_columnIsOfTypeStatement, tableName, columnName, dataType.ToString().ToLower())) == 1;
			}
            
			internal static bool RecordExists(IDbConnection connection, string tableName, Guid id)
			{
				// Guid and int ids are turned into strings and compared as quoted text, so an id
				// of 2 becomes WHERE [ID]='2'.
				return RecordExists(connection, tableName, id.ToString());
			}

			internal static bool RecordExists(IDbConnection connection, string tableName, int id)
			{
				return RecordExists(connection, tableName, id.ToString());
			}

			internal static bool RecordExists(IDbConnection connection, string tableName, string id)
			{
				return ExecuteScalar<int>(connection, StringHelper.Format(s_recordExists, tableName, id)) > 0;
			}

			internal static bool ForeignKeyExists(IDbConnection connection, string uniqueTableName, string constraintTableName, string foreignKeyName)
			{
				return ExecuteScalar<int>(connection, StringHelper.Format(s_foreignKeyExists, uniqueTableName, constraintTableName, foreignKeyName)) > 0;
			}

			internal static bool SettingExists(IDbConnection connection, string key)
			{
				// Only the setting stored under Data.SystemUserId counts; the same key stored for
				// another user does not.
				return ExecuteScalar<int>(connection, StringHelper.Format(s_settingExists, Data.SystemUserId, key)) > 0;
			}

			internal static bool ServiceIsRegistered(IDbConnection connection, Partner parnter, MessageType messageType)
			{
				// Both enums are cast to their integer values and placed unquoted in the
				// statement.
				return ExecuteScalar<int>(connection, StringHelper.Format(s_serviceIsRegistered, (int)parnter, (int)messageType)) > 0;
			}

			internal static SqlCeEngine GetNativeSqlCeEngine()
			{
				// The engine is built from the connection string returned by
				// DataHelper.GetDatabaseConnection, not from a connection passed to the other
				// helpers.
				return new SqlCeEngine(DataHelper.GetDatabaseConnection().ConnectionString);
			}
		}


		#endregion
		
		#region Methods

		/// <summary>
		/// Execute scalar request
		/// </summary>
		/// <typeparam name="T">Result data type</typeparam>
		/// <param name="format">Statement</param>
		/// <param name="args">Formatting arguments</param>
		internal static T ExecuteScalar<T>(IDbConnection connection, string format, params object[] args)
		{
			// Formats first and then delegates. The SqlCe helpers pass an already formatted
			// string, which binds to the two-parameter overload, so their text gets no second
			// formatting pass.
			string statement = StringHelper.Format(format, args);
			return ExecuteScalar<T>(connection, statement);
		}

		/// <summary>
		/// Execute scalar request
		/// </summary>
		/// <typeparam name="T">Result data type</typeparam>
		/// <param name="statement">Statement</param>
		internal static T ExecuteScalar<T>(IDbConnection connection, string statement)
		{
			T result = default(T);
            
            try
			{
				var command = connection.CreateCommand();
				command.CommandType = CommandType.Text;
				command.CommandText = statement;

				// Because the connection is opened here and closed in finally, it is closed after
				// the call even when the command throws; the exception itself is not caught and
				// reaches the caller.
				connection.Open();
				// The raw scalar is cast directly to T. When the query returns no row the value is
				// null, which a string caller such as GetDatabaseVersion reads as a missing value.
				result = (T)command.ExecuteScalar();
			}
			finally
			{
				connection.Close();
			}

            return result;
        }

		/// <summary>
		/// Nonquery stament executor
		/// </summary>
		/// <param name="format">Statement</param>
		/// <param name="args">Formatting arguments</param>
		internal static StatementResult ExecuteNonQuery(IDbConnection connection, string format, params object[] args)
		{
			string statement = StringHelper.Format(format, args);
			return ExecuteNonQuery(connection, statement);
		}

		/// <summary>
		/// Nonquery stament executor
		/// </summary>
		/// <param name="statement">Statement</param>
		internal static StatementResult ExecuteNonQuery(IDbConnection connection, string statement)
		{
			// The statement text is stored first, so the result identifies the SQL even when
			// execution fails.
			var result = new StatementResult { Statement = statement };
			try
			{
				var command = connection.CreateCommand();
				command.CommandType = CommandType.Text;
				command.CommandText = statement;

				connection.Open();
				result.RowsAffected = command.ExecuteNonQuery();
				result.State = StatementState.Sucess;
			}
			catch (Exception ex)
            {
				// Failures are recorded and logged instead of thrown, so an update script can
				// continue and list failed statements among its results.
				result.Error = ex;
				result.State = StatementState.Error;

				LogManager.ErrorFormat(ex, "{0}.ExecuteNonQuery failed! Sql statement: {1}", typeof(EngineHelper).FullName, statement);
            }
            finally
            {
				connection.Close();
            }

			return result;
        }

		/// <summary>
		/// Returns database version
		/// </summary>
		internal static Version GetDatabaseVersion(IDbConnection connection)
		{
			string databaseVersion = ExecuteScalar<string>(connection, "SELECT [Value] FROM [AppSettings] WHERE [Key]='{0}'", Data.SettingsKeyDbVersion);
			Version version = null;

			if (string.IsNullOrEmpty(databaseVersion))
			{
				version = new Version();
			}
			else
			{
				try
				{
					version = new Version(databaseVersion);
				}
				catch (Exception ex)
				{
					LogManager.ErrorFormat(ex, "{0}.GetDatabaseversion - Error parsing version ('{1}')", typeof(UpdateScript).FullName, databaseVersion);
					version = new Version();
				}
			}

			return version;
		}

		/// <summary>
		/// Returns true if no message is in database
		/// </summary>
		internal static bool IsDatabaseEmpty(IDbConnection connection)
		{
			// Emptiness is judged only by the MessageInfo row count; no other table is looked at.
			int recordCount = ExecuteScalar<int>(connection, "SELECT COUNT(*) FROM [MessageInfo]");
			return recordCount == 0;
		}

		/// <summary>
		/// Save database version
		/// </summary>
		internal static StatementResult SetDatabaseVersion(IDbConnection connection, Version version)
		{
			// The stored value decides between INSERT and UPDATE. If nothing is stored, a new
			// AppSettings row is inserted with a fresh identifier for the system user; otherwise
			// that user's value is overwritten in place.
			string databaseVersion = ExecuteScalar<string>(connection, "SELECT [Value] FROM [AppSettings] WHERE [Key]='{0}'", Data.SettingsKeyDbVersion);
			StatementResult result = null;

			if (string.IsNullOrEmpty(databaseVersion))
			{
				result = ExecuteNonQuery(connection, "INSERT INTO [AppSettings] ([Id], [UserId], [Key], [Value], [Description]) VALUES ('{0}', '{1}', '{2}', '{3}', '{4}')", DataHelper.GetNewIdentifier(), Data.SystemUserId, Data.SettingsKeyDbVersion, version.ToString(), "System Database Version");
			}
			else
			{
				result = ExecuteNonQuery(connection, "UPDATE [AppSettings] SET [Value] = '{0}' WHERE [Key]='{1}' AND [UserId]='{2}'", version.ToString(), Data.SettingsKeyDbVersion, Data.SystemUserId);
			}

			return result;
        }
        #endregion
    }
}
