/*
 * Upgrades the database to 1.9.7 by mapping VREP_681_BREAK_OUT to the VREP1 and VREP2 channels and
 * registering it for partner GALNEVIA. ExecuteUpdates inserts the mappings before it registers the
 * service; both steps skip work that a check finds already done. This script requests a backup
 * beforehand and reports that a restart is needed. The channel-mapping insert is split into two
 * overloads: a per-type method loops over the two channels, and a per-channel method issues the
 * insert.
 */
using ZallaDor.Framework.Common;
using BrireDex.Business;
using BrireDex.Business.Model;
using System;

namespace BrireDex.Upgrade
{
    /// <summary>
    /// Update script pro verzi 1.9.7
    /// </summary>
    internal class ToVersion010907 : UpdateScript
    {
        #region variables

        /// <summary>
        /// Static, so every instance returns this object: major 1, minor 9, build 7, revision 0.
        /// </summary>
        static readonly Version s_version = new Version(1, 9, 7, 0);
        #endregion

        #region properties

        /// <summary>
        /// Název aktualizačního skriptu
        /// </summary>
        public override string Name
        {
            get
            {
                return "Update Script 1.9.7";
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
            // True: this script asks for a database backup before its statements run.
            get { return true; }
        }
        #endregion

        #region methods

        /// <summary>
        /// Provede změny definované v aktualizačním skriptu
        /// </summary>
        /// <param name="result">Výsledek UpdateSkriptu</param>
        internal override void ExecuteUpdates(ref UpdateScriptResult result)
        {
            // Mappings are inserted first and the service is registered second. On an empty
            // database the result gets 3 entries, 2 inserts and 1 registration.
            InsertVrepChannelMappings(ref result);
            RegisterNewServices(ref result);

            // restart služby je potřebný
            result.RestartNecessary = true;
        }

        private void InsertVrepChannelMappings(ref UpdateScriptResult scriptResult)
        {
            // Only one message type is mapped. Further types would go through the same two-channel
            // overload.
            InsertVrepChannelMapping(ref scriptResult, MessageType.VREP_681_BREAK_OUT);
        }

        private void InsertVrepChannelMapping(ref UpdateScriptResult scriptResult, MessageType messageType)
        {
            // Each channel is checked before the three-argument overload inserts it, so an
            // existing VREP1 row leaves only VREP2 to add.
            if (!VrepChannelMappingsExists(messageType, ChannelTypeIdentifier.VREP1))
            {
                InsertVrepChannelMapping(ref scriptResult, messageType, ChannelTypeIdentifier.VREP1);
            }

            if (!VrepChannelMappingsExists(messageType, ChannelTypeIdentifier.VREP2))
            {
                InsertVrepChannelMapping(ref scriptResult, messageType, ChannelTypeIdentifier.VREP2);
            }
        }

        /// <summary>
        /// Registruje nové služby podle potřeby. Pokud je služba již registrována, nečiní nic.
        /// </summary>
        /// <param name="updateResult"></param>
        private void RegisterNewServices(ref UpdateScriptResult updateResult)
        {
            // When the service is already registered, no statement runs and no entry is added.
            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.GALNEVIA, MessageType.VREP_681_BREAK_OUT))
            {
                StatementResult result = RegisterService(Partner.GALNEVIA, MessageType.VREP_681_BREAK_OUT);
                updateResult.StatementsResults.Add(result);
            }
        }

        private void InsertVrepChannelMapping(ref UpdateScriptResult scriptResult, MessageType messageType, ChannelTypeIdentifier channelType)
        {
            // The numeric enum ids fill the placeholders in column order MessageTypeId,
            // ChannelTypeId.
            StatementResult result = ExecuteNonQuery
                (
                "INSERT INTO [ChannelMappings] ([MessageTypeId], [ChannelTypeId]) VALUES ({0}, {1})",
                new object[] {
                (int)messageType,
                (int)channelType
                }
                );

            // Appends the outcome of each insert, so two inserts produce two entries.
            scriptResult.StatementsResults.Add(result);
        }




        /// <summary>
        /// Zda registrace pro vrep existuje
        /// </summary>
        /// <param name="messageType">Typ datové zprávy</param>
        /// <param name="channelTypeIdentifier">Typ komunikačního kanálu</param>
        private bool VrepChannelMappingsExists(MessageType messageType, ChannelTypeIdentifier channelTypeIdentifier)
        {
            // Counts rows that match both the message type id and the channel type id.
            int count = ExecuteScalar<int>
                (
                StringHelper.Format
                (
                "SELECT COUNT(*) FROM [ChannelMappings] WHERE [MessageTypeId]={0} AND [ChannelTypeId]={1}",
                (int)messageType,
                (int)channelTypeIdentifier
                )
                );

            // Only a count of exactly one reports the mapping as present. Zero rows, or two or
            // more, report absent.
            return count == 1;
        }

        #endregion
    }
}
