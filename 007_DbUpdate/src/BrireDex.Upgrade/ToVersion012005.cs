/*
 * Upgrades the database to 1.20.5 by registering the CSSZ_HZUPN20V11 service for partner Cssz and
 * mapping that message type to the VREP1 and VREP2 channel types. ExecuteUpdates runs
 * registration, then mappings, then clears the restart flag, all through one UpdateScriptResult
 * passed by reference. Every write is guarded by a lookup, and only executed statements append a
 * StatementResult. A fresh database therefore yields up to three entries, and an already upgraded
 * one yields none.
 */
using System;

using ZallaDor.Framework;
using ZallaDor.Framework.Common;

using BrireDex.Business.Model;


namespace BrireDex.Upgrade
{
    /// <summary>
    /// An executor to upgrade BrireDex to version 1.20.5.
    /// </summary>
    internal class ToVersion012005: UpdateScript
    {
        /// <summary>
        /// The script name.
        /// </summary>
        public override string Name => "Update Script 1.20.5";

        /// <summary>
        /// The version to which the script upgrades BrireDex.
        /// </summary>
        public override Version Version => s_version;

        /// <summary>
        /// Set to true so this script is flagged as needing a backup.
        /// </summary>
        public override bool NeedsBackup => true;

        /// <summary>
        /// Execute the updates.
        /// </summary>
        internal override void ExecuteUpdates(ref UpdateScriptResult result)
        {
            RegisterNewServices(ref result);
            InsertVrepChannelMappings(ref result);
            // Assigned after both steps, so the result reports that no restart is needed.
            result.RestartNecessary = false;
        }

        #region Services

        /// <summary>
        /// Registers the new scheduler tasks.
        /// </summary>
        private void RegisterNewServices(ref UpdateScriptResult updateResult)
        {
            // Skips registration when the CSSZ_HZUPN20V11 service already exists for Cssz.
            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.Cssz, MessageType.CSSZ_HZUPN20V11))
            {
                StatementResult result = RegisterService(Partner.Cssz, MessageType.CSSZ_HZUPN20V11);
                updateResult.StatementsResults.Add(result);
            }
        }
        #endregion

        #region Channes Mappings

        /// <summary>
        /// Each VREP channel type is checked and inserted separately, so either row can be added on
        /// its own.
        /// </summary>
        private void InsertVrepChannelMappings(ref UpdateScriptResult scriptResult)
        {
            //RP o vzp
            if (!VrepChannelMappingsExists(MessageType.CSSZ_HZUPN20V11, ChannelTypeIdentifier.VREP1))
            {
                InsertChannelMapping(ref scriptResult, MessageType.CSSZ_HZUPN20V11, ChannelTypeIdentifier.VREP1);
            }

            if (!VrepChannelMappingsExists(MessageType.CSSZ_HZUPN20V11, ChannelTypeIdentifier.VREP2))
            {
                InsertChannelMapping(ref scriptResult, MessageType.CSSZ_HZUPN20V11, ChannelTypeIdentifier.VREP2);
            }
        }

        private void InsertChannelMapping(ref UpdateScriptResult scriptResult, MessageType messageType, ChannelTypeIdentifier channelType)
        {
            // Casts both enums to their integer ids for the INSERT and records the outcome in the
            // shared result.
            StatementResult result = ExecuteNonQuery("INSERT INTO [ChannelMappings] ([MessageTypeId], [ChannelTypeId]) VALUES ({0}, {1})", (int)messageType, (int)channelType);
            scriptResult.StatementsResults.Add(result);
        }

        private bool VrepChannelMappingsExists(MessageType messageType, ChannelTypeIdentifier channelTypeIdentifier)
        {
            // A count of exactly one matching row is treated as an existing mapping.
            return ExecuteScalar<int>(StringHelper.Format("SELECT COUNT(*) FROM [ChannelMappings] WHERE [MessageTypeId]={0} AND [ChannelTypeId]={1}", (int)messageType, (int)channelTypeIdentifier)) == 1;
        }

        #endregion

        /// <summary>
        /// The target version.
        /// </summary>
        private static readonly Version s_version = new Version(1, 20, 5, 0);
    }
}
