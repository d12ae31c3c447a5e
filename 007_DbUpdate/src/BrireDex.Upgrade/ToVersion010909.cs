/*
 * Brings the database to version 1.9.9 by registering eleven message types for Partner.Mf as
 * services. ExecuteUpdates is the entry point: it runs the settings step, then the service
 * registration, then clears RestartNecessary on the shared result. Every registration is guarded
 * by an EngineHelper.SqlCe.ServiceIsRegistered lookup on the inherited DbConnection, so running
 * the script against a database that already holds some of the services only adds the missing
 * ones. Each StatementResult produced by an insert is appended to the StatementsResults list of
 * the result object that the caller passes in by reference.
 */
using System;
using ZallaDor.Framework.Common;
using BrireDex.Business.Model;

namespace BrireDex.Upgrade
{
	/// <summary>
	/// Upgrades the application to version 1.9.9.
	/// </summary>
	internal class ToVersion010909 : UpdateScript
	{
		#region Public Members

		/// <summary>
		/// <see cref="UpdateScript.Name"/>
		/// </summary>
		public override string Name
		{
			get
			{
				// Fixed display name; its numbers match s_version, so the name and the value that
				// Version reports stay in step.
				return "Update Script 1.9.9";
			}
		}

		/// <summary>
		/// <see cref="UpdateScript.Version"/>
		/// </summary>
		public override Version Version
		{
			get
			{
				return s_version;
			}
		}

		/// <summary>
		/// <see cref="UpdateScript.NeedsBackup"/>
		/// </summary>
		public override Boolean NeedsBackup
		{
			get
			{
				// No backup is requested for this script, whereas the 1.10.0 and 1.17.0 scripts
				// return true.
				return false;
			}
		}

		#endregion


		#region Internal Members

		/// <summary>
		/// <see cref="UpdateScript.ExecuteUpdates"/>
		/// </summary>
		internal override void ExecuteUpdates(ref UpdateScriptResult result)
		{
			UpdateSettings(ref result);
			// Registration appends one StatementResult to result.StatementsResults for each
			// service it actually inserts; services that are already registered leave no entry.
			RegisterNewServices(ref result);
			// This is set only after both steps return, so if either step throws, the flag keeps
			// whatever value it had.
			result.RestartNecessary = false;
		}

		#endregion
		#region Private Members

		private void UpdateSettings(ref UpdateScriptResult scriptResult)
		{
		}

		/// <summary>
		/// Registers new EET11 services
		/// </summary>
		/// <param name="updateResult">Result of the update phase - used for insertion of statement results to be presented to the user.</param>
		private void RegisterNewServices(ref UpdateScriptResult updateResult)
		{
			// The lookup before the insert keeps the script repeatable: on a database where
			// MF_DPHKH1 is already registered for Partner.Mf, this block does nothing and adds no
			// StatementResult.
			if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.Mf, MessageType.MF_DPHKH1))
			{
				StatementResult insertStatement = RegisterService(Partner.Mf, MessageType.MF_DPHKH1);
				// Adds the outcome of the insert to the list that the caller reads back through
				// the ref parameter.
				updateResult.StatementsResults.Add(insertStatement);
			}

