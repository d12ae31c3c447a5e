/*
 * Upgrades the database to 1.9.8 by adding partner ZPMVCR. It registers the VREP_IN and VREP_OUT
 * services for that partner and writes six ZPMVCR configuration keys. ExecuteUpdates registers
 * services first and writes settings second, appending the StatementResult of each statement to
 * the shared result. Registrations are skipped when already present. Every key is written through
 * UpdateConfigurationKey on each run, so the result always gets six settings entries.
 */
using ZallaDor.Framework.Common;
using BrireDex.Business.Model;
using System;

namespace BrireDex.Upgrade
{
    /// <summary>
    /// Update script pro verzi 1.9.8
    /// </summary>
    internal class ToVersion010908 : UpdateScript
    {
        #region variables

        /// <summary>
        /// Static, so all instances share this Version: major 1, minor 9, build 8, revision 0.
        /// </summary>
        static readonly Version s_version = new Version(1, 9, 8, 0);
        #endregion

        #region properties

        /// <summary>
        /// Název aktualizačního skriptu
        /// </summary>
        public override string Name
        {
            get
            {
                return "Update Script 1.9.8";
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
            // True: a database backup is requested before this script runs.
            get { return true; }
        }
        #endregion

        #region methods

        /// <summary>
        /// Provede změny definované v aktualizačním skriptu
        /// </summary>
        /// <param name="result">Výsledek UpdateSkriptu</param>
        internal override void ExecuteUpdates(ref UpdateScriptResult result)
        {
            // With neither service registered the result ends with 8 entries: 2 registrations and
            // 6 configuration keys. With both registered it has 6.
            RegisterNewServices(ref result);
            UpdateSettings(ref result);

            // restart služby není potřebný
            result.RestartNecessary = false;
        }

        /// <summary>
        /// Registruje nové služby podle potřeby. Pokud je služba již registrována, nečiní nic.
        /// </summary>
        /// <param name="updateResult"></param>
        private void RegisterNewServices(ref UpdateScriptResult updateResult)
        {
            // Both directions are registered for ZPMVCR. Each is checked on its own and skipped
            // with no result entry when present.
            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.ZPMVCR, MessageType.VREP_IN))
            {
                StatementResult result = RegisterService(Partner.ZPMVCR, MessageType.VREP_IN);
                updateResult.StatementsResults.Add(result);
            }

            if (!EngineHelper.SqlCe.ServiceIsRegistered(DbConnection, Partner.ZPMVCR, MessageType.VREP_OUT))
            {
                StatementResult result = RegisterService(Partner.ZPMVCR, MessageType.VREP_OUT);
                updateResult.StatementsResults.Add(result);
            }
        }

        private void UpdateSettings(ref UpdateScriptResult scriptResult)
        {
            // The doubled backslashes are C# escapes, so the stored value is the relative path
            // Messages\ZPMVCR\Auto. The third argument is the key's description text.
            scriptResult.StatementsResults.Add(UpdateConfigurationKey("ZPMVCR_FOLDER_AUTO", "Messages\\ZPMVCR\\Auto", "ZPMVCR - Složka pro automatické zpracování zpráv"));
            // Archive folder, stored as the relative path Messages\ZPMVCR\Archive.
            scriptResult.StatementsResults.Add(UpdateConfigurationKey("ZPMVCR_FOLDER_ARCHIVE", "Messages\\ZPMVCR\\Archive", "ZPMVCR - Složka pro archvivaci zpráv"));
            // Manual-processing folder, stored as Messages\ZPMVCR\Manual.
            scriptResult.StatementsResults.Add(UpdateConfigurationKey("ZPMVCR_FOLDER_MANUAL", "Messages\\ZPMVCR\\Manual", "ZPMVCR - Složka pro manuální zpracování zpráv"));
            // These two flags are stored as the string "1", not as a number or boolean.
            scriptResult.StatementsResults.Add(UpdateConfigurationKey("ZPMVCR_ARCHIVE", "1", "ZPMVCR - Archivovat zprávy"));
            scriptResult.StatementsResults.Add(UpdateConfigurationKey("ZPMVCR_DELETE", "1", "ZPMVCR - Odstranit zprávy"));
            // The communication URL is written as a plain string value with its description.
            scriptResult.StatementsResults.Add(UpdateConfigurationKey("ZPMVCR_URL", "https://eforms.zpmvcr.cz/eServices3", "ZPMVCR - Komunikační URL adresa"));
        }
        #endregion
    }
}
