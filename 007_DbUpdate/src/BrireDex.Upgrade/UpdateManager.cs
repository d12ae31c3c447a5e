namespace BrireDex.Upgrade
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.IO;
    using System.Linq;

    using ZallaDor.Framework.Common;

    using BrireDex.Business.Utility;
    using BrireDex.Upgrade.Properties;

    /// <summary>
    /// Vytvoření a aktualizace databáze ve složce dat uživatele.
    /// </summary>
    public static class UpdateManager
    {
        #region Methods

        /// <summary>
        /// Převede databázi na poslední verzi. Chybí-li soubor databáze, vytvoří ho; prázdná databáze dostane
        /// základní schéma. Pak provede v pořadí verzí každý <see cref="IUpdateScript"/> novější než verze databáze
        /// a po každém uloží jeho verzi. Skript s chybným příkazem aktualizaci zastaví (jeho verze se neuloží).
        /// Potřebuje-li některý ze skriptů zálohu, zkopíruje nejdříve existující soubor databáze.
        /// </summary>
        /// <returns>Výsledky provedených skriptů v pořadí provedení.</returns>
        public static IList<UpdateScriptResult> UpdateDatabase()
        {
            IDbConnection connection = DataHelper.GetDatabaseConnection();
            string databaseFile = GetDatabaseFile(connection);
            var results = new List<UpdateScriptResult>();

            bool created = !File.Exists(databaseFile);
            if (created)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(databaseFile));
                EngineHelper.SqlCe.GetNativeSqlCeEngine().CreateDatabase();
            }

            if (!EngineHelper.SqlCe.TableExits(connection, "AppSettings"))
            {
                UpdateScriptResult schemaResult = new BaseSchema().Execute(connection);
                results.Add(schemaResult);
                if (HasErrors(schemaResult))
                {
                    return results;
                }
            }

            Version databaseVersion = EngineHelper.GetDatabaseVersion(connection);
            List<IUpdateScript> scripts = GetUpdateScripts().Where(item => item.Version > databaseVersion).ToList();

            if (!created && scripts.Any(item => item.NeedsBackup))
            {
                BackupDatabase(databaseFile, databaseVersion);
            }

            foreach (IUpdateScript script in scripts)
            {
                UpdateScriptResult result = script.Execute(connection);
                results.Add(result);
                if (HasErrors(result))
                {
                    break;
                }

                StatementResult versionResult = EngineHelper.SetDatabaseVersion(connection, script.Version);
                if (versionResult.State == StatementState.Error)
                {
                    throw new InvalidOperationException(StringHelper.Format(Resources.EXC_UpadateDatabaseVersion, script.Version), versionResult.Error);
                }
            }

            return results;
        }

        /// <summary>
        /// Vrátí všechny aktualizační skripty tohoto assembly seřazené podle verze.
        /// </summary>
        private static IEnumerable<IUpdateScript> GetUpdateScripts()
        {
            return typeof(UpdateManager).Assembly.GetTypes()
                .Where(type => typeof(IUpdateScript).IsAssignableFrom(type) && !type.IsAbstract && !type.IsInterface)
                .Select(type => (IUpdateScript)Activator.CreateInstance(type, true))
                .OrderBy(script => script.Version);
        }

        /// <summary>
        /// Zkopíruje soubor databáze vedle něj (&lt;soubor&gt;.&lt;verze&gt;.bak).
        /// </summary>
        private static void BackupDatabase(string databaseFile, Version databaseVersion)
        {
            var file = new FileInfo(databaseFile);
            if (!file.Exists)
            {
                throw new FileNotFoundException(StringHelper.Format(Resources.UpdateScript_DbFileDoesNotExist, databaseFile), databaseFile);
            }

            var drive = new DriveInfo(Path.GetPathRoot(file.FullName));
            if (drive.AvailableFreeSpace < file.Length)
            {
                throw new IOException(StringHelper.Format(Resources.UpdateScript_NotEnoughFreeSpace, databaseFile, file.Length, drive.AvailableFreeSpace));
            }

            file.CopyTo(StringHelper.Format("{0}.{1}.bak", databaseFile, databaseVersion), true);
        }

        /// <summary>
        /// Vrátí cestu k souboru databáze z připojovacího řetězce (Data Source).
        /// </summary>
        private static string GetDatabaseFile(IDbConnection connection)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connection.ConnectionString };
            return Path.GetFullPath((string)builder["Data Source"]);
        }

        /// <summary>
        /// True, pokud některý z příkazů skriptu skončil chybou.
        /// </summary>
        private static bool HasErrors(UpdateScriptResult result)
        {
            return result.StatementsResults.Any(item => item.State == StatementState.Error);
        }

        #endregion
    }
}
