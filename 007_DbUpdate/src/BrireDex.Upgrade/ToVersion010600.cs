/*
 * Update script for version 1.6.0, which asks for a backup and a restart. It creates three channel
 * tables, each with its primary key, and seeds ChannelTypes with three rows. It removes the
 * PVS_URL key, widens MessageStateText where needed, and adds ErrorCode to PvsMessageInfo, filling
 * it from existing data. It then adds a MessageInfo index and maps nine Cssz message types to all
 * three channel types. Every step checks for existing objects first, so a run that stopped partway
 * can be repeated.
 */
using System;
using System.Data.SqlServerCe;

using ZallaDor.Framework.Common;

using static BrireDex.Business.Consts;
using BrireDex.Business.Model;
using BrireDex.Business.Utility;

using BrireDex.Upgrade.Model;

namespace BrireDex.Upgrade
{
	internal class ToVersion010600 : UpdateScript
	{
		private static readonly Version s_version = new Version(1, 6, 0, 0);

		public override string Name
		{
			get { return "Update Script 1.6.0"; }
		}

		public override Version Version
		{
			get { return s_version; }
		}

		/// <summary>
		/// Declares that this schema-changing script requires a backup before it runs.
		/// </summary>
		public override bool NeedsBackup
		{
			get { return true; }
		}

		#region Methods

		internal override void ExecuteUpdates(ref UpdateScriptResult result)
		{
			// The order matters: the tables must exist before the mappings are inserted, and
			// ErrorCode must be added before its migration runs.
			CreateChannelsTable(ref result);
			CreateChannelMappingsTable(ref result);
			CreateChannelUsingsTable(ref result);

			UpdateConfigurationKeys(ref result);
			UpdateMessageStateColumns(ref result);
			UpdatePvsMessageInfoTable(ref result);
			CreateMessageInfoIndex(ref result);
			InsertVrepChannelMappings(ref result);

			// A restart is requested after this script, unlike the neighbouring scripts.
			result.RestartNecessary = true;
		}

		private void CreateChannelsTable(ref UpdateScriptResult scriptResult)
		{
			if (!EngineHelper.SqlCe.TableExits(DbConnection, "ChannelTypes"))
			{
				// The table is created without a key and the primary key is added in a separate
				// guarded step, so a run that created the table but failed on the key can still
				// add the key later.
				var result = ExecuteNonQuery(@"CREATE TABLE [ChannelTypes](
	[ID]   INT NOT NULL,
	[Name] NVARCHAR  (20) NOT NULL,
	[Url]  NVARCHAR (200) NOT NULL,
	[DefaultUrl]  NVARCHAR (200) NOT NULL)");
				scriptResult.StatementsResults.Add(result);
			}

			if (!EngineHelper.SqlCe.IndexExists(DbConnection, "ChannelTypes", "PK_ChannelTypes"))
			{
				var result = ExecuteNonQuery("ALTER TABLE [ChannelTypes] ADD CONSTRAINT [PK_ChannelTypes] PRIMARY KEY ([Id])");
				scriptResult.StatementsResults.Add(result);
			}

			// The guard checks the enum value while the INSERT hard-codes ID 1; the two must stay
			// equal, or the row is inserted again on every run. The same applies to IDs 2 and 3
			// below.
			if (!EngineHelper.SqlCe.RecordExists(DbConnection, "ChannelTypes", (int) ChannelTypeIdentifier.PVS))
			{
				var result = ExecuteNonQuery("INSERT INTO [ChannelTypes] ([ID], [Name], [Url], [DefaultUrl]) VALUES (1, 'PVS', 'https://bezpecne.podani.gov.cz/submission', 'https://bezpecne.podani.gov.cz/submission')");
				scriptResult.StatementsResults.Add(result);
			}

			if (!EngineHelper.SqlCe.RecordExists(DbConnection, "ChannelTypes", (int)ChannelTypeIdentifier.VREP1))
			{
				var result = ExecuteNonQuery("INSERT INTO [ChannelTypes] ([ID], [Name], [Url], [DefaultUrl]) VALUES (2, 'VREP 1', 'https://vrep1.cssz.cz/VREP/submission', 'https://vrep1.cssz.cz/VREP/submission')");
				scriptResult.StatementsResults.Add(result);
			}

			if (!EngineHelper.SqlCe.RecordExists(DbConnection, "ChannelTypes", (int)ChannelTypeIdentifier.VREP2))
			{
				var result = ExecuteNonQuery("INSERT INTO [ChannelTypes] ([ID], [Name], [Url], [DefaultUrl]) VALUES (3, 'VREP 2', 'https://vrep2.cssz.cz/VREP/submission', 'https://vrep2.cssz.cz/VREP/submission')");
				scriptResult.StatementsResults.Add(result);
			}
		}
		private void CreateChannelMappingsTable(ref UpdateScriptResult scriptResult)
		{
			if (!EngineHelper.SqlCe.TableExits(DbConnection, "ChannelMappings"))
			{
				var result = ExecuteNonQuery(@"CREATE TABLE [ChannelMappings](
	[MessageTypeId] INT NOT NULL,
	[ChannelTypeId] INT NOT NULL)");
				scriptResult.StatementsResults.Add(result);
			}

			if (!EngineHelper.SqlCe.IndexExists(DbConnection, "ChannelMappings", "PK_ChannelMappings"))
			{
				// The key spans both columns, so one message type can be mapped to several channel
				// types, but each pair only once.
				var result = ExecuteNonQuery("ALTER TABLE [ChannelMappings] ADD CONSTRAINT [PK_ChannelMappings] PRIMARY KEY ([MessageTypeId], [ChannelTypeId])");
				scriptResult.StatementsResults.Add(result);
			}
		}
		private void CreateChannelUsingsTable(ref UpdateScriptResult scriptResult)
		{
			if (!EngineHelper.SqlCe.TableExits(DbConnection, "ChannelUsings"))
			{
				var result = ExecuteNonQuery(@"CREATE TABLE [ChannelUsings](
	[MessageTypeId] INT NOT NULL,
	[ChannelTypeId] INT NOT NULL)");
				scriptResult.StatementsResults.Add(result);
			}

			if (!EngineHelper.SqlCe.IndexExists(DbConnection, "ChannelUsings", "PK_ChannelUsings"))
			{
				// Here the key is MessageTypeId alone, which limits ChannelUsings to one row per
				// message type, unlike ChannelMappings.
				var result = ExecuteNonQuery("ALTER TABLE [ChannelUsings] ADD CONSTRAINT [PK_ChannelUsings] PRIMARY KEY ([MessageTypeId])");
				scriptResult.StatementsResults.Add(result);
			}
		}

