/*
 * Update script for version 1.16.1 that registers the Mf services MF_DPFDP5_2019 and
 * MF_DPPDP8_2019 when ServiceIsRegistered reports them absent. It explicitly declares that no
 * backup is needed. An outcome is added to the result only for a registration that actually ran,
 * and no restart is requested.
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
	internal class ToVersion011601 : UpdateScript
	{
		private static readonly Version s_version = new Version(1, 16, 1, 0);

		public override string Name
		{
			get { return "Update Script 1.16.1"; }
		}

		public override Version Version
		{
			get { return s_version; }
		}

		/// <summary>
		/// Overrides NeedsBackup to return false, so this script declares that it does not need a
		/// backup.
		/// </summary>
		public override bool NeedsBackup
		{
			get { return false; }
		}


		#region Methods

		internal override void ExecuteUpdates(ref UpdateScriptResult result)
		{
			RegisterNewServices(ref result);

			result.RestartNecessary = false;
		}

		#endregion

		#region Private

		private void RegisterNewServices(ref UpdateScriptResult updateResult)
		{
			// Each service is checked and registered on its own, so if one is already present the
			// other can still be added.
			if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.Mf, MessageType.MF_DPFDP5_2019))
			{
				StatementResult stmResult = RegisterService(Partner.Mf, MessageType.MF_DPFDP5_2019);
				updateResult.StatementsResults.Add(stmResult);
			}

			if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.Mf, MessageType.MF_DPPDP8_2019))
			{
				StatementResult stmResult = RegisterService(Partner.Mf, MessageType.MF_DPPDP8_2019);
				updateResult.StatementsResults.Add(stmResult);
			}
		}
		
		private void InsertChannelMapping(ref UpdateScriptResult scriptResult, MessageType messageType, ChannelTypeIdentifier channelType)
		{
			var result = ExecuteNonQuery("INSERT INTO [ChannelMappings] ([MessageTypeId], [ChannelTypeId]) VALUES ({0}, {1})", (int)messageType, (int)channelType);
			scriptResult.StatementsResults.Add(result);
		}

		private bool VrepChannelMappingsExists(MessageType messageType, ChannelTypeIdentifier channelTypeIdentifier)
		{
			return ExecuteScalar<int>("SELECT COUNT(*) FROM [ChannelMappings] WHERE [MessageTypeId]={0} AND [ChannelTypeId]={1}", (int)messageType, (int)channelTypeIdentifier) == 1;
		}

		#endregion
	}
}
