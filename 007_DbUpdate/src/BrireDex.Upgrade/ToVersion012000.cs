/*
 * Upgrades the database to 1.20.0 in three steps that share one UpdateScriptResult. The first step
 * registers CSSZ_PVPOJ21 for partner Cssz and VZPPoint_HOZ and VZPPoint_PPPZ for partner VZPPoint.
 * The second maps CSSZ_PVPOJ21 to the VREP1 and VREP2 channel types. The third writes five VZP
 * Point configuration keys. Registrations and mappings are guarded by existence checks and add a
 * result only when they write, while the configuration keys are written on every run. A database
 * with none of the services or mappings ends with 3 + 2 + 5 = 10 result entries, and a rerun gives
 * 5.
 */
using System;

using ZallaDor.Framework;
using ZallaDor.Framework.Common;

using BrireDex.Business.Model;
using BrireDex.Business.Partners.VZPPoint;


namespace BrireDex.Upgrade
{
    /// <summary>
    /// An executor to upgrade BrireDex to version 1.20.0.
    /// </summary>
    internal class ToVersion012000: UpdateScript
    {
        /// <summary>
        /// The script name.
        /// </summary>
        public override string Name => "Update Script 1.20.0";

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
            // Runs after the guarded steps and contributes five result entries unconditionally.
            UpdateConfigurationKeys(ref result);
            // Set last, so the result never asks for a restart after this script.
            result.RestartNecessary = false;
        }

        #region Services

        /// <summary>
        /// Registers the new scheduler tasks.
        /// </summary>
        private void RegisterNewServices(ref UpdateScriptResult updateResult)
        {
            // Each of the three services has its own check, so a partly registered database gets
            // only the missing ones.
            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.Cssz, MessageType.CSSZ_PVPOJ21))
            {
                StatementResult result = RegisterService(Partner.Cssz, MessageType.CSSZ_PVPOJ21);
                updateResult.StatementsResults.Add(result);
            }

            // The next two services are registered under partner VZPPoint rather than Cssz.
            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.VZPPoint, MessageType.VZPPoint_HOZ))
            {
                StatementResult result = RegisterService(Partner.VZPPoint, MessageType.VZPPoint_HOZ);
                updateResult.StatementsResults.Add(result);
            }

            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.VZPPoint, MessageType.VZPPoint_PPPZ))
            {
                StatementResult result = RegisterService(Partner.VZPPoint, MessageType.VZPPoint_PPPZ);
                updateResult.StatementsResults.Add(result);
            }
        }
        #endregion

        #region Channes Mappings

        /// <summary>
        /// Adds the CSSZ_PVPOJ21 mapping for each VREP channel type that lacks one, at most two
        /// inserts in all.
        /// </summary>
        private void InsertVrepChannelMappings(ref UpdateScriptResult scriptResult)
        {
            //RP o vzp
            if (!VrepChannelMappingsExists(MessageType.CSSZ_PVPOJ21, ChannelTypeIdentifier.VREP1))
            {
                InsertChannelMapping(ref scriptResult, MessageType.CSSZ_PVPOJ21, ChannelTypeIdentifier.VREP1);
            }

            if (!VrepChannelMappingsExists(MessageType.CSSZ_PVPOJ21, ChannelTypeIdentifier.VREP2))
            {
                InsertChannelMapping(ref scriptResult, MessageType.CSSZ_PVPOJ21, ChannelTypeIdentifier.VREP2);
            }
        }
        #endregion

        #region Configuration keys

        /// <summary>
        /// Updates configuration keys.
        /// </summary>
        private void UpdateConfigurationKeys(ref UpdateScriptResult scriptResult)
        {
            // The URL key name comes from VZPPointSettings.UrlKey, while the four folder keys
            // below are named by literals. Each call passes the key, its value and a readable
            // description.
            StatementResult result = UpdateConfigurationKey(VZPPointSettings.UrlKey, "https://point.vzp.cz/kom_brana.phtml", "VZP Point - URL adresa");
            scriptResult.StatementsResults.Add(result);
            // The folder values are relative paths under Messages/VZPPoint, one per folder role:
            // auto, archive, attachments and manual.
            result = UpdateConfigurationKey("VZP_POINT_FOLDER_AUTO", "Messages/VZPPoint/Auto", "VZP Point - Adresář pro automatické načítání zpráv");
            scriptResult.StatementsResults.Add(result);
            result = UpdateConfigurationKey("VZP_POINT_FOLDER_ARCHIVE", "Messages/VZPPoint/Archive", "VZP Point - Adresář pro archivaci odesílaných zpráv");
            scriptResult.StatementsResults.Add(result);
            result = UpdateConfigurationKey("VZP_POINT_FOLDER_ATTACHMENTS", "Messages/VZPPoint/Attachments", "VZP Point - Adresář pro ukládání souborů z přijatých zpráv");
            scriptResult.StatementsResults.Add(result);
            result = UpdateConfigurationKey("VZP_POINT_FOLDER_MANUAL", "Messages/VZPPoint/Manual", "VZP Point - Výchozí adresář pro manuální načítání zpráv");
            // No key is checked before it is written, so this method appends exactly five results
            // on every run.
            scriptResult.StatementsResults.Add(result);
        }
        #endregion

        /// <summary>
        /// Inserts the pair unconditionally and appends the statement's result. Callers check for
        /// the row first.
        /// </summary>
        private void InsertChannelMapping(ref UpdateScriptResult scriptResult, MessageType messageType, ChannelTypeIdentifier channelType)
        {
            StatementResult result = ExecuteNonQuery("INSERT INTO [ChannelMappings] ([MessageTypeId], [ChannelTypeId]) VALUES ({0}, {1})", (int)messageType, (int)channelType);
            scriptResult.StatementsResults.Add(result);
        }

        private bool VrepChannelMappingsExists(MessageType messageType, ChannelTypeIdentifier channelTypeIdentifier)
        {
            // The enum values go in as integer ids, and a count of exactly one means the mapping
            // is present.
            return ExecuteScalar<int>(StringHelper.Format("SELECT COUNT(*) FROM [ChannelMappings] WHERE [MessageTypeId]={0} AND [ChannelTypeId]={1}", (int)messageType, (int)channelTypeIdentifier)) == 1;
        }

        /// <summary>
        /// The target version.
        /// </summary>
        private static readonly Version s_version = new Version(1, 20, 0, 0);
    }
}
