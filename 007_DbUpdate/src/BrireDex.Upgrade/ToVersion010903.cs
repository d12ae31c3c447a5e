using ZallaDor.Framework.Common;
using System;

namespace BrireDex.Upgrade
{
    /// <summary>
    /// Update script pro verzi 1.9.3
    /// </summary>
    internal class ToVersion010903 : UpdateScript
    {
        #region variables
        static readonly Version s_version = new Version(1, 9, 3, 0);
        #endregion

        #region properties

        /// <summary>
        /// Název aktualizačního skriptu
        /// </summary>
        public override string Name
        {
            get
            {
                return "Update Script 1.9.3";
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
            AddColumnToServiceInfoTable(ref result);
            // restart služby není potřebný
            result.RestartNecessary = false;
        }
        private void UpdateSettings(ref UpdateScriptResult scriptResult)
        {
        }
        private void AddColumnToServiceInfoTable(ref UpdateScriptResult scriptResult)
        {
            // The existence check lets the script run again on a database that already has the
            // column: no ALTER is issued and no statement result is added.
            if (!EngineHelper.SqlCe.ColumnExits(DbConnection, "ServiceInfo", "DoTimeStamp"))
            {
                // Existing ServiceInfo rows need a value for a NOT NULL column, so DEFAULT (0)
                // fills them in when the column is added; without it the ALTER would fail on a
                // non-empty table.
                StatementResult result = ExecuteNonQuery
                    (
                    "ALTER TABLE [ServiceInfo] ADD [DoTimeStamp] bit NOT NULL DEFAULT (0) "
                    );
                scriptResult.StatementsResults.Add(result);
            }
        }

        #endregion
    }
}
