namespace BrireDex.Business.Partners.Vzp
{
    /// <summary>
    /// Nastavení komunikace s VZP B2B.
    /// </summary>
    public class VzpB2bSettings
    {
        #region Locals

        private static readonly string KEY_URL = "VZP_B2B_URL";
        private static readonly string KEY_FOLDER_ATTACHMENTS = "VZP_B2B_FOLDER_ATTACHMENTS";

        #endregion

        #region Settings

        /// <summary>
        /// URL adresa služeb VZP B2B (simulační nebo produkční prostředí).
        /// </summary>
        public static string Url
        {
            get { return AppContext.Current.AppSettings[KEY_URL]; }
            set { AppContext.Current.AppSettings[KEY_URL] = value; }
        }

        /// <summary>
        /// Adresář pro ukládání příloh z odpovědí VZP.
        /// </summary>
        public static string FolderAttachments
        {
            get { return AppContext.Current.AppSettings[KEY_FOLDER_ATTACHMENTS]; }
            set { AppContext.Current.AppSettings[KEY_FOLDER_ATTACHMENTS] = value; }
        }

        #endregion

        /// <summary>
        /// Vymazání paměťového stavu: nastavení VZP B2B se čtou vždy z AppSettings, v paměti nic nezůstává.
        /// </summary>
        public static void ResetSettings()
        {
        }
    }
}
