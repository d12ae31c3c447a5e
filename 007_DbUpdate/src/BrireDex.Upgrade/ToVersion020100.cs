/*
 * Upgrades the database to 2.1.0. ExecuteUpdates calls UpdateSettings and then registers the
 * MF_DNEDP5 service for partner Mf when it is not yet registered, before setting the restart flag
 * to false. The shared UpdateScriptResult gains a StatementResult only when the registration
 * actually runs, so a database that already has the service ends with no entries from the
 * registration step.
 */
using System;

using ZallaDor.Framework;
using ZallaDor.Framework.Common;

using BrireDex.Business.Model;


namespace BrireDex.Upgrade
{
    /// <summary>
    /// An executor to upgrade BrireDex to version 2.1.0.
    /// </summary>
    internal class ToVersion020100: UpdateScript
    {
        /// <summary>
        /// The script name.
        /// </summary>
        public override string Name => "Update Script 2.1.0";

        /// <summary>
        /// The version to which the script upgrades BrireDex.
        /// </summary>
        public override Version Version => s_version;

        /// <summary>
        /// Set to false, unlike the preceding scripts in this set, so this script is not flagged as
        /// needing a backup.
        /// </summary>
        public override bool NeedsBackup => false;

        /// <summary>
        /// Execute the updates.
        /// </summary>
        internal override void ExecuteUpdates(ref UpdateScriptResult result)
        {
            // UpdateSettings runs before the service registration, and both receive the same
            // result by reference.
            UpdateSettings(ref result);
            RegisterNewServices(ref result);
            // Set after the steps, so the result reports that no restart is needed.
            result.RestartNecessary = false;
        }

        /// <summary>
        /// Update settings.
        /// </summary>
        private void UpdateSettings(ref UpdateScriptResult scriptResult)
        {
        }

        #region Services

        /// <summary>
        /// Registers the new scheduler tasks.
        /// </summary>
        private void RegisterNewServices(ref UpdateScriptResult updateResult)
        {
            // The lookup keeps MF_DNEDP5 from being registered twice when the script is rerun.
            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.Mf, MessageType.MF_DNEDP5))
            {
                StatementResult result = RegisterService(Partner.Mf, MessageType.MF_DNEDP5);
                // The registration's outcome is appended to the shared result list, giving at most
                // one entry for this step.
                updateResult.StatementsResults.Add(result);
            }
        }
        #endregion

        #region Channes Mappings

        private void InsertChannelMapping(ref UpdateScriptResult scriptResult, MessageType messageType, ChannelTypeIdentifier channelType)
        {
            StatementResult result = ExecuteNonQuery("INSERT INTO [ChannelMappings] ([MessageTypeId], [ChannelTypeId]) VALUES ({0}, {1})", (int)messageType, (int)channelType);
            scriptResult.StatementsResults.Add(result);
        }

        private bool VrepChannelMappingsExists(MessageType messageType, ChannelTypeIdentifier channelTypeIdentifier)
        {
            return ExecuteScalar<int>(StringHelper.Format("SELECT COUNT(*) FROM [ChannelMappings] WHERE [MessageTypeId]={0} AND [ChannelTypeId]={1}", (int)messageType, (int)channelTypeIdentifier)) == 1;
        }

        #endregion

        #region PVS to PLZ

        /// <summary>
        /// Delete ChannelMappings for PVS channel
        /// </summary>
        private void DeletePVSChannelMappings(ref UpdateScriptResult scriptResult)
        {
            StatementResult result = ExecuteNonQuery("DELETE FROM [ChannelMappings] WHERE [ChannelTypeId] = {0}", (int)ChannelTypeIdentifier.PVS);
            scriptResult.StatementsResults.Add(result);
        }

        #endregion

        /// <summary>
        /// The target version.
        /// </summary>
        private static readonly Version s_version = new Version(2, 1, 0, 0);
    }
}
