namespace BrireDex.Upgrade.Maintenance
{
    using System.Data;

    /// <summary>
    /// Základ skriptů údržby databáze.
    /// </summary>
    public abstract class MaintenanceScript : IMaintenanceScript
    {
        #region Properties

        /// <summary>
        /// Název skriptu.
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        /// Popis skriptu.
        /// </summary>
        public abstract string Description { get; }

        /// <summary>
        /// Připojení k databázi, nad kterým skript běží (zavřené; každý příkaz si ho otevře a zavře).
        /// </summary>
        protected IDbConnection DbConnection { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Provede skript nad databází.
        /// </summary>
        /// <param name="connection">Připojení k databázi</param>
        public abstract UpdateScriptResult Execute(IDbConnection connection);

        /// <summary>
        /// Provede příkaz, který nevrací data.
        /// </summary>
        /// <param name="format">Příkaz (formát)</param>
        /// <param name="args">Argumenty formátu</param>
        protected StatementResult ExecuteNonQuery(string format, params object[] args)
        {
            return EngineHelper.ExecuteNonQuery(DbConnection, format, args);
        }

        #endregion
    }
}