		private void UpdateConfigurationKeys(ref UpdateScriptResult scriptResult)
		{
			// The deletion outcome is recorded unconditionally, whether or not the key existed.
			var result = DeleteConfigurationKey("PVS_URL");
			scriptResult.StatementsResults.Add(result);
		}

		private void UpdateMessageStateColumns(ref UpdateScriptResult scriptResult)
		{
			var r1 = UpdateMessageStateColumn("MessageInfo", 400);
			var r2 = UpdateMessageStateColumn("MessageInfoDetail", 400);
			scriptResult.StatementsResults.Add(r1);
			scriptResult.StatementsResults.Add(r2);
		}
		private StatementResult UpdateMessageStateColumn(string tableName, int newLength)
		{
			StatementResult result = null;
			// The current declared length decides the action. At 200 the column is altered to
			// NVARCHAR(400); at 400 or more nothing runs.
			int currentLength = ExecuteScalar<int>("SELECT CHARACTER_MAXIMUM_LENGTH FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME='{0}' AND COLUMN_NAME='MessageStateText'", tableName);
			if (currentLength < newLength)
			{
				result = ExecuteNonQuery("ALTER TABLE [{0}] ALTER COLUMN [MessageStateText] NVARCHAR({1});", tableName, newLength);
			}
			else
			{
				// When no change is needed, a success result with zero rows and the same statement
				// text is made, so the results list the statement in both cases.
				result = new StatementResult { RowsAffected = 0, State = StatementState.Sucess, Statement = string.Format("ALTER TABLE [{0}] ALTER COLUMN [MessageStateText] NVARCHAR({1});", tableName, newLength), Error = null };
			}
			return result;
		}

		private void UpdatePvsMessageInfoTable(ref UpdateScriptResult scriptResult)
		{
			if (!EngineHelper.SqlCe.ColumnExits(DbConnection, "PvsMessageInfo", "ErrorCode"))
			{
				var result = ExecuteNonQuery("ALTER TABLE [PvsMessageInfo] ADD COLUMN [ErrorCode] NVARCHAR(40) NULL");
				scriptResult.StatementsResults.Add(result);

				// Existing error codes are migrated only right after the column was added
				// successfully. Once the column exists, later runs skip both steps.
				if (result.State == StatementState.Sucess)
				{
					MigrateExistingErrorCodes(ref scriptResult);
				}
			}
		}

