/*
 * Upgrade step for version 2.1.1 that writes one configuration setting and asks for no database
 * backup beforehand. ExecuteUpdates runs UpdateSettings, which passes a key, the value "2000" and
 * a description to the inherited UpdateConfigurationKey, and then clears the restart flag on the
 * shared result.
 */
using System;
using System.Data.SqlClient;
using BrireDex.Business.Model;
using ZallaDor.Framework.Common;

namespace BrireDex.Upgrade
{
    class ToVersion020101 : UpdateScript
	{
        /// <summary>
        /// Created once per type, so Version always hands back the same instance; its parts match
        /// the 2.1.1 shown by Name.
        /// </summary>
        private static readonly System.Version s_version = new System.Version(2, 1, 1, 0);

        #region Computed Properties

        public override string Name
		{
			get { return "Update Script 2.1.1"; }
		}

        public override Version Version
        {
            get { return s_version; }
        }

		/// <summary>
		/// Every later script in this set returns true here; this step alone reports that no backup
		/// is needed.
		/// </summary>
		public override bool NeedsBackup
		{
			get { return false; }
		}
		

		#endregion

		#region UpdateScript Overrides

		internal override void ExecuteUpdates(ref UpdateScriptResult result)
		{
            UpdateSettings(ref result);
            result.RestartNecessary = false;
		}

        private void UpdateSettings(ref UpdateScriptResult scriptResult)
	    {
            // The value is passed as a string of digits, and its description gives the unit as
            // milliseconds between processed messages. scriptResult is not passed on, so this step
            // adds no StatementResult.
            UpdateConfigurationKey("VZP_B2B_TIME_INTERVALL_BETWEEN_MESSAGES", "2000", "Odstup jednotlivých zpracovávaných zpráv v avízu(v ms)");
	    }

        private void RegisterNewServices(ref UpdateScriptResult updateResult)
        {
        }

        private void InsertChannelMapping(ref UpdateScriptResult scriptResult, MessageType messageType, ChannelTypeIdentifier channelType)
        {
            StatementResult result = ExecuteNonQuery("INSERT INTO [ChannelMappings] ([MessageTypeId], [ChannelTypeId]) VALUES ({0}, {1})", (int)messageType, (int)channelType);
            scriptResult.StatementsResults.Add(result);
        }

        private bool VrepChannelMappingsExists(MessageType messageType, ChannelTypeIdentifier channelTypeIdentifier)
        {
            return (ExecuteScalar<int>(ZallaDor.Framework.Common.StringHelper.Format("SELECT COUNT(*) FROM [ChannelMappings] WHERE [MessageTypeId]={0} AND [ChannelTypeId]={1}", (int)messageType, (int)channelTypeIdentifier)) == 1);
        }

        private void DeletePVSChannelMappings(ref UpdateScriptResult scriptResult)
        {
            StatementResult result = ExecuteNonQuery("DELETE FROM [ChannelMappings] WHERE [ChannelTypeId] = {0}", (int)ChannelTypeIdentifier.PVS);
            scriptResult.StatementsResults.Add(result);
        }

		#endregion

    }
}
