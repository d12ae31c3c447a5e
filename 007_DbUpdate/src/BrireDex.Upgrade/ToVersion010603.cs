/*
 * Brings the database to version 1.6.3. It removes the Development_* message types from the portal
 * partners other than Partner.Test and registers the LocalDevelopment_* types plus those
 * Development_* types for Partner.Test. It then creates the VzpMessageInfo and
 * VzpMessageInfoDetail tables and writes the VZP B2B settings. ExecuteUpdates runs these steps in
 * order, and each adds its statement results to the shared UpdateScriptResult. The script asks for
 * a backup beforehand and reports that no restart is needed.
 */
using System;
using ZallaDor.Framework.Common;
using static BrireDex.Business.Consts;
using BrireDex.Business.Model;

namespace BrireDex.Upgrade
{
    /// <summary>
    ///     Verze 1.6.3.0
    /// </summary>
    internal class ToVersion010603 : UpdateScript
    {
        /// <summary>
        /// The target version, held in a static field so Version returns the same instance on every
        /// call.
        /// </summary>
        private static readonly Version s_version = new Version(1, 6, 3, 0);

        public override string Name => "Update Script 1.6.3";

        public override Version Version => s_version;

        /// <summary>
        /// Asks the runner for a database backup before this script executes.
        /// </summary>
        public override bool NeedsBackup => true;

        internal override void ExecuteUpdates(ref UpdateScriptResult result)
        {
            // Unregistering comes before registering. Partner.Test is skipped in the removal loop,
            // so its three Development_* registrations are never removed and then re-added.
            UnRegisterServices(ref result);
            RegisterNewServices(ref result);
            // Must run before the detail table step, because that table's foreign key references
            // VzpMessageInfo(Id).
            CreateVzpMessageInfoTable(ref result);
            CreateVzpMessageInfoDetailTable(ref result);
            UpdateSettings(ref result);
            result.RestartNecessary = false;
        }

