using ZallaDor.Framework.Common.Extensions;

namespace BrireDex.Business.Partners.ZPMVCR
{
    /// <summary>
    /// Nastavení komunikace se Zdravotní pojišťovnou ministerstva vnitra ČR (eServices).
    /// </summary>
    public class ZPMVCRSettings
    {
        #region Locals

        private static readonly string KEY_URL = "ZPMVCR_URL";
        private static readonly string KEY_PIN = "ZPMVCR_PIN";
        private static readonly string KEY_PIN2 = "ZPMVCR_PIN2";
        private static readonly string KEY_PASSWORD = "ZPMVCR_PASSWORD";

        #endregion

        #region Settings

        /// <summary>
        /// Komunikační URL adresa.
        /// </summary>
        public static string Url
        {
            get { return AppContext.Current.AppSettings[KEY_URL]; }
            set { AppContext.Current.AppSettings[KEY_URL] = value; }
        }

        /// <summary>
        /// PIN (přihlašovací jméno).
        /// </summary>
        public static string Pin
        {
            get { return AppContext.Current.AppSettings[KEY_PIN]; }
            set { AppContext.Current.AppSettings[KEY_PIN] = value; }
        }

        /// <summary>
        /// Druhý PIN, připojený k přihlašovacímu jménu.
        /// </summary>
        public static string Pin2
        {
            get { return AppContext.Current.AppSettings[KEY_PIN2]; }
            set { AppContext.Current.AppSettings[KEY_PIN2] = value; }
        }

        /// <summary>
        /// Heslo, v nastavení zašifrované.
        /// </summary>
        public static string Password
        {
            get { return AppContext.Current.AppSettings[KEY_PASSWORD].Decrypt(Consts.Key); }
            set { AppContext.Current.AppSettings[KEY_PASSWORD] = value.Encrypt(Consts.Key); }
        }

        #endregion

        /// <summary>
        /// Vymazání paměťového stavu: nastavení ZP MV ČR se čtou vždy z AppSettings, v paměti nic nezůstává.
        /// </summary>
        public static void ResetSettings()
        {
        }
    }
}
