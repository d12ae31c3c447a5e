using System;
using System.Data.SqlServerCe;

using ZallaDor.Framework;
using ZallaDor.Framework.Common;

using BrireDex.Business.Model;


namespace BrireDex.Upgrade
{
    /// <summary>
    /// An executor to upgrade BrireDex to version 1.17.4.
    /// </summary>
    internal class ToVersion011704: UpdateScript
    {
        /// <summary>
        /// The script name.
        /// </summary>
        public override string Name => "Update Script 1.17.4";

        /// <summary>
        /// The version to which the script upgrades BrireDex.
        /// </summary>
        public override Version Version => s_version;

        /// <summary>
        /// Execute the updates.
        /// </summary>
        internal override void ExecuteUpdates(ref UpdateScriptResult result)
        {
            // Only the column change runs here. RestartNecessary and NeedsBackup are not set by
            // this script.
            UpdateAppSettingsValueType(ref result);
        }

        /// <summary>
        /// Aktualizuje datový typ ve sloupci [Value] tabulky [AppSettings] z [nchar](200) na [nvarchar](4000).
        /// </summary>
        private void UpdateAppSettingsValueType(ref UpdateScriptResult scriptResult)
        {
            // This widens [Value] to 4000 characters, the largest length nvarchar accepts in SQL
            // Server Compact. No existence check guards it, so the statement runs every time the
            // script executes.
            StatementResult result = ExecuteNonQuery("ALTER TABLE [AppSettings] ALTER COLUMN [Value] NVARCHAR(4000)");
            scriptResult.StatementsResults.Add(result);
        }
        /// <summary>
        /// The target version.
        /// </summary>
        private static readonly Version s_version = new Version(1, 17, 4, 0);
    }
}
