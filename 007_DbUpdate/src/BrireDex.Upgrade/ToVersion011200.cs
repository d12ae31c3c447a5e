using System;
using ZallaDor.Framework.Common;
using BrireDex.Business.Model;

namespace BrireDex.Upgrade
{
    /// <summary>
    /// Upgrades the application to version 1.12.0.
    /// </summary>
    internal class ToVersion011200 : UpdateScript
    {
        #region Public Members

        /// <summary>
        /// <see cref="UpdateScript.Name"/>
        /// </summary>
        public override string Name
        {
            get
            {
                return "Update Script 1.12.0";
            }
        }

        /// <summary>
        /// <see cref="UpdateScript.Version"/>
        /// </summary>
        public override Version Version
        {
            get
            {
                // The class name encodes the version two digits per part: 01 12 00 gives 1.12.0,
                // and the fourth part is 0.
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
                return true;
            }
        }

        #endregion

        #region Internal Members

        /// <summary>
        /// <see cref="UpdateScript.ExecuteUpdates"/>
        /// </summary>
        internal override void ExecuteUpdates(ref UpdateScriptResult result)
        {
            // This script changes service registrations and one configuration key. It inserts no
            // channel mappings.
            RegisterNewServices(ref result);
            UpdateConfigurationKeys(ref result);
            // Set after both steps have run. This script never asks for a restart.
            result.RestartNecessary = false;
        }

        #endregion

        #region Private Members

        /// <summary>
        /// Registers new services
        /// </summary>
        /// <param name="updateResult">Result of the update phase - used for insertion of statement results to be presented to the user.</param>
        private void RegisterNewServices(ref UpdateScriptResult updateResult)
        {
            // Six Partner.Mf services follow. Each is registered only if it is missing, so a rerun
            // adds no rows and no statement results.
            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.Mf, MessageType.MF_DPFDP5))
            {
                StatementResult insertStatement = RegisterService(Partner.Mf, MessageType.MF_DPFDP5);
                updateResult.StatementsResults.Add(insertStatement);
            }

            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.Mf, MessageType.MF_DPFZC1))
            {
                StatementResult insertStatement = RegisterService(Partner.Mf, MessageType.MF_DPFZC1);
                updateResult.StatementsResults.Add(insertStatement);
            }

            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.Mf, MessageType.MF_DPPDP8))
            {
                StatementResult insertStatement = RegisterService(Partner.Mf, MessageType.MF_DPPDP8);
                updateResult.StatementsResults.Add(insertStatement);
            }

            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.Mf, MessageType.MF_DPHKH1_2017))
            {
                StatementResult insertStatement = RegisterService(Partner.Mf, MessageType.MF_DPHKH1_2017);
                updateResult.StatementsResults.Add(insertStatement);
            }

            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.Mf, MessageType.MF_DPSVD2_2017))
            {
                StatementResult insertStatement = RegisterService(Partner.Mf, MessageType.MF_DPSVD2_2017);
                updateResult.StatementsResults.Add(insertStatement);
            }

            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.Mf, MessageType.MF_DPSHL1))
            {
                StatementResult insertStatement = RegisterService(Partner.Mf, MessageType.MF_DPSHL1);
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
            // Both ids are integer enum casts, so the SQL text holds only numbers.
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
            // True only when exactly one row matches the pair; no row and also two or more rows
            // both give false.
            return ExecuteScalar<Int32>(StringHelper.Format("SELECT COUNT(*) FROM [ChannelMappings] WHERE [MessageTypeId]={0} AND [ChannelTypeId]={1}", (Int32)messageType, (Int32)channelTypeIdentifier)) == 1;
        }

        /// <summary>
        /// Updates configuration keys.
        /// </summary>
        /// <param name="scriptResult">Script results.</param>
        private void UpdateConfigurationKeys(ref UpdateScriptResult scriptResult)
        {
            // Add added configuration keys.
            StatementResult statement = UpdateConfigurationKey("PortalZP_PZP_URL", "https://b2b.portalzp.cz/kom_brana.phtml", "Portal ZP - PZP - URL adresa");
            // The configuration key is written with no existence check first, so its statement
            // result is always recorded. The services above record a result only when one is
            // inserted.
            scriptResult.StatementsResults.Add(statement);
        }
        #endregion

        #region Constructors

        /// <summary>
        /// <see cref="UpdateScript.UpdateScript()"/>
        /// </summary>
        public ToVersion011200()
        {

        }
        #endregion

        #region Fields

        /// <summary>
        /// <see cref="ToVersion011800.Version"/>
        /// </summary>
        private static readonly Version s_version = new Version(1, 12, 0, 0);
        #endregion
    }
}
