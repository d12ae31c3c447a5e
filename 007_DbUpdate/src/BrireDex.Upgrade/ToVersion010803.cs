/*
 * Upgrades the database to 1.8.3 by registering SOAP_IN_UKONCERNIANAMONDAVKA for partner DAVKA and
 * deleting every channel mapping on the PVS channel. ExecuteUpdates runs the steps in a fixed
 * order, and each appends the StatementResult of its statements to the shared result. The
 * registration is skipped when it already exists, so a rerun adds only the delete's entry.
 */
using ZallaDor.Framework.Common;
using BrireDex.Business;
using BrireDex.Business.Model;
using System;

namespace BrireDex.Upgrade
{
    /// <summary>
    /// Update script pro verzi 1.8.3
    /// </summary>
    internal class ToVersion010803 : UpdateScript
    {
        #region variables

        /// <summary>
        /// Static, so all instances return this object: major 1, minor 8, build 3, revision 0.
        /// </summary>
        static readonly Version s_version = new Version(1, 8, 3, 0);
        #endregion

        #region properties

        /// <summary>
        /// Název aktualizačního skriptu
        /// </summary>
        public override string Name
        {
            get
            {
                return "Update Script 1.8.3";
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
            // False: this script does not ask for a backup before running.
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
            // The steps receive the result by reference. A database without the service gets 2
            // entries, one registration and one delete; a database with it gets 1.
            UpdateSettings(ref result);
            RegisterNewServices(ref result);
            // Deletes PVS mappings of any message type, with no existence check.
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
            // The inbound SOAP type is registered under partner DAVKA. An existing registration
            // means no statement and no result entry for this step.
            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.DAVKA, MessageType.SOAP_IN_UKONCERNIANAMONDAVKA))
            {
                StatementResult result = RegisterService(Partner.DAVKA, MessageType.SOAP_IN_UKONCERNIANAMONDAVKA);     
                updateResult.StatementsResults.Add(result);
            }
        }
        private void InsertChannelMapping(ref UpdateScriptResult scriptResult, MessageType messageType, ChannelTypeIdentifier channelType)
        {
            // Numeric enum ids are passed for the MessageTypeId and ChannelTypeId placeholders, in
            // that order.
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
            // Counts rows that match both ids, with the ints formatted into the SQL text.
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

            // Exactly one matching row counts as present. No rows, or two or more, count as
            // absent.
            return count == 1;
        }

        private void DeletePVSChannelMappings(ref UpdateScriptResult scriptResult)
        {
            // Deletes every row whose ChannelTypeId is the PVS id on each run.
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
