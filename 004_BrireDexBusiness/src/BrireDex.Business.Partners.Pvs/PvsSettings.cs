using ZallaDor.Framework.Common;
using ZallaDor.Framework.Common.Extensions;
using ZallaDor.Framework.Common.Security;

namespace BrireDex.Business.Partners.Pvs
{
    /// <summary>
    /// Nastavení přihlášení k bráně PVS (GovTalk): jménem a heslem, nebo certifikátem.
    /// </summary>
    public class PvsSettings
    {
        /// <summary>
        /// Způsob přihlášení k bráně PVS.
        /// </summary>
        public enum PvsSignType
        {
            /// <summary>
            /// Jménem a heslem.
            /// </summary>
            UserNameAndPassword = 1,

            /// <summary>
            /// Certifikátem.
            /// </summary>
            Certificate = 2
        }

        #region Locals

        private static readonly string KEY_SIGN_TYPE = "PVS_SIGN_TYPE";
        private static readonly string KEY_SIGN_USER_NAME = "PVS_SIGN_USER_NAME";
        private static readonly string KEY_SIGN_PASSWORD = "PVS_SIGN_PASSWORD";
        private static readonly string KEY_SIGN_CERTIFICATE_TYPE = "PVS_SIGN_CERTIFICATE_TYPE";
        private static readonly string KEY_SIGN_CERTIFICATE_DATA = "PVS_SIGN_CERTIFICATE_DATA";
        private static readonly string KEY_SIGN_CERTIFICATE_PWD = "PVS_SIGN_CERTIFICATE_PWD";
        private static readonly string KEY_POLL_LIMIT = "PVS_POLL_LIMIT";

        /// <summary>
        /// Načtený certifikát pro přihlášení.
        /// </summary>
        private static CertificateInfo m_signCertificate = null;

        #endregion

        #region Settings

        /// <summary>
        /// Způsob přihlášení; výchozí je jménem a heslem.
        /// </summary>
        public static PvsSignType SignType
        {
            get { return (PvsSignType)ConvertHelper.GetValue(AppContext.Current.AppSettings[KEY_SIGN_TYPE], (int)PvsSignType.UserNameAndPassword); }
            set { AppContext.Current.AppSettings[KEY_SIGN_TYPE] = ((int)value).ToString(); }
        }

        /// <summary>
        /// Přihlašovací jméno (SenderID).
        /// </summary>
        public static string SignUserName
        {
            get { return AppContext.Current.AppSettings[KEY_SIGN_USER_NAME]; }
            set { AppContext.Current.AppSettings[KEY_SIGN_USER_NAME] = value; }
        }

        /// <summary>
        /// Heslo, v nastavení zašifrované.
        /// </summary>
        public static string SignPassword
        {
            get { return AppContext.Current.AppSettings[KEY_SIGN_PASSWORD].Decrypt(Consts.Key); }
            set { AppContext.Current.AppSettings[KEY_SIGN_PASSWORD] = value.Encrypt(Consts.Key); }
        }

        /// <summary>
        /// Typ certifikátu pro přihlášení.
        /// </summary>
        private static CertificateType SignCertificateType
        {
            get { return (CertificateType)ConvertHelper.GetValue(AppContext.Current.AppSettings[KEY_SIGN_CERTIFICATE_TYPE], 0); }
            set { AppContext.Current.AppSettings[KEY_SIGN_CERTIFICATE_TYPE] = ((int)value).ToString(); }
        }

        /// <summary>
        /// Certifikát pro přihlášení: cesta k souboru nebo otisk v úložišti.
        /// </summary>
        public static string SignCertificateData
        {
            get { return AppContext.Current.AppSettings[KEY_SIGN_CERTIFICATE_DATA]; }
            private set { AppContext.Current.AppSettings[KEY_SIGN_CERTIFICATE_DATA] = value; }
        }

        /// <summary>
        /// Heslo certifikátu, v nastavení zašifrované.
        /// </summary>
        private static string SignCertificatePassword
        {
            get { return AppContext.Current.AppSettings[KEY_SIGN_CERTIFICATE_PWD].Decrypt(Consts.Key); }
            set { AppContext.Current.AppSettings[KEY_SIGN_CERTIFICATE_PWD] = value.Encrypt(Consts.Key); }
        }

        /// <summary>
        /// Certifikát pro přihlášení; bez nastavení prázdný (nikdy null).
        /// </summary>
        public static CertificateInfo SignCertificate
        {
            get
            {
                if (m_signCertificate == null)
                {
                    if (string.IsNullOrEmpty(SignCertificateData))
                    {
                        m_signCertificate = new CertificateInfo()
                        {
                            Data = SignCertificateData,
                            Type = SignCertificateType,
                            Password = SignCertificatePassword
                        };
                    }
                    else
                    {
                        m_signCertificate = new CertificateInfo(SignCertificateType, SignCertificateData, SignCertificatePassword);
                    }
                }
                return m_signCertificate;
            }
            set
            {
                m_signCertificate = value;

                if (value != null)
                {
                    SignCertificateType = m_signCertificate.Type;
                    SignCertificateData = m_signCertificate.Data;
                    SignCertificatePassword = m_signCertificate.Password;
                }
            }
        }

        /// <summary>
        /// Nejvyšší počet dotazů na výsledek zpracování jednoho podání; výchozí 20.
        /// </summary>
        public static int PollLimit
        {
            get { return ConvertHelper.GetValue(AppContext.Current.AppSettings[KEY_POLL_LIMIT], 20); }
        }

        #endregion

        /// <summary>
        /// Zapomene načtený certifikát (po změně uživatele nebo nastavení).
        /// </summary>
        public static void ResetSettings()
        {
            m_signCertificate = null;
        }
    }
}
