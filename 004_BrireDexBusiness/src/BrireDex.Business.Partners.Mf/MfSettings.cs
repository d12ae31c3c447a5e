/*
 * Stores the MF partner settings as static properties over AppContext.Current.AppSettings, under
 * MF_-prefixed keys: Dic, the message send and state URLs, e-mail notification options, and a
 * signing and an encryption certificate. The simple properties read or write their setting on
 * every access. Each certificate is assembled from its type and data settings, plus an encrypted
 * password for signing, and is then cached in a static field until it is replaced or ResetSettings
 * clears it. The cache is process-wide, so changing a certificate's data setting directly does not
 * affect a certificate that is already cached.
 */
using System;
using ZallaDor.Framework.Common;
using ZallaDor.Framework.Common.Extensions;
using ZallaDor.Framework.Common.Security;

namespace BrireDex.Business.Partners.Mf
{
    public static class MfSettings
    {
        /// <summary>
        /// The key strings are what ties these properties to the stored values; renaming one makes
        /// values stored under the old name unreachable through this class.
        /// </summary>
        private static readonly string KEY_DIC = "MF_DIC";
        public static string Dic
        {
            get { return AppContext.Current.AppSettings[KEY_DIC]; }
            set{ AppContext.Current.AppSettings[KEY_DIC] = value;}
        }
            
        private static readonly string KEY_SIGN_CERTIFICATE_TYPE = "MF_SIGN_CERTIFICATE_TYPE";
        private static readonly string KEY_SIGN_CERTIFICATE_DATA = "MF_SIGN_CERTIFICATE_DATA";
        private static readonly string KEY_SIGN_CERTIFICATE_PWD = "MF_SIGN_CERTIFICATE_PWD";

        private static readonly string KEY_CRYPT_CERTIFICATE_TYPE = "MF_CRYPT_CERTIFICATE_TYPE";
        private static readonly string KEY_CRYPT_CERTIFICATE_DATA = "MF_CRYPT_CERTIFICATE_DATA";

        private static readonly string KEY_SEND_EMAIL_NOTIFICATIONS = "MF_SEND_EMAIL_NOTIFICATIONS";
        private static readonly string KEY_MESSAGE_SEND_URL = "MF_MESSAGE_SEND_URL";
        private static readonly string KEY_MESSAGE_STATE_URL = "MF_MESSAGE_STATE_URL";
        private static readonly string KEY_EMAIL = "MF_EMAIL";

        // Since 1.3.2022 Use DPR instances
        public static readonly string DEFAULT_MESSAGE_SEND_URL = "https://adisspr.mfcr.cz/dpr/epo_podani";
        public static readonly string DEFAULT_MESSAGE_STATE_URL = "https://adisspr.mfcr.cz/dpr/epo_stav";
        public static string MessageSendURL
        {
            get
            {
                // An empty or missing setting falls back to a built-in URL chosen by the local
                // clock: before the fixed cutoff it is the older endpoint, otherwise
                // DEFAULT_MESSAGE_SEND_URL. A configured value is returned whatever the date.
                string url = AppContext.Current.AppSettings[KEY_MESSAGE_SEND_URL];
                // Default until 28.2.2022
                if (string.IsNullOrEmpty(url))
                {
                    // DateTime.Now is local time and the cutoff is midnight at the start of that
                    // day, so from that midnight on the default constant is returned.
                    url = DateTime.Now < new DateTime(2022,2,28) ? "https://adisepo.mfcr.cz/adistc/epo_podani" : DEFAULT_MESSAGE_SEND_URL;
                }
                return url;
            }
            set
            {
                AppContext.Current.AppSettings[KEY_MESSAGE_SEND_URL] = value;
            }
        }
        public static string MessageStateURL
        {
            get
            {
                string url = AppContext.Current.AppSettings[KEY_MESSAGE_STATE_URL];
                // Default until 28.2.2022
                if (string.IsNullOrEmpty(url))
                {
                    // Same fallback rule as MessageSendURL, using the state endpoint pair.
                    url = DateTime.Now < new DateTime(2022, 2, 28) ? "https://adisepo.mfcr.cz/adistc/epo_stav" : DEFAULT_MESSAGE_STATE_URL;
                }
                return url;
            }
            set
            {
                AppContext.Current.AppSettings[KEY_MESSAGE_STATE_URL] = value;
            }
        }

