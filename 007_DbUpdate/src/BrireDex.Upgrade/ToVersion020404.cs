/*
 * Upgrade step for version 2.4.4 that registers the single message type
 * AddToCadastreOfRealEstate_AddToCardOfOwner_v301 as a service on Partner.ServicesOnPartner. It
 * then gives that type one ChannelMappings row for VREP1 and one for VREP2. Registration runs
 * before mapping, and the restart flag is cleared at the end. Each insert is guarded by an
 * existence check, and each executed statement adds its StatementResult to the shared result.
 */
using System;
using System.Data.SqlClient;

using ZallaDor.Framework.Common;

using BrireDex.Business.Model;

namespace BrireDex.Upgrade
{
    class ToVersion020404 : UpdateScript
    {
        private static readonly System.Version s_version = new System.Version(2, 4, 4, 0);

        #region Computed Properties

        public override string Name
        {
            get { return "Update Script 2.4.4"; }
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
	    /// A fresh database gains three StatementResults from this step, one registration and two
	    /// mappings. An up-to-date one gains none.
	    /// </summary>
	    internal override void ExecuteUpdates(ref UpdateScriptResult result)
	    {
            RegisterNewServices(ref result);
            InsertVrepChannelMappings(ref result);
            result.RestartNecessary = false;
        }

        private void RegisterNewServices(ref UpdateScriptResult updateResult)
        {
            // The registration check goes through EngineHelper.SqlCe on DbConnection, so an
            // already registered type adds no statement.
            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.ServicesOnPartner, MessageType.AddToCadastreOfRealEstate_AddToCardOfOwner_v301))
            {
                StatementResult result = RegisterService(Partner.ServicesOnPartner, MessageType.AddToCadastreOfRealEstate_AddToCardOfOwner_v301);
                updateResult.StatementsResults.Add(result);
            }
        }

        private void InsertVrepChannelMappings(ref UpdateScriptResult scriptResult)
        {
            // The VREP1 and VREP2 rows are checked independently, so a database holding only one
            // of them gets just the other inserted.
            if (!VrepChannelMappingsExists(MessageType.AddToCadastreOfRealEstate_AddToCardOfOwner_v301, ChannelTypeIdentifier.VREP1))
            {
                InsertChannelMapping(ref scriptResult, MessageType.AddToCadastreOfRealEstate_AddToCardOfOwner_v301, ChannelTypeIdentifier.VREP1);
            }

            if (!VrepChannelMappingsExists(MessageType.AddToCadastreOfRealEstate_AddToCardOfOwner_v301, ChannelTypeIdentifier.VREP2))
            {
                InsertChannelMapping(ref scriptResult, MessageType.AddToCadastreOfRealEstate_AddToCardOfOwner_v301, ChannelTypeIdentifier.VREP2);
            }
        }

        /// <summary>
        /// The int casts place numeric ids in the INSERT, and the StatementResult is appended to
        /// scriptResult.
        /// </summary>
        private void InsertChannelMapping(ref UpdateScriptResult scriptResult, MessageType messageType, ChannelTypeIdentifier channelType)
        {
            StatementResult result = ExecuteNonQuery("INSERT INTO [ChannelMappings] ([MessageTypeId], [ChannelTypeId]) VALUES ({0}, {1})", (int)messageType, (int)channelType);
            scriptResult.StatementsResults.Add(result);
        }

        /// <summary>
        /// True only when the count for the id pair is exactly 1.
        /// </summary>
        private bool VrepChannelMappingsExists(MessageType messageType, ChannelTypeIdentifier channelTypeIdentifier)
        {
            return (ExecuteScalar<int>(ZallaDor.Framework.Common.StringHelper.Format("SELECT COUNT(*) FROM [ChannelMappings] WHERE [MessageTypeId]={0} AND [ChannelTypeId]={1}", (int)messageType, (int)channelTypeIdentifier)) == 1);
        }

        #endregion
    }
}
