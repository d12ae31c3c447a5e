using ZallaDor.Framework.Common;
using System;

namespace BrireDex.Upgrade
{
    /// <summary>
    /// Update script pro verzi 1.9.4
    /// </summary>
    internal class ToVersion010904 : UpdateScript
    {
        #region variables
        static readonly Version s_version = new Version(1, 9, 4, 0);
        #endregion

        #region properties

        /// <summary>
        /// Název aktualizačního skriptu
        /// </summary>
        public override string Name
        {
            get
            {
                return "Update Script 1.9.4";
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
            // RestartNecessary is set to false whatever statement result the key update returns.
            UpdateConfigurationKeys(ref result);

            // restart služby není potřebný
            result.RestartNecessary = false;
        }

        private void UpdateConfigurationKeys(ref UpdateScriptResult scriptResult)
        {
            // Every statement result is added to the script result, whatever its outcome. Unlike
            // the 1.9.3 column change, nothing checks the current value first, so this update runs
            // again on every execution of the script.
            StatementResult result = UpdateConfigurationKey("PortalZP_CPZP_URL", "https://portal.cpzp.cz/kom_brana.phtml", "Portal ZP - CPZP - URL adresa");
            scriptResult.StatementsResults.Add(result);
        }
        #endregion
    }
}