        public static bool SendEmailNotifications
        {
            // Compares the lower-cased text to "true". The "True" that the setter writes through
            // bool.ToString reads back as true, while text such as "1" or "yes" reads as false.
            get { return AppContext.Current.AppSettings[KEY_SEND_EMAIL_NOTIFICATIONS].ToLower() == "true"; }
            set { AppContext.Current.AppSettings[KEY_SEND_EMAIL_NOTIFICATIONS] = value.ToString(); }
        }
        public static string Email
        {
            get { return AppContext.Current.AppSettings[KEY_EMAIL]; }
            set { AppContext.Current.AppSettings[KEY_EMAIL] = value; }
        }


        private static CertificateType SignCertificateType
        {
            // The type is stored as the enum's integer text, and 0 is passed to
            // ConvertHelper.GetValue as the fallback.
            get { return (CertificateType)ConvertHelper.GetValue(AppContext.Current.AppSettings[KEY_SIGN_CERTIFICATE_TYPE], 0); }
            set { AppContext.Current.AppSettings[KEY_SIGN_CERTIFICATE_TYPE] = ((int)value).ToString(); }
        }
        public static string SignCertificateData
        {
            get { return AppContext.Current.AppSettings[KEY_SIGN_CERTIFICATE_DATA]; }
            set { AppContext.Current.AppSettings[KEY_SIGN_CERTIFICATE_DATA] = value; }
        }
        private static string SignCertificatePassword
        {
            // Kept encrypted with Consts.Key in the settings and decrypted on each read. The
            // property is private, so only SignCertificate reaches it.
            get { return AppContext.Current.AppSettings[KEY_SIGN_CERTIFICATE_PWD].Decrypt(Consts.Key); }
            set { AppContext.Current.AppSettings[KEY_SIGN_CERTIFICATE_PWD] = value.Encrypt(Consts.Key); }
        }

        private static CertificateType EncryptCertificateType
        {
            get { return (CertificateType)ConvertHelper.GetValue(AppContext.Current.AppSettings[KEY_CRYPT_CERTIFICATE_TYPE], 0); }
            set { AppContext.Current.AppSettings[KEY_CRYPT_CERTIFICATE_TYPE] = ((int)value).ToString(); }
        }
        public static string EncryptCertificateData
        {
            get { return AppContext.Current.AppSettings[KEY_CRYPT_CERTIFICATE_DATA]; }
            set { AppContext.Current.AppSettings[KEY_CRYPT_CERTIFICATE_DATA] = value; }
        }

        /// <summary>
        /// Process-wide cache for SignCertificate; null means the next read builds it again from
        /// the settings.
        /// </summary>
        private static CertificateInfo m_signCertificate = null;
        public static CertificateInfo SignCertificate
        {
            get
            {
                if (m_signCertificate == null)
                {
                    // With empty data the object is built through property initialisers instead of
                    // the three-argument constructor. An unconfigured certificate therefore still
                    // yields a non-null CertificateInfo carrying the stored type and password.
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
                // Assigning null clears only the cache and leaves the stored settings as they are,
                // so the next read rebuilds from them. A non-null value is cached, and its type,
                // data and password are written back, with the password encrypted again.
                m_signCertificate = value;
                if (value != null)
                {
                    SignCertificateType = m_signCertificate.Type;
                    SignCertificateData = m_signCertificate.Data;
                    SignCertificatePassword = m_signCertificate.Password;
                }
            }
        }


        private static CertificateInfo m_cryptCertificate = null;

        public static CertificateInfo EncryptCertificate
        {
            get
            {
                if (m_cryptCertificate == null)
                {
                    if (string.IsNullOrEmpty(EncryptCertificateData))
                    {
                        m_cryptCertificate = new CertificateInfo()
                        {
                            Data = EncryptCertificateData,
                            Type = EncryptCertificateType
                        };
                    }
                    else
                    {
                        // No password is stored for the encryption certificate, so null is passed.
                        m_cryptCertificate = new CertificateInfo(EncryptCertificateType, EncryptCertificateData, null);
                    }
                }
                return m_cryptCertificate;
            }
            set
            {
                // Unlike SignCertificate, a null assignment is ignored here, so the cache and the
                // settings keep their previous values.
                if (value != null)
                {
                    m_cryptCertificate = value;
                    EncryptCertificateType = m_cryptCertificate.Type;
                    EncryptCertificateData = m_cryptCertificate.Data;
                }
            }
        }

        /// <summary>
        /// Source code only for test
        /// </summary>
        public static void ResetSettings()
        {
            // Clears only the cached certificates, not the stored settings, so the next read of
            // each one rebuilds it from them.
            m_signCertificate = null;
            m_cryptCertificate = null;
        }
    }
}
