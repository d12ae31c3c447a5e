using System.IO;
using ZallaDor.Framework.Common;
using ZallaDor.Framework.Common.Extensions;
using ZallaDor.Framework.Common.Security;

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
        private static readonly string KEY_TIME_INTERVAL = "VZP_B2B_TIME_INTERVALL_BETWEEN_MESSAGES";
        private static readonly string KEY_CERTIFICATE_TYPE = "VZP_B2B_CERTIFICATE_TYPE";
        private static readonly string KEY_CERTIFICATE_DATA = "VZP_B2B_CERTIFICATE_DATA";
        private static readonly string KEY_CERTIFICATE_PWD = "VZP_B2B_CERTIFICATE_PWD";

        private static CertificateInfo m_clientCertificate = null;

        #endregion

        #region Settings

        /// <summary>
        /// URL adresa služeb VZP B2B (adresa B2BProxy/HttpProxy/ simulačního nebo produkčního prostředí, za ni se
        /// připojuje název služby); prázdná = produkční prostředí.
        /// </summary>
        public static string Url
        {
            get { return AppContext.Current.AppSettings[KEY_URL]; }
            set { AppContext.Current.AppSettings[KEY_URL] = value; }
        }

        /// <summary>
        /// Adresář pro ukládání příloh z odpovědí VZP (relativní cesta z nastavení je vůči složce aplikace).
        /// </summary>
        public static string FolderAttachments
        {
            get
            {
                string path = AppContext.Current.AppSettings[KEY_FOLDER_ATTACHMENTS];
                return string.IsNullOrEmpty(path) ? path : Path.Combine(AppContext.Current.ApplicationPath, path.Replace('\\', Path.DirectorySeparatorChar));
            }
            set { AppContext.Current.AppSettings[KEY_FOLDER_ATTACHMENTS] = value; }
        }

        /// <summary>
        /// Odstup jednotlivých zpracovávaných zpráv v avízu (v ms).
        /// </summary>
        public static int TimeIntervalBetweenMessages
        {
            get { return ConvertHelper.GetValue(AppContext.Current.AppSettings[KEY_TIME_INTERVAL], 2000); }
        }

        /// <summary>
        /// Certifikát, kterým se klient VZP B2B prokazuje a podepisuje zprávy (WS-Security).
        /// </summary>
        public static CertificateInfo ClientCertificate
        {
            get
            {
                if (m_clientCertificate == null)
                {
                    CertificateType type = (CertificateType)ConvertHelper.GetValue(AppContext.Current.AppSettings[KEY_CERTIFICATE_TYPE], 0);
                    string data = AppContext.Current.AppSettings[KEY_CERTIFICATE_DATA];
                    string password = AppContext.Current.AppSettings[KEY_CERTIFICATE_PWD].Decrypt(Consts.Key);
                    m_clientCertificate = string.IsNullOrEmpty(data)
                        ? new CertificateInfo { Type = type, Data = data, Password = password }
                        : new CertificateInfo(type, data, password);
                }
                return m_clientCertificate;
            }
            set
            {
                m_clientCertificate = value;
                if (value != null)
                {
                    AppContext.Current.AppSettings[KEY_CERTIFICATE_TYPE] = ((int)value.Type).ToString();
                    AppContext.Current.AppSettings[KEY_CERTIFICATE_DATA] = value.Data;
                    AppContext.Current.AppSettings[KEY_CERTIFICATE_PWD] = value.Password.Encrypt(Consts.Key);
                }
            }
        }

        #endregion

        /// <summary>
        /// Vymazání paměťového stavu (načtený certifikát).
        /// </summary>
        public static void ResetSettings()
        {
            m_clientCertificate = null;
        }
    }
}
