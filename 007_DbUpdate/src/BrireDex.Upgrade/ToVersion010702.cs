/*
 * Upgrades the database to 1.7.2 by refreshing partner GALNEVIA's registration of VREP_OUT_ZV_OS_2
 * and by deleting every channel mapping on the PVS channel. ExecuteUpdates calls the steps in a
 * fixed order, and each appends the StatementResult of the statements it runs to the shared
 * result. The refresh removes an existing registration and then always registers the service
 * again. Because of that, every run issues at least one registration statement, unlike the guarded
 * registrations of the other scripts.
 */
using ZallaDor.Framework.Common;
using BrireDex.Business;
using BrireDex.Business.Model;
using System;

namespace BrireDex.Upgrade
{
    /// <summary>
    /// Update script pro verzi 1.7.2
    /// </summary>
    internal class ToVersion010702 : UpdateScript
    {
        #region variables

        /// <summary>
        /// Static, so all instances share this Version object: major 1, minor 7, build 2, revision
        /// 0.
        /// </summary>
        static readonly Version s_version = new Version(1, 7, 2, 0);
        #endregion

        #region properties

        /// <summary>
        /// Název aktualizačního skriptu
        /// </summary>
        public override string Name
        {
            get
            {
                return "Update Script 1.7.2";
            }
        }

        /// <summary>
        /// Verze, do které update aktualizuje databázi
        /// </summary>
        public override Version Version
        {
            get
            {
                return s_version;
            }
        }

        /// <summary>
        /// True, pokud musí před aktualizací běžet backup databáze
        /// </summary>
        public override bool NeedsBackup
        {
            get { return false; }
        }
        #endregion

        #region methods

        /// <summary>
        /// Provede změny definované v aktualizačním skriptu
        /// </summary>
        /// <param name="result">Výsledek UpdateSkriptu</param>
        internal override void ExecuteUpdates(ref UpdateScriptResult result)
        {
            // The steps share one result by reference. On a database where the service is already
            // registered, the refresh step adds an unregister entry and a register entry before
            // the delete adds its own.
            UpdateSettings(ref result);
            RegisterNewServices(ref result);
            // The delete is unconditional, so it contributes one result entry on each run even
            // when no PVS rows are left.
            DeletePVSChannelMappings(ref result);
            InsertVrepChannelMappings(ref result);

            // restart služby není potřebný
            result.RestartNecessary = false;
        }
        private void UpdateSettings(ref UpdateScriptResult scriptResult)
        {
        }

        private void InsertVrepChannelMappings(ref UpdateScriptResult scriptResult)
        {

        }
        private void RegisterNewServices(ref UpdateScriptResult updateResult)
        {

            // kvůli obnovení údajů do tabulky Messages, musí být registrace odebrána a poté opětovně vložena,
            // aby byly údaje obnoveny do konfigurace
            if (EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.GALNEVIA, MessageType.VREP_OUT_ZV_OS_2))
            {
                // Unregistering runs only when the check reports a registration. On a database
                // without the service this step adds one result entry instead of two.
                StatementResult unRegistration = UnRegisterService(Partner.GALNEVIA, MessageType.VREP_OUT_ZV_OS_2);                     
                updateResult.StatementsResults.Add(unRegistration);
            }

            // Runs after the optional unregister, whatever its outcome, so a database that never
            // had the service also ends up registered.
            StatementResult result = RegisterService(Partner.GALNEVIA, MessageType.VREP_OUT_ZV_OS_2);
            updateResult.StatementsResults.Add(result);
        }
        private void InsertChannelMapping(ref UpdateScriptResult scriptResult, MessageType messageType, ChannelTypeIdentifier channelType)
        {
            // The enum values are cast to int so their numeric ids fill the two placeholders, in
            // column order MessageTypeId, ChannelTypeId.
            StatementResult result = ExecuteNonQuery
                (
                @"INSERT INTO [ChannelMappings] ([MessageTypeId], [ChannelTypeId])
                  VALUES ({0}, {1})",
                new object[] {
                (int)messageType,
                (int)channelType
                }
                );

            scriptResult.StatementsResults.Add(result);
        }

        /// <summary>
        /// Zda registrace pro vrep existuje
        /// </summary>       
        private bool VrepChannelMappingsExists(MessageType messageType, ChannelTypeIdentifier channelTypeIdentifier)
        {
            // Counts rows that match both ids, with the int values formatted into the query text.
            int count = ExecuteScalar<int>
                (
                StringHelper.Format
                (
                @"SELECT COUNT(*) 
                 FROM [ChannelMappings] 
                 WHERE [MessageTypeId]={0} AND [ChannelTypeId]={1}",
                (int)messageType,
                (int)channelTypeIdentifier
                )
                );

            // A single matching row means present. Zero rows, or duplicates giving two or more,
            // mean absent.
            return count == 1;
        }

        private void DeletePVSChannelMappings(ref UpdateScriptResult scriptResult)
        {
            // Deletes every PVS-channel mapping regardless of message type, with no prior check.
            StatementResult result = ExecuteNonQuery(@"DELETE FROM [ChannelMappings] 
                                                                WHERE [ChannelTypeId] = {0}",
                                                    new object[]{
                            (int)ChannelTypeIdentifier.PVS
                            });

            scriptResult.StatementsResults.Add(result);
        }

        #endregion
    }
}
