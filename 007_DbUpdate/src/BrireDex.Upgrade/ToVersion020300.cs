/*
 * Upgrade step for version 2.3.0 that registers the two Vrep_Defense_Evaluation message types,
 * callback and request, as services on Partner.ServicesOnPartner. It then maps each of them to
 * VREP1 and VREP2 in ChannelMappings. Registration runs before mapping, and the restart flag is
 * cleared afterwards. Every insert sits behind an existence check, and each executed statement
 * appends its StatementResult to the shared result.
 */
using System;
using System.Data.SqlClient;
using BrireDex.Business.Model;
using ZallaDor.Framework.Common;

namespace BrireDex.Upgrade
{
    class ToVersion020300 : UpdateScript
    {
        private static readonly System.Version s_version = new System.Version(2, 3, 0, 0);

        #region Computed Properties

        public override string Name
        {
            get { return "Update Script 2.3.0"; }
        }

        public override Version Version
        {
            get { return s_version; }
        }

		public override bool NeedsBackup
		{
			get { return true; }
		}
		

		#endregion

		#region UpdateScript Overrides

		/// <summary>
		/// A fresh database gets six StatementResults from this step: two registrations and four
		/// mappings. A fully updated one gets none.
		/// </summary>
		internal override void ExecuteUpdates(ref UpdateScriptResult result)
		{
            RegisterNewServices(ref result);
            InsertVrepChannelMappings(ref result);
            result.RestartNecessary = false;
        }

        private void RegisterNewServices(ref UpdateScriptResult updateResult)
        {
            // Registration is skipped when EngineHelper.SqlCe already finds the message type on
            // Partner.ServicesOnPartner, which lets the step run again without duplicates.
            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.ServicesOnPartner, MessageType.Vrep_Defense_Evaluation_Callback))
            {
                StatementResult result = RegisterService(Partner.ServicesOnPartner, MessageType.Vrep_Defense_Evaluation_Callback);
                updateResult.StatementsResults.Add(result);
            }

            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.ServicesOnPartner, MessageType.Vrep_Defense_Evaluation_Request))
            {
                StatementResult result = RegisterService(Partner.ServicesOnPartner, MessageType.Vrep_Defense_Evaluation_Request);
                updateResult.StatementsResults.Add(result);
            }
        }

        private void InsertVrepChannelMappings(ref UpdateScriptResult scriptResult)
        {
            // Four guarded inserts cover the 2 × 2 combinations of message type and channel type.
            // Only pairs whose count is not exactly one are written.
            if (!VrepChannelMappingsExists(MessageType.Vrep_Defense_Evaluation_Callback, ChannelTypeIdentifier.VREP1))
            {
                InsertChannelMapping(ref scriptResult, MessageType.Vrep_Defense_Evaluation_Callback, ChannelTypeIdentifier.VREP1);
            }

            if (!VrepChannelMappingsExists(MessageType.Vrep_Defense_Evaluation_Callback, ChannelTypeIdentifier.VREP2))
            {
                InsertChannelMapping(ref scriptResult, MessageType.Vrep_Defense_Evaluation_Callback, ChannelTypeIdentifier.VREP2);
            }

            if (!VrepChannelMappingsExists(MessageType.Vrep_Defense_Evaluation_Request, ChannelTypeIdentifier.VREP1))
            {
                InsertChannelMapping(ref scriptResult, MessageType.Vrep_Defense_Evaluation_Request, ChannelTypeIdentifier.VREP1);
            }

            if (!VrepChannelMappingsExists(MessageType.Vrep_Defense_Evaluation_Request, ChannelTypeIdentifier.VREP2))
            {
                InsertChannelMapping(ref scriptResult, MessageType.Vrep_Defense_Evaluation_Request, ChannelTypeIdentifier.VREP2);
            }
        }

        /// <summary>
        /// Casting to int puts each enum's numeric id into the SQL text, and the resulting
        /// StatementResult is appended for the caller.
        /// </summary>
        private void InsertChannelMapping(ref UpdateScriptResult scriptResult, MessageType messageType, ChannelTypeIdentifier channelType)
        {
            StatementResult result = ExecuteNonQuery("INSERT INTO [ChannelMappings] ([MessageTypeId], [ChannelTypeId]) VALUES ({0}, {1})", (int)messageType, (int)channelType);
            scriptResult.StatementsResults.Add(result);
        }

        /// <summary>
        /// StringHelper.Format fills the ids into the query, and the method returns true only for a
        /// count of exactly 1.
        /// </summary>
        private bool VrepChannelMappingsExists(MessageType messageType, ChannelTypeIdentifier channelTypeIdentifier)
        {
            return (ExecuteScalar<int>(ZallaDor.Framework.Common.StringHelper.Format("SELECT COUNT(*) FROM [ChannelMappings] WHERE [MessageTypeId]={0} AND [ChannelTypeId]={1}", (int)messageType, (int)channelTypeIdentifier)) == 1);
        }

        #endregion
    }
}