        /// <summary>
        /// Walks Data.PortalZpPartners and, for each partner except Partner.Test, removes the three
        /// Development_* types that ServiceIsRegistered reports as present. Absent types add no
        /// result.
        /// </summary>
        private void UnRegisterServices(ref UpdateScriptResult updateResult)
        {
            foreach (var partner in Data.PortalZpPartners)
            {
                // Partner.Test is left out because RegisterNewServices gives it these same three
                // types.
                if (partner != Partner.Test)
                {
                    if (EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, partner, MessageType.Development_Validate))
                    {
                        var result = UnRegisterService(partner, MessageType.Development_Validate);
                        updateResult.StatementsResults.Add(result);
                    }
                    if (EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, partner, MessageType.Development_Echo))
                    {
                        var result = UnRegisterService(partner, MessageType.Development_Echo);
                        updateResult.StatementsResults.Add(result);
                    }
                    if (EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, partner, MessageType.Development_ReceiveAllTypes))
                    {
                        var result = UnRegisterService(partner, MessageType.Development_ReceiveAllTypes);
                        updateResult.StatementsResults.Add(result);
                    }
                }
            }
            
            // Partner.Development is handled after the loop, for its simulation request type.
            if (EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.Development, MessageType.Development_SimulationRequestGet))
            {
                var result = UnRegisterService(Partner.Development, MessageType.Development_SimulationRequestGet);
                updateResult.StatementsResults.Add(result);
            }
            if (EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.Development, MessageType.Development_SimulationRequestGet))
            {
                var result = UnRegisterService(Partner.Development, MessageType.Development_SimulationRequestGet);
                updateResult.StatementsResults.Add(result);
            }
        }

        /// <summary>
        /// Registers five LocalDevelopment_* types for Partner.LocalDevelopment and three
        /// Development_* types for Partner.Test. Each is registered only when ServiceIsRegistered
        /// reports it missing.
        /// </summary>
        private void RegisterNewServices(ref UpdateScriptResult updateResult)
        {
            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.LocalDevelopment, MessageType.LocalDevelopment_SimulationRequestGet))
            {
                var result = RegisterService(Partner.LocalDevelopment, MessageType.LocalDevelopment_SimulationRequestGet);
                updateResult.StatementsResults.Add(result);
            }
            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.LocalDevelopment, MessageType.LocalDevelopment_SimulationResponseSend))
            {
                var result = RegisterService(Partner.LocalDevelopment, MessageType.LocalDevelopment_SimulationResponseSend);
                updateResult.StatementsResults.Add(result);
            }
            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.LocalDevelopment, MessageType.LocalDevelopment_SimulationResponseGet))
            {
                var result = RegisterService(Partner.LocalDevelopment, MessageType.LocalDevelopment_SimulationResponseGet);
                updateResult.StatementsResults.Add(result);
            }
            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.LocalDevelopment, MessageType.LocalDevelopment_SimulationRequestSend))
            {
                var result = RegisterService(Partner.LocalDevelopment, MessageType.LocalDevelopment_SimulationRequestSend);
                updateResult.StatementsResults.Add(result);
            }
            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.LocalDevelopment, MessageType.LocalDevelopment_Echo))
            {
                var result = RegisterService(Partner.LocalDevelopment, MessageType.LocalDevelopment_Echo);
                updateResult.StatementsResults.Add(result);
            }

            // These are the three types removed from the other portal partners above, so after
            // this script Partner.Test still has them.
            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.Test, MessageType.Development_Validate))
            {
                var result = RegisterService(Partner.Test, MessageType.Development_Validate);
                updateResult.StatementsResults.Add(result);
            }
            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.Test, MessageType.Development_Echo))
            {
                var result = RegisterService(Partner.Test, MessageType.Development_Echo);
                updateResult.StatementsResults.Add(result);
            }
            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.Test, MessageType.Development_ReceiveAllTypes))
            {
                var result = RegisterService(Partner.Test, MessageType.Development_ReceiveAllTypes);
                updateResult.StatementsResults.Add(result);
            }
        }

        private void CreateVzpMessageInfoTable(ref UpdateScriptResult scriptResult)
        {
            // The table, its primary key and its foreign key are created together, and only in the
            // run that creates the table. An existing VzpMessageInfo table does not get its
            // constraints added here.
            if (!EngineHelper.SqlCe.TableExits(DbConnection, "VzpMessageInfo"))
            {
                var result = ExecuteNonQuery(@"CREATE TABLE [VzpMessageInfo] ([Id] uniqueidentifier  NOT NULL  
                    , [MessageInfoId] uniqueidentifier  NOT NULL  
                    , [IdSubjektu] nvarchar(100) NULL 
                    )");
                scriptResult.StatementsResults.Add(result);

                result = ExecuteNonQuery(@"ALTER TABLE [VzpMessageInfo] ADD CONSTRAINT [PK_VzpMessageInfo] PRIMARY KEY ([Id])");
                scriptResult.StatementsResults.Add(result);

                // With the cascade rules, deleting a MessageInfo row deletes its VzpMessageInfo
                // row, and changing its Id updates MessageInfoId.
                result = ExecuteNonQuery(@"ALTER TABLE [VzpMessageInfo] ADD CONSTRAINT [FK_MessageInfo_VzpMessageInfo] FOREIGN KEY ([MessageInfoId]) REFERENCES [MessageInfo]([Id]) ON DELETE CASCADE ON UPDATE CASCADE");
                scriptResult.StatementsResults.Add(result);
            }

            // Checked apart from the table, so the index is also created on a table that already
            // existed. Being unique on MessageInfoId, it allows at most one VzpMessageInfo row per
            // MessageInfo.
            if (!EngineHelper.SqlCe.IndexExists(DbConnection, "VzpMessageInfo", "UQ_VzpMessageInfo"))
            {
                var executeResult = ExecuteNonQuery(@"CREATE UNIQUE NONCLUSTERED INDEX [UQ_VzpMessageInfo] ON [VzpMessageInfo] ([MessageInfoId] ASC)");
                scriptResult.StatementsResults.Add(executeResult);
            }
        }

        private void CreateVzpMessageInfoDetailTable(ref UpdateScriptResult scriptResult)
        {
            // This table has no unique index on VzpMessageInfoId, so one VzpMessageInfo row can
            // have many detail rows. The cascades chain: deleting a MessageInfo row removes its
            // VzpMessageInfo row, and that removes its detail rows.
            if (!EngineHelper.SqlCe.TableExits(DbConnection, "VzpMessageInfoDetail"))
            {
                var result = ExecuteNonQuery(@"CREATE TABLE [VzpMessageInfoDetail] ([Id] uniqueidentifier  NOT NULL  
                    , [VzpMessageInfoId] uniqueidentifier  NOT NULL  
                    , [ResultResponse] ntext NULL  
                    )");
                scriptResult.StatementsResults.Add(result);

                result = ExecuteNonQuery(@"ALTER TABLE [VzpMessageInfoDetail] ADD CONSTRAINT [PK_VzpMessageInfoDetail] PRIMARY KEY ([Id])");
                scriptResult.StatementsResults.Add(result);

                result = ExecuteNonQuery(@"ALTER TABLE [VzpMessageInfoDetail] ADD CONSTRAINT [FK_VzpMessageInfo_VzpMessageInfoDetail] FOREIGN KEY ([VzpMessageInfoId]) REFERENCES [VzpMessageInfo]([Id]) ON DELETE CASCADE ON UPDATE CASCADE");
                scriptResult.StatementsResults.Add(result);
            }
        }

        /// <summary>
        /// All eight keys are written on every run, with no existence checks. The folder values are
        /// relative paths.
        /// </summary>
        private void UpdateSettings(ref UpdateScriptResult scriptResult)
        {
            scriptResult.StatementsResults.Add(UpdateConfigurationKey("VZP_B2B_FOLDER_AUTO", @"Messages\VZP\Auto", "VZP - Složka pro automatické zpracování zpráv"));
            scriptResult.StatementsResults.Add(UpdateConfigurationKey("VZP_B2B_FOLDER_ARCHIVE", @"Messages\VZP\Archive", "VZP - Složka pro archvivaci zpráv"));
            scriptResult.StatementsResults.Add(UpdateConfigurationKey("VZP_B2B_FOLDER_MANUAL", @"Messages\VZP\Manual", "VZP - Složka pro manuální zpracování zpráv"));
            scriptResult.StatementsResults.Add(UpdateConfigurationKey("VZP_B2B_FOLDER_ATTACHMENTS", @"Messages\VZP\Attachments", "VZP - Složka pro ukládání příloh z odpovědí VZP"));

            scriptResult.StatementsResults.Add(UpdateConfigurationKey("VZP_B2B_ARCHIVE", "1", "VZP - Archivovat zprávy"));
            scriptResult.StatementsResults.Add(UpdateConfigurationKey("VZP_B2B_DELETE", "1", "VZP - Odstranit zprávy"));
            // The pattern needs at least one character before a name ending in .xml: "a.xml"
            // matches, and ".xml" does not.
            scriptResult.StatementsResults.Add(UpdateConfigurationKey("VZP_B2B_FILE_PATTERN", "^.+[.]xml$", "VZP - Vzor pro sledované soubory (regulární výraz)"));
            scriptResult.StatementsResults.Add(UpdateConfigurationKey("VZP_B2B_UID", "", "VZP - Přidělený uživatelský identifikátor"));
        }
    }
}
