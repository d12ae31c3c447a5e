using System;
using ZallaDor.Framework.Common;
using BrireDex.Business.Consts;
using BrireDex.Business.Model;

namespace BrireDex.Upgrade
{
    /// <summary>
    ///     Verze 1.6.4.0
    /// </summary>
    internal class ToVersion010604 : UpdateScript
    {
        private static readonly Version s_version = new Version(1, 6, 4, 0);

        public override string Name => "Update Script 1.6.4";

        public override Version Version => s_version;

        public override bool NeedsBackup => false;

        internal override void ExecuteUpdates(ref UpdateScriptResult result)
        {
            UpdateSettings(ref result);
            RegisterNewServices(ref result);
            DeletePVSChannelMappings(ref result);
            InsertVrepChannelMappings(ref result);
            result.RestartNecessary = false;
        }

        private void UpdateSettings(ref UpdateScriptResult scriptResult)
        {
            if (EngineHelper.IsDatabaseEmpty(DbConnection))
            {
                UpdateConfigurationKey("PVS_FOLDER_AUTO", @"Messages\General\Auto", "VZP - Složka pro automatické zpracování zpráv");
                UpdateConfigurationKey("PVS_FOLDER_ARCHIVE", @"Messages\General\Archive", "VZP - Složka pro archvivaci zpráv");
                UpdateConfigurationKey("PVS_FOLDER_MANUAL", @"Messages\General\Manual", "VZP - Složka pro manuální zpracování zpráv");
            }
        }
        
        private void InsertVrepChannelMappings(ref UpdateScriptResult scriptResult)
        {
            if (!VrepChannelMappingsExists(MessageType.AdaptaceRusDataProVykazBodu, ChannelTypeIdentifier.WindowsService))
            {
                InsertChannelMapping(ref scriptResult, MessageType.AdaptaceRusDataProVykazBodu, ChannelTypeIdentifier.WindowsService);
            }
            if (!VrepChannelMappingsExists(MessageType.AdaptaceRusDataProVykazBodu, ChannelTypeIdentifier.WindowsForm))
            {
                InsertChannelMapping(ref scriptResult, MessageType.AdaptaceRusDataProVykazBodu, ChannelTypeIdentifier.WindowsForm);
            }
            if (!VrepChannelMappingsExists(MessageType.UpdateRus, ChannelTypeIdentifier.WindowsService))
            {
                InsertChannelMapping(ref scriptResult, MessageType.UpdateRus, ChannelTypeIdentifier.WindowsService);
            }
            if (!VrepChannelMappingsExists(MessageType.UpdateRus, ChannelTypeIdentifier.WindowsForm))
            {
                InsertChannelMapping(ref scriptResult, MessageType.UpdateRus, ChannelTypeIdentifier.WindowsForm);
            }
        }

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

            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.VZP, MessageType.InformaceORUpdatuRus))
            {
                var result = RegisterService(Partner.VZP, MessageType.InformaceORUpdatuRus);
                updateResult.StatementsResults.Add(result);
            }

            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.VZP, MessageType.PotvrzeniORUpdatuRus))
            {
                var result = RegisterService(Partner.VZP, MessageType.PotvrzeniORUpdatuRus);
                updateResult.StatementsResults.Add(result);
            }

            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.VZP, MessageType.DosazeneVysledkyZpracovaniRus))
            {
                var result = RegisterService(Partner.VZP, MessageType.DosazeneVysledkyZpracovaniRus);
                updateResult.StatementsResults.Add(result);
            }

            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.VZP, MessageType.NeuplnostDatRus))
            {
                var result = RegisterService(Partner.VZP, MessageType.NeuplnostDatRus);
                updateResult.StatementsResults.Add(result);
            }
        }

        private void InsertChannelMapping(ref UpdateScriptResult scriptResult, MessageType messageType, ChannelTypeIdentifier channelType)
        {
            var executeResult = ExecuteNonQuery("INSERT INTO [ChannelMappings] ([MessageTypeId], [ChannelTypeId]) VALUES ({0}, {1})", (int)messageType, (int)channelType);
            scriptResult.StatementsResults.Add(executeResult);
        }

        private bool VrepChannelMappingsExists(MessageType messageType, ChannelTypeIdentifier channelTypeIdentifier)
        {
            var query = StringHelper.Format("SELECT COUNT(*) FROM [ChannelMappings] WHERE [MessageTypeId]={0} AND [ChannelTypeId]={1}",
                (int)messageType, (int)channelTypeIdentifier);
            var result = ExecuteScalar<int>(query);
            return result == 1;
        }

        private void DeletePVSChannelMappings(ref UpdateScriptResult scriptResult)
        {
            var executeResult = ExecuteNonQuery("DELETE FROM [ChannelMappings] WHERE [ChannelTypeId] = {0}", 1);
            scriptResult.StatementsResults.Add(executeResult);
        }
    }
}
