using System;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;

namespace BrireDex.Business.Utility
{
    /// <summary>
    /// Pomocné funkce pro práci s daty aplikace.
    /// </summary>
    public static class DataHelper
    {
        #region Constants

        /// <summary>
        /// Název souboru databáze ve složce dat uživatele.
        /// </summary>
        private const string DatabaseFileName = "BrireDex.sdf";

        /// <summary>
        /// Název dat aplikační domény, kterým se v připojovacích řetězcích nahrazuje |DataDirectory|.
        /// </summary>
        private const string DataDirectoryKey = "DataDirectory";

        #endregion

        #region Properties

        /// <summary>
        /// Složka dat uživatele (databáze). Je to |DataDirectory| aplikační domény; není-li nastavena,
        /// je to složka ZallaDor/BrireDex 2.0 v lokálních datech aplikací uživatele a nastaví se jako |DataDirectory|.
        /// </summary>
        public static string DataPath
        {
            get
            {
                string path = AppDomain.CurrentDomain.GetData(DataDirectoryKey) as string;
                if (string.IsNullOrEmpty(path))
                {
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ZallaDor", "BrireDex 2.0");
                    AppDomain.CurrentDomain.SetData(DataDirectoryKey, path);
                }
                return path;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Vrátí nové (neotevřené) připojení k databázi ve složce dat uživatele.
        /// </summary>
        public static IDbConnection GetDatabaseConnection()
        {
            return new SqlCeConnection("Data Source=" + Path.Combine(DataPath, DatabaseFileName));
        }

        /// <summary>
        /// Vrátí nový identifikátor záznamu.
        /// </summary>
        public static Guid GetNewIdentifier()
        {
            return Guid.NewGuid();
        }

        #endregion
    }
}