		private void MigrateExistingErrorCodes(ref UpdateScriptResult scriptResult)
		{
			// The whole migration is reported as one result with a descriptive statement label
			// rather than real SQL.
			var result = new StatementResult { Statement = "CUSTOM UPDATE [PvsMessageInfo] TABLE" };

			try
			{
				var pvsMessageInfoData = PvsMessageInfoDetailDal.GetResultResponseStatemenets(DbConnection);
				foreach (var item in pvsMessageInfoData)
				{
					// Single quotes are doubled so the code fits inside a SQL string literal; for
					// example, O'Brien becomes O''Brien.
					string errorCode = item.ErrorCode == null ? null : item.ErrorCode.Replace("'", "''");
					// The individual UPDATE outcomes are not inspected; only an exception thrown
					// during the loop or the data fetch marks the combined result as an error.
					ExecuteNonQuery("UPDATE [PvsMessageInfo] SET [ErrorCode]='{0}' WHERE [Id]='{1}'", errorCode, item.PvsMessageInfoId);
				}

				// RowsAffected is the number of items fetched, not a count of the rows each UPDATE
				// changed.
				result.RowsAffected = pvsMessageInfoData.Count;
				result.State = StatementState.Sucess;
				result.Error = null;
			}
			catch (Exception e)
			{
				result.RowsAffected = 0;
				result.State = StatementState.Error;
				result.Error = e;
			}

			scriptResult.StatementsResults.Add(result);
		}

		private void CreateMessageInfoIndex(ref UpdateScriptResult scriptResult)
		{
			// The index on MessageTypeId and IsDeleted is created only if an index with that name
			// is absent.
			if (!EngineHelper.SqlCe.IndexExists(DbConnection, "MessageInfo", "IX_MessageInfo_IX4"))
			{
				var result = ExecuteNonQuery("CREATE NONCLUSTERED INDEX [IX_MessageInfo_IX4] ON [MessageInfo] ([MessageTypeId] ASC, [IsDeleted] ASC)");
				scriptResult.StatementsResults.Add(result);
			}
		}

        private void InsertVrepChannelMappings(ref UpdateScriptResult scriptResult)
		{
			// Nine message types times three channel types give up to 27 mapping rows.
			InsertVrepChannelMapping(ref scriptResult, MessageType.CSSZ_ELDP09);
			InsertVrepChannelMapping(ref scriptResult, MessageType.CSSZ_OSVC);
			InsertVrepChannelMapping(ref scriptResult, MessageType.CSSZ_OSVC_2009);
			InsertVrepChannelMapping(ref scriptResult, MessageType.CSSZ_ONZ);
			InsertVrepChannelMapping(ref scriptResult, MessageType.CSSZ_POS09);
			InsertVrepChannelMapping(ref scriptResult, MessageType.CSSZ_PVPOJ10);
			InsertVrepChannelMapping(ref scriptResult, MessageType.CSSZ_NEMPRI10);
			InsertVrepChannelMapping(ref scriptResult, MessageType.CSSZ_PVPOJ11);
			InsertVrepChannelMapping(ref scriptResult, MessageType.CSSZ_OSVC_2010);
		}


		/// <summary>
		/// Each pair is checked separately, so only the missing pairs are inserted and existing
		/// ones are left alone.
		/// </summary>
		private void InsertVrepChannelMapping(ref UpdateScriptResult scriptResult, MessageType messageType)
		{
			if (!VrepChannelMappingsExists(messageType, ChannelTypeIdentifier.PVS))
			{
				InsertVrepChannelMapping(ref scriptResult, messageType, ChannelTypeIdentifier.PVS);
			}

			if (!VrepChannelMappingsExists(messageType, ChannelTypeIdentifier.VREP1))
			{
				InsertVrepChannelMapping(ref scriptResult, messageType, ChannelTypeIdentifier.VREP1);
			}

			if (!VrepChannelMappingsExists(messageType, ChannelTypeIdentifier.VREP2))
			{
				InsertVrepChannelMapping(ref scriptResult, messageType, ChannelTypeIdentifier.VREP2);
			}
		}

		private void InsertVrepChannelMapping(ref UpdateScriptResult scriptResult, MessageType messageType, ChannelTypeIdentifier channelType)
		{
			var result = ExecuteNonQuery("INSERT INTO [ChannelMappings] ([MessageTypeId], [ChannelTypeId]) VALUES ({0}, {1})", (int)messageType, (int)channelType);
			scriptResult.StatementsResults.Add(result);
		}

		private bool VrepChannelMappingsExists(MessageType messageType, ChannelTypeIdentifier channelTypeIdentifier)
		{
			// With the two-column primary key the count is 0 or 1, so == 1 means the pair is
			// present.
			return ExecuteScalar<int>("SELECT COUNT(*) FROM [ChannelMappings] WHERE [MessageTypeId]={0} AND [ChannelTypeId]={1}", (int)messageType, (int)channelTypeIdentifier) == 1;
		}
        #endregion
    }
}
