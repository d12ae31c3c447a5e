using System;
using ZallaDor.Framework.Common;
using BrireDex.Business.Model;

namespace BrireDex.Upgrade
{
    /// <summary>
    /// Upgrades the application to version 1.14.0.
    /// </summary>
    internal class ToVersion011400 : UpdateScript
    {
        #region Public Members

        /// <summary>
        /// <see cref="UpdateScript.Name"/>
        /// </summary>
        public override string Name
        {
            get
            {
                return "Update Script 1.14.0";
            }
        }

        /// <summary>
        /// <see cref="UpdateScript.Version"/>
        /// </summary>
        public override Version Version
        {
            get
            {
                // The class name encodes the version two digits per part: 01 14 00 gives 1.14.0,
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
            // Runs before the mappings step, which maps the two message types registered here.
            RegisterNewServices(ref result);
            InsertVrepChannelMappings(ref result);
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
            // Two NZ services, each registered only if it is missing. Vrep_123_2 is registered
            // before Vrep_120_2.
            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.NZ, MessageType.Vrep_123_2))
            {
                StatementResult insertStatement = RegisterService(Partner.NZ, MessageType.Vrep_123_2);
                updateResult.StatementsResults.Add(insertStatement);
            }

            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.NZ, MessageType.Vrep_120_2))
            {
                StatementResult insertStatement = RegisterService(Partner.NZ, MessageType.Vrep_120_2);
                updateResult.StatementsResults.Add(insertStatement);
            }
        }

        /// <summary>
        /// Inserts a new vTER RS 3.0 channel mapping
        /// </summary>
        /// <param name="scriptResult">Script Result</param>
        private void InsertVrepChannelMappings(ref UpdateScriptResult scriptResult)
        {
            // Vrep_123_2 is mapped only to VREP1 and Vrep_120_2 only to VREP2. Each pair is
            // inserted only if it is absent, so a rerun changes nothing.
            if (!VrepChannelMappingsExists(MessageType.Vrep_123_2, ChannelTypeIdentifier.VREP1))
            {
                InsertChannelMapping(ref scriptResult, MessageType.Vrep_123_2, ChannelTypeIdentifier.VREP1);
            }

            if (!VrepChannelMappingsExists(MessageType.Vrep_120_2, ChannelTypeIdentifier.VREP2))
            {
                InsertChannelMapping(ref scriptResult, MessageType.Vrep_120_2, ChannelTypeIdentifier.VREP2);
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
            // both give false, so the caller inserts in either case.
            return ExecuteScalar<Int32>(StringHelper.Format("SELECT COUNT(*) FROM [ChannelMappings] WHERE [MessageTypeId]={0} AND [ChannelTypeId]={1}", (Int32)messageType, (Int32)channelTypeIdentifier)) == 1;
        }
        #endregion

        #region Constructors

        /// <summary>
        /// <see cref="UpdateScript.UpdateScript()"/>
        /// </summary>
        public ToVersion011400()
        {

        }
        #endregion

        #region Fields

        /// <summary>
        /// <see cref="ToVersion011800.Version"/>
        /// </summary>
        private static readonly Version s_version = new Version(1, 14, 0, 0);
        #endregion
    }
}
