/*
 * Reads and writes Portal ZP configuration in the application settings store. There is one shared
 * manual-folder setting, plus a per-insurer URL and signing certificate stored under keys prefixed
 * with the partner's name. Each instance is bound to one partner and caches the signing
 * certificate after its first read. The certificate setter writes the type, data and encrypted
 * password back to the store.
 */
using BrireDex.Business.Model;
using ZallaDor.Framework.Common;
using ZallaDor.Framework.Common.Extensions;
using ZallaDor.Framework.Common.Security;

namespace BrireDex.Business.Partners.PortalZP
{
    /// <summary>
    /// Nastavení Portálu ZP: společné (statické) a pro jednu pojišťovnu portálu (instance).
    /// </summary>
    public class PortalZPSettings
    {
        #region Locals

        private static readonly string KEY_FOLDER_MANUAL = "PortalZP_FOLDER_MANUAL";

        /// <summary>
        /// Key fills these formats with the partner, so a partner whose name is PortalZP_CPZP gives
        /// the key PortalZP_CPZP_URL.
        /// </summary>
        private const string KEY_URL = "{0}_URL";
        private const string KEY_SIGN_CERTIFICATE_TYPE = "{0}_SIGN_CERTIFICATE_TYPE";
        private const string KEY_SIGN_CERTIFICATE_DATA = "{0}_SIGN_CERTIFICATE_DATA";
        private const string KEY_SIGN_CERTIFICATE_PWD = "{0}_SIGN_CERTIFICATE_PWD";

        /// <summary>
        /// Pojišťovna portálu; její název je předponou klíčů nastavení (např. PortalZP_CPZP).
        /// </summary>
        private readonly Partner m_partner;

        /// <summary>
        /// Načtený certifikát pro podepisování.
        /// </summary>
        private CertificateInfo m_signCertificate = null;

        #endregion

        /// <summary>
        /// Nastavení pro pojišťovnu portálu.
        /// </summary>
        public PortalZPSettings(Partner partner)
        {
            m_partner = partner;
        }

        #region Settings

        /// <summary>
        /// Adresář pro ruční předávání souborů Portálu ZP ke zpracování.
        /// </summary>
        public static string FolderManual
        {
            get { return AppContext.Current.AppSettings[KEY_FOLDER_MANUAL]; }
            set { AppContext.Current.AppSettings[KEY_FOLDER_MANUAL] = value; }
        }

        /// <summary>
        /// Adresa komunikační brány pojišťovny.
        /// </summary>
        public string Url
        {
            get { return AppContext.Current.AppSettings[Key(KEY_URL)]; }
        }

        private CertificateType SignCertificateType
        {
            // The stored integer is cast to CertificateType, with 0 handed to
            // ConvertHelper.GetValue as the default. The setter stores the enum as its integer
            // text.
            get { return (CertificateType)ConvertHelper.GetValue(AppContext.Current.AppSettings[Key(KEY_SIGN_CERTIFICATE_TYPE)], 0); }
            set { AppContext.Current.AppSettings[Key(KEY_SIGN_CERTIFICATE_TYPE)] = ((int)value).ToString(); }
        }

        private string SignCertificateData
        {
            get { return AppContext.Current.AppSettings[Key(KEY_SIGN_CERTIFICATE_DATA)]; }
            set { AppContext.Current.AppSettings[Key(KEY_SIGN_CERTIFICATE_DATA)] = value; }
        }

        private string SignCertificatePassword
        {
            // The password is kept encrypted with Consts.Key and decrypted on every read; the
            // setter encrypts before storing.
            get { return AppContext.Current.AppSettings[Key(KEY_SIGN_CERTIFICATE_PWD)].Decrypt(Consts.Key); }
            set { AppContext.Current.AppSettings[Key(KEY_SIGN_CERTIFICATE_PWD)] = value.Encrypt(Consts.Key); }
        }

        /// <summary>
        /// Certifikát pro podepisování zpráv pojišťovně; bez nastavení prázdný (nikdy null).
        /// </summary>
        public CertificateInfo SignCertificate
        {
            get
            {
                // The certificate is built once per instance. A new PortalZPSettings, like the one
                // GetServiceUrl creates for every message, rereads the store.
                if (m_signCertificate == null)
                {
                    // With no stored data, a CertificateInfo is filled from the raw settings
                    // without loading, so callers get an empty object rather than null. Otherwise
                    // the type, data and password go to the loading constructor.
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
                // Assigning null only clears the cache and leaves the store untouched, so the next
                // read rebuilds the certificate from the stored settings.
                m_signCertificate = value;

                if (value != null)
                {
                    // Each value is written through its property, so the password is encrypted on
                    // its way into the store.
                    SignCertificateType = m_signCertificate.Type;
                    SignCertificateData = m_signCertificate.Data;
                    SignCertificatePassword = m_signCertificate.Password;
                }
            }
        }

        #endregion

        private string Key(string format)
        {
            // The partner is formatted through its string form into the key.
            return string.Format(format, m_partner);
        }
    }
}
