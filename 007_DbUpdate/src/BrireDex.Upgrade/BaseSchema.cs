namespace BrireDex.Upgrade
{
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;

    using BrireDex.Upgrade.Maintenance;

    using static BrireDex.Business.Consts;

    /// <summary>
    /// Základní schéma nové databáze (tabulky před verzí 1.5.3 a systémová nastavení), vložený soubor BaseSchema.sql.
    /// </summary>
    internal class BaseSchema : MaintenanceScript
    {
        /// <summary>
        /// Název vloženého souboru se schématem.
        /// </summary>
        private const string ResourceName = "BrireDex.Upgrade.BaseSchema.sql";

        public override string Name => "Základní schéma databáze";

        public override string Description => "Vytvoří tabulky a systémová nastavení nové databáze.";

        /// <summary>
        /// Provede příkazy schématu jeden po druhém.
        /// </summary>
        /// <param name="connection">Připojení k databázi</param>
        public override UpdateScriptResult Execute(IDbConnection connection)
        {
            DbConnection = connection;
            var result = new UpdateScriptResult { Script = this };

            foreach (string statement in GetStatements())
            {
                result.StatementsResults.Add(ExecuteNonQuery(statement, Data.SystemUserId));
            }

            return result;
        }

        /// <summary>
        /// Vrátí příkazy souboru: části mezi řádky GO bez řádků komentáře.
        /// </summary>
        private static string[] GetStatements()
        {
            string script;
            using (var reader = new StreamReader(typeof(BaseSchema).Assembly.GetManifestResourceStream(ResourceName)))
            {
                script = reader.ReadToEnd();
            }

            script = Regex.Replace(script, @"^\s*--.*$", string.Empty, RegexOptions.Multiline);
            return Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase)
                .Select(item => item.Trim())
                .Where(item => item.Length > 0)
                .ToArray();
        }
    }
}
