using System;

using ZallaDor.Framework;
using ZallaDor.Framework.Common;

using BrireDex.Business.Model;


namespace BrireDex.Upgrade
{
    /// <summary>
    /// An executor to upgrade BrireDex to version 1.18.3.
    /// </summary>
    internal class ToVersion011803: UpdateScript
    {
        /// <summary>
        /// The script name.
        /// </summary>
        public override string Name => "Update Script 1.18.3";

        /// <summary>
        /// The version to which the script upgrades BrireDex.
        /// </summary>
        public override Version Version => s_version;

        public override bool NeedsBackup => true;

        /// <summary>
        /// Execute the updates.
        /// </summary>
        internal override void ExecuteUpdates(ref UpdateScriptResult result)
        {
            // This script changes only channel URLs. It registers no services and adds no
            // mappings.
            UpdateVrepChannelsURL(ref result);
            result.RestartNecessary = false;
        }

        #region Channes Mappings

        /// <summary>
        /// Aktualizuje URL v tabulce ChannelTypes pro kanály VREP.
        /// </summary>
        private void UpdateVrepChannelsURL(ref UpdateScriptResult scriptResult)
        {
            // The update is skipped when the channel row is missing, so no statement result is
            // recorded for it.
            if (EngineHelper.SqlCe.RecordExists(DbConnection, "ChannelTypes", (int)ChannelTypeIdentifier.VREP1))
            {
                // Url and DefaultUrl are set to the same address, so falling back to the default
                // yields the same endpoint. The WHERE clause uses a literal ID, not the enum value
                // checked above.
                StatementResult result = ExecuteNonQuery("UPDATE [ChannelTypes] SET [Url]='https://epodani.cssz.cz/VREP/submission', [DefaultUrl]='https://epodani.cssz.cz/VREP/submission' WHERE [ID]=2");
                scriptResult.StatementsResults.Add(result);
            }

            // Checked independently of VREP1, so either channel can be updated without the other.
            if (EngineHelper.SqlCe.RecordExists(DbConnection, "ChannelTypes", (int)ChannelTypeIdentifier.VREP2))
            {
                StatementResult result = ExecuteNonQuery("UPDATE [ChannelTypes] SET [Url]='https://epodani.cssz.cz/VREP/submission', [DefaultUrl]='https://epodani.cssz.cz/VREP/submission' WHERE [ID]=3");
                scriptResult.StatementsResults.Add(result);
            }
        }

        #endregion

        /// <summary>
        /// The target version.
        /// </summary>
        private static readonly Version s_version = new Version(1, 18, 3, 0);
    }
}
