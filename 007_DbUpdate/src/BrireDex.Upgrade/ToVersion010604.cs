/*
 * Brings the database to version 1.6.4. It writes the PVS folder settings only on an empty
 * database, registers the VREP and B2B_Vzp RUS message types, and deletes every channel mapping
 * for the PVS channel. It then maps two VREP message types to both the VREP1 and VREP2 channels.
 * Service and mapping inserts are each guarded by an existence check. The PVS mapping delete runs
 * unconditionally. No backup and no restart are requested.
 */
using System;
using ZallaDor.Framework.Common;
using static BrireDex.Business.Consts;
using BrireDex.Business.Model;

namespace BrireDex.Upgrade
{
    /// <summary>
    ///     Verze 1.6.4.0
    /// </summary>
    internal class ToVersion010604 : UpdateScript
    {
        /// <summary>
        /// The target version, held in a static field so Version returns the same instance on every
        /// call.
        /// </summary>
        private static readonly Version s_version = new Version(1, 6, 4, 0);

        public override string Name => "Update Script 1.6.4";

        public override Version Version => s_version;

        public override bool NeedsBackup => false;

        internal override void ExecuteUpdates(ref UpdateScriptResult result)
        {
            UpdateSettings(ref result);
            RegisterNewServices(ref result);
            // The delete targets only the PVS ChannelTypeId, so it does not touch the VREP rows
            // inserted by the next step.
            DeletePVSChannelMappings(ref result);
            InsertVrepChannelMappings(ref result);
            result.RestartNecessary = false;
        }

        private void UpdateSettings(ref UpdateScriptResult scriptResult)
        {
            // On a database that already holds data, these three keys are not written at all, and
            // no result is added.
            if (EngineHelper.IsDatabaseEmpty(DbConnection))
            {
                scriptResult.StatementsResults.Add(UpdateConfigurationKey("PVS_FOLDER_AUTO", @"Messages\General\Auto", "PVS - Složka pro automatické zpracování zpráv"));
                scriptResult.StatementsResults.Add(UpdateConfigurationKey("PVS_FOLDER_ARCHIVE", @"Messages\General\Archive", "PVS - Složka pro archvivaci zpráv"));
                scriptResult.StatementsResults.Add(UpdateConfigurationKey("PVS_FOLDER_MANUAL", @"Messages\General\Manual", "PVS - Složka pro manuální zpracování zpráv"));
            }
        }
        
        /// <summary>
        /// Covers the four pairs of two message types and the VREP1 and VREP2 channels. Each pair
        /// is checked and inserted on its own, so a partly mapped database only gets the missing
        /// rows.
        /// </summary>
        private void InsertVrepChannelMappings(ref UpdateScriptResult scriptResult)
        {
            if (!VrepChannelMappingsExists(MessageType.AdaptaceRusDataProVykazBodu, ChannelTypeIdentifier.VREP1))
            {
                InsertChannelMapping(ref scriptResult, MessageType.AdaptaceRusDataProVykazBodu, ChannelTypeIdentifier.VREP1);
            }
            if (!VrepChannelMappingsExists(MessageType.AdaptaceRusDataProVykazBodu, ChannelTypeIdentifier.VREP2))
            {
                InsertChannelMapping(ref scriptResult, MessageType.AdaptaceRusDataProVykazBodu, ChannelTypeIdentifier.VREP2);
            }
            if (!VrepChannelMappingsExists(MessageType.UpdateRus, ChannelTypeIdentifier.VREP1))
            {
                InsertChannelMapping(ref scriptResult, MessageType.UpdateRus, ChannelTypeIdentifier.VREP1);
            }
            if (!VrepChannelMappingsExists(MessageType.UpdateRus, ChannelTypeIdentifier.VREP2))
            {
                InsertChannelMapping(ref scriptResult, MessageType.UpdateRus, ChannelTypeIdentifier.VREP2);
            }
        }

        /// <summary>
        /// Registers two message types for Partner.VREP and four for Partner.B2B_Vzp, each only
        /// when ServiceIsRegistered reports it missing.
        /// </summary>
        private void RegisterNewServices(ref UpdateScriptResult updateResult)
        {
            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.VREP, MessageType.AdaptaceRusDataProVykazBodu))
            {
                var result = RegisterService(Partner.VREP, MessageType.AdaptaceRusDataProVykazBodu);
                updateResult.StatementsResults.Add(result);
            }
            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.VREP, MessageType.UpdateRus))
            {
                var result = RegisterService(Partner.VREP, MessageType.UpdateRus);
                updateResult.StatementsResults.Add(result);
            }

            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.B2B_Vzp, MessageType.InformaceORUpdatuRus))
            {
                var result = RegisterService(Partner.B2B_Vzp, MessageType.InformaceORUpdatuRus);
                updateResult.StatementsResults.Add(result);
            }

            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.B2B_Vzp, MessageType.PotvrzeniORUpdatuRus))
            {
                var result = RegisterService(Partner.B2B_Vzp, MessageType.PotvrzeniORUpdatuRus);
                updateResult.StatementsResults.Add(result);
            }

            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.B2B_Vzp, MessageType.DosazeneVysledkyZpracovaniRus))
            {
                var result = RegisterService(Partner.B2B_Vzp, MessageType.DosazeneVysledkyZpracovaniRus);
                updateResult.StatementsResults.Add(result);
            }

            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.B2B_Vzp, MessageType.NeuplnostDatRus))
            {
                var result = RegisterService(Partner.B2B_Vzp, MessageType.NeuplnostDatRus);
                updateResult.StatementsResults.Add(result);
            }
        }

        /// <summary>
        /// Both enum values are cast to int before formatting, because ChannelMappings stores
        /// numeric ids. The INSERT names no other columns.
        /// </summary>
        private void InsertChannelMapping(ref UpdateScriptResult scriptResult, MessageType messageType, ChannelTypeIdentifier channelType)
        {
            var executeResult = ExecuteNonQuery("INSERT INTO [ChannelMappings] ([MessageTypeId], [ChannelTypeId]) VALUES ({0}, {1})", (int)messageType, (int)channelType);
            scriptResult.StatementsResults.Add(executeResult);
        }

        /// <summary>
        /// Builds the count query with StringHelper.Format and reads the count through
        /// ExecuteScalar&lt;int&gt;. It returns true only when exactly one row matches: a count of
        /// 0 gives false, and the caller then inserts the mapping.
        /// </summary>
        private bool VrepChannelMappingsExists(MessageType messageType, ChannelTypeIdentifier channelTypeIdentifier)
        {
            var query = StringHelper.Format("SELECT COUNT(*) FROM [ChannelMappings] WHERE [MessageTypeId]={0} AND [ChannelTypeId]={1}",
                (int)messageType, (int)channelTypeIdentifier);
            var result = ExecuteScalar<int>(query);
            return result == 1;
        }

        /// <summary>
        /// Removes every mapping with the PVS channel, whatever its message type. When no such rows
        /// exist it affects zero rows but still adds a result.
        /// </summary>
        private void DeletePVSChannelMappings(ref UpdateScriptResult scriptResult)
        {
            var executeResult = ExecuteNonQuery("DELETE FROM [ChannelMappings] WHERE [ChannelTypeId] = {0}", (int)ChannelTypeIdentifier.PVS);
            scriptResult.StatementsResults.Add(executeResult);
        }
    }
}