			if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.Mf, MessageType.MF_FATHLA))
			{
				StatementResult insertStatement = RegisterService(Partner.Mf, MessageType.MF_FATHLA);
				updateResult.StatementsResults.Add(insertStatement);
			}

			if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.Mf, MessageType.MF_IRSPH1))
			{
				StatementResult insertStatement = RegisterService(Partner.Mf, MessageType.MF_IRSPH1);
				updateResult.StatementsResults.Add(insertStatement);
			}

			// From here on the message types carry a _2015 suffix, and each follows the same
			// check-then-register pattern with Partner.Mf.
			if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.Mf, MessageType.MF_DNEDP4_2015))
			{
				StatementResult insertStatement = RegisterService(Partner.Mf, MessageType.MF_DNEDP4_2015);
				updateResult.StatementsResults.Add(insertStatement);
			}

			if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.Mf, MessageType.MF_DPPDP7_2015))
			{
				StatementResult insertStatement = RegisterService(Partner.Mf, MessageType.MF_DPPDP7_2015);
				updateResult.StatementsResults.Add(insertStatement);
			}

			if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.Mf, MessageType.MF_PDSHL1_2015))
			{
				StatementResult insertStatement = RegisterService(Partner.Mf, MessageType.MF_PDSHL1_2015);
				updateResult.StatementsResults.Add(insertStatement);
			}

			if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.Mf, MessageType.MF_PDSNA1_2015))
			{
				StatementResult insertStatement = RegisterService(Partner.Mf, MessageType.MF_PDSNA1_2015);
				updateResult.StatementsResults.Add(insertStatement);
			}

			if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.Mf, MessageType.MF_DPSVD2_2015))
			{
				StatementResult insertStatement = RegisterService(Partner.Mf, MessageType.MF_DPSVD2_2015);
				updateResult.StatementsResults.Add(insertStatement);
			}

			if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.Mf, MessageType.MF_DPZVD6_2015))
			{
				StatementResult insertStatement = RegisterService(Partner.Mf, MessageType.MF_DPZVD6_2015);
				updateResult.StatementsResults.Add(insertStatement);
			}

			if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.Mf, MessageType.MF_DSLDP1_2015))
			{
				StatementResult insertStatement = RegisterService(Partner.Mf, MessageType.MF_DSLDP1_2015);
				updateResult.StatementsResults.Add(insertStatement);
			}

            // This is the last of the eleven guarded registrations; adding a new Mf service means
            // repeating this check, register and append block with its message type.
            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.Mf, MessageType.MF_PDSVD1_2015))
            {
                StatementResult insertStatement = RegisterService(Partner.Mf, MessageType.MF_PDSVD1_2015);
                updateResult.StatementsResults.Add(insertStatement);
            }
        }

        /// <summary>
        /// Insert a channel mapping
        /// </summary>
        /// <param name="scriptResult">Script Result</param>
        /// <param name="messageType">The message type of the application</param>
        /// <param name="channelType">Channel identifier for the application</param>
        private void InsertChannelMapping(ref UpdateScriptResult scriptResult, MessageType messageType, ChannelTypeIdentifier channelType)
		{
			StatementResult statementResult = ExecuteNonQuery("INSERT INTO [ChannelMappings] ([MessageTypeId], [ChannelTypeId]) VALUES ({0}, {1})", (Int32)messageType, (Int32)channelType);
			scriptResult.StatementsResults.Add(statementResult);
		}

		/// <summary>
		/// Checks if there's already a vTER RS 2.0 channel mapping
		/// </summary>
		/// <param name="messageType">Type of the message.</param>
		/// <param name="channelTypeIdentifier"></param>
		/// <returns></returns>
		private Boolean VrepChannelMappingsExists(MessageType messageType, ChannelTypeIdentifier channelTypeIdentifier)
		{
			return ExecuteScalar<Int32>(StringHelper.Format("SELECT COUNT(*) FROM [ChannelMappings] WHERE [MessageTypeId]={0} AND [ChannelTypeId]={1}", (Int32)messageType, (Int32)channelTypeIdentifier)) == 1;
		}

		/// <summary>
		/// Deletes PVS channel mapping
		/// </summary>
		/// <param name="scriptResult">Script Result</param>
		private void DeletePVSChannelMappings(ref UpdateScriptResult scriptResult)
		{
			StatementResult statementResult = ExecuteNonQuery("DELETE FROM [ChannelMappings] WHERE [ChannelTypeId] = {0}", (Int32)ChannelTypeIdentifier.PVS);
			scriptResult.StatementsResults.Add(statementResult);
		}
		#endregion

		#region Constructors

		/// <summary>
		/// <see cref="UpdateScript.UpdateScript()"/>
		/// </summary>
		public ToVersion010909()
		{

		}
		#endregion

		#region Fields

		/// <summary>
		/// <see cref="ToVersion011800.Version"/>
		/// </summary>
		private static readonly Version s_version = new Version(1, 9, 9, 0);
		#endregion
	}
}
