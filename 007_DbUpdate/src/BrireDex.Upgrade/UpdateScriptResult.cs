namespace BrireDex.Upgrade
{
    using BrireDex.Upgrade.Maintenance;

    /// <summary>
    /// Výsledek (protokol) jednoho běhu skriptu: provedené příkazy a jejich výsledky.
    /// </summary>
    public class UpdateScriptResult
    {
        #region Properties

        /// <summary>
        /// Skript, který běžel.
        /// </summary>
        public IMaintenanceScript Script { get; set; }

        /// <summary>
        /// Výsledky provedených příkazů v pořadí provedení.
        /// </summary>
        public StatementResultCollection StatementsResults { get; } = new StatementResultCollection();

        /// <summary>
        /// True, pokud je po skriptu nutný restart aplikace.
        /// </summary>
        public bool RestartNecessary { get; set; }

        #endregion
    }
}
