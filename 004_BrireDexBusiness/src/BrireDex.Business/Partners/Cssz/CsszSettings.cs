/*
 * Exposes the CSSZ partner's configuration as static properties. Each property reads and writes a
 * string entry in AppContext.Current.AppSettings under a fixed key, converting to and from int,
 * bool or encrypted text along the way. Three certificate properties build CertificateInfo objects
 * from the stored type, base64 data and, for signing only, the decrypted password. They keep these
 * objects in static fields, so later reads skip the settings store. Writing a certificate pushes
 * its parts back into the settings, and ResetSettings drops the cached objects so the next read
 * rebuilds them from whatever the settings then hold.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using ZallaDor.Framework.Common;
using ZallaDor.Framework.Common.Extensions;
using ZallaDor.Framework.Common.Security;

namespace BrireDex.Business.Partners.Cssz
{
    /// <summary>
    /// Class for managing CSSZ settings
    /// </summary>
    public class CsszSettings
    {
        /// <summary>
        /// All members are static, so an instance carries no state, and the settings are reached
        /// through the class itself.
        /// </summary>
        public CsszSettings()
        {
        }

        /// <summary>
        /// Key values for storing values in application settings table
        /// </summary>
        #region Locals

        private static readonly string KEY_SIGN_CERTIFICATE_TYPE = "CSSZ_SIGN_CERTIFICATE_TYPE";
        /// <summary>
        /// Each key names one entry in the application settings table. The sign certificate uses
        /// three entries (type, data and password), while the crypt and decrypt certificates below
        /// use only type and data, which matches their getters passing a null password.
        /// </summary>
        private static readonly string KEY_SIGN_CERTIFICATE_DATA = "CSSZ_SIGN_CERTIFICATE_DATA";
        private static readonly string KEY_SIGN_CERTIFICATE_PWD = "CSSZ_SIGN_CERTIFICATE_PWD";

        private static readonly string KEY_CRYPT_CERTIFICATE_TYPE = "CSSZ_CRYPT_CERTIFICATE_TYPE";
        private static readonly string KEY_CRYPT_CERTIFICATE_DATA = "CSSZ_CRYPT_CERTIFICATE_DATA";

        private static readonly string KEY_DECRYPT_CERTIFICATE_TYPE = "CSSZ_DECRYPT_CERTIFICATE_TYPE";
        private static readonly string KEY_DECRYPT_CERTIFICATE_DATA = "CSSZ_DECRYPT_CERTIFICATE_DATA";

        /// <summary>
        /// These are the archive and DZDPN notification keys. The boolean ones are stored as the
        /// text of bool.ToString and read back case-insensitively.
        /// </summary>
        private static readonly string KEY_ARCHIVE_DECRYPTED_DATA = "CSSZ_ARCHIVE_DECRYPTED_DATA";
        private static readonly string KEY_ARCHIVE_DECRYPTED_DATA_FOLDER = "CSSZ_ARCHIVE_DECRYPTED_DATA_FOLDER";
        private static readonly string KEY_ARCHIVE_DECRYPTED_DZNP_DATA_FOLDER = "CSSZ_ARCHIVE_DECRYPTED_DZNP_DATA_FOLDER";
        private static readonly string KEY_ARCHIVE_DECRYPTED_DATA_VS_SUBFOLDERS = "CSSZ_ARCHIVE_DECRYPTED_DATA_VS_SUBFOLDERS";
        private static readonly string KEY_DZDPN_SEND_NOTIFICATION = "CSSZ_DZDPN_SEND_NOTIFICATION";
        private static readonly string KEY_DZDPN_NOTIFICATION_EMAIL = "CSSZ_DZDPN_NOTIFICATION_EMAIL";
        private static readonly string KEY_DZDPN_VS = "CSSZ_DZDPN_VS";

        /// <summary>
        /// The JMHZ keys parallel the archive group above under their own names, so changing a
        /// value in one group never affects the other.
        /// </summary>
        private static readonly string KEY_JMHZ_ARCHIVE_DECRYPTED_DATA = "CSSZ_JMHZ_ARCHIVE_DECRYPTED_DATA";
        private static readonly string KEY_JMHZ_ARCHIVE_DECRYPTED_JMHZ_DATA_FOLDER = "CSSZ_JMHZ_ARCHIVE_DECRYPTED_JMHZ_DATA_FOLDER";
        private static readonly string KEY_JMHZ_ARCHIVE_DECRYPTED_DZMH_DATA_FOLDER = "CSSZ_JMHZ_ARCHIVE_DECRYPTED_DZMH_DATA_FOLDER";
        private static readonly string KEY_JMHZ_ARCHIVE_DECRYPTED_REGZELDOPL_DATA_FOLDER = "CSSZ_JMHZ_ARCHIVE_DECRYPTED_REGZELDOPL_DATA_FOLDER";
        private static readonly string KEY_JMHZ_ARCHIVE_DECRYPTED_REGZEC_DATA_FOLDER = "CSSZ_JMHZ_ARCHIVE_DECRYPTED_REGZEC_DATA_FOLDER";
        private static readonly string KEY_JMHZ_ARCHIVE_DECRYPTED_DATA_VS_SUBFOLDERS = "CSSZ_JMHZ_ARCHIVE_DECRYPTED_JMHZ_DATA_VS_SUBFOLDERS";
        private static readonly string KEY_JMHZ_VS = "CSSZ_JMHZ_VS";

        /// <summary>
        /// Local data uložensýuch mm. informací v CSZZ engine
        /// </summary>
        private static CertificateInfo m_signCertificate = null;
        /// <summary>
        /// These caches are filled lazily by the certificate properties. Null means the next read
        /// rebuilds the object from the settings.
        /// </summary>
        private static CertificateInfo m_cryptCertificate = null;
        private static CertificateInfo m_decryptCertificate = null;
        private static CertificateInfo m_jmhz_decryptCertificate = null;
        #endregion


        #region Settings

        /// <summary>
        /// Sign certificate type
        /// </summary>
        private static CertificateType SignCertificateType
        {
            // The stored text is converted to an int with 0 passed as the default, then cast to
            // CertificateType. The setter writes the enum's numeric value, for example a type with
            // value 2 is stored as "2", so both directions round-trip.
            get { return (CertificateType)ConvertHelper.GetValue(AppContext.Current.AppSettings[KEY_SIGN_CERTIFICATE_TYPE], 0); }
            set { AppContext.Current.AppSettings[KEY_SIGN_CERTIFICATE_TYPE] = ((int)value).ToString(); }
        }
        /// <summary>
        /// Sign certificate data, base64
        /// </summary>
        public static string SignCertificateData
        {
            // The value is returned exactly as stored. Writing here does not refresh
            // m_signCertificate, so a cached SignCertificate keeps its old data until
            // ResetSettings runs or the SignCertificate setter is used.
            get { return AppContext.Current.AppSettings[KEY_SIGN_CERTIFICATE_DATA]; }
            set { AppContext.Current.AppSettings[KEY_SIGN_CERTIFICATE_DATA] = value; }
        }
        /// <summary>
        /// Sign certificate password, encrypted
        /// </summary>
        private static string SignCertificatePassword
        {
            // The password is decrypted with Consts.Key on every read and encrypted with the same
            // key on write, so the settings table holds only the encrypted form and both
            // directions depend on the same key.
            get { return AppContext.Current.AppSettings[KEY_SIGN_CERTIFICATE_PWD].Decrypt(Consts.Key); }
            set { AppContext.Current.AppSettings[KEY_SIGN_CERTIFICATE_PWD] = value.Encrypt(Consts.Key); }
        }
        /// <summary>
        /// Encrypt certificate type
        /// </summary>
        private static CertificateType EncryptCertificateType
        {
            // This uses the same int-to-enum round trip as SignCertificateType, under the crypt
            // key.
            get { return (CertificateType)ConvertHelper.GetValue(AppContext.Current.AppSettings[KEY_CRYPT_CERTIFICATE_TYPE], 0); }
            set { AppContext.Current.AppSettings[KEY_CRYPT_CERTIFICATE_TYPE] = ((int)value).ToString(); }
        }
        /// <summary>
        /// Encrypt certificate data, base64
        /// </summary>
        public static string EncryptCertificateData
        {
            // As with SignCertificateData, a write here leaves an already cached
            // EncryptCertificate unchanged until ResetSettings runs or the EncryptCertificate
            // setter is used.
            get { return AppContext.Current.AppSettings[KEY_CRYPT_CERTIFICATE_DATA]; }
            set { AppContext.Current.AppSettings[KEY_CRYPT_CERTIFICATE_DATA] = value; }
        }
        /// <summary>
        /// Decrypt certificate type
        /// </summary>
        private static CertificateType DecryptCertificateType
        {
            // This uses the same int-to-enum round trip as the other certificate types, under the
            // decrypt key.
            get { return (CertificateType)ConvertHelper.GetValue(AppContext.Current.AppSettings[KEY_DECRYPT_CERTIFICATE_TYPE], 0); }
            set { AppContext.Current.AppSettings[KEY_DECRYPT_CERTIFICATE_TYPE] = ((int)value).ToString(); }
        }
        /// <summary>
        /// Decrypt certificate data, base64
        /// </summary>
        public static string DecryptCertificateData
        {
            // A write here does not reach a cached DecryptCertificate until ResetSettings runs or
            // the DecryptCertificate setter is used.
            get { return AppContext.Current.AppSettings[KEY_DECRYPT_CERTIFICATE_DATA]; }
            set { AppContext.Current.AppSettings[KEY_DECRYPT_CERTIFICATE_DATA] = value; }
        }


        /// <summary>
        /// Archivace dešifrovaných souborů
        /// </summary>
        public static bool ArchiveDecriptedData
        {
            // bool.ToString writes "True" or "False", so the getter lowercases the text before
            // comparing. Any other stored text, such as "1" or "yes", reads as false.
            get { return AppContext.Current.AppSettings[KEY_ARCHIVE_DECRYPTED_DATA].ToLower() == "true"; }
            set { AppContext.Current.AppSettings[KEY_ARCHIVE_DECRYPTED_DATA] = value.ToString(); }
        }
        /// <summary>
        /// Umístění adresáře pro archivaci dešifrovaných souborů
        /// </summary>
        public static string ArchiveDecriptedDataFolder
        {
            // The folder is stored and returned as plain text, and no check is made on the path
            // here.
            get { return AppContext.Current.AppSettings[KEY_ARCHIVE_DECRYPTED_DATA_FOLDER]; }
            set { AppContext.Current.AppSettings[KEY_ARCHIVE_DECRYPTED_DATA_FOLDER] = value; }
        }
        /// <summary>
        /// Umístění adresáře pro archivaci dešifrovaných souborů přijímaných z DZNP
        /// </summary>
        public static string ArchiveDecriptedDZNPDataFolder
        {
            get { return AppContext.Current.AppSettings[KEY_ARCHIVE_DECRYPTED_DZNP_DATA_FOLDER]; }
            set { AppContext.Current.AppSettings[KEY_ARCHIVE_DECRYPTED_DZNP_DATA_FOLDER] = value; }
        }
        /// <summary>
        /// Archivace adresářů pro archivaci dešifrovaných souborů
        /// </summary>
        public static bool ArchiveDecriptedDataVSSubfolders
        {
            // This flag follows the same "true" convention as ArchiveDecriptedData but has its own
            // key.
            get { return AppContext.Current.AppSettings[KEY_ARCHIVE_DECRYPTED_DATA_VS_SUBFOLDERS].ToLower() == "true"; }
            set { AppContext.Current.AppSettings[KEY_ARCHIVE_DECRYPTED_DATA_VS_SUBFOLDERS] = value.ToString(); }
        }
        /// <summary>
        /// Odesílat maily s informací o přijatých sděleních DZDPN
        /// </summary>
        public static bool DZDPNSendEmailNotification
        {
            // A stored "TRUE" or "True" enables the flag, and anything else disables it.
            get { return AppContext.Current.AppSettings[KEY_DZDPN_SEND_NOTIFICATION].ToLower() == "true"; }
            set { AppContext.Current.AppSettings[KEY_DZDPN_SEND_NOTIFICATION] = value.ToString(); }
        }
        /// <summary>
        /// Email kam se odesílají sdělení DZDPN
        /// </summary>
        public static string DZDPNNotificationEmail
        {
            get { return AppContext.Current.AppSettings[KEY_DZDPN_NOTIFICATION_EMAIL]; }
            set { AppContext.Current.AppSettings[KEY_DZDPN_NOTIFICATION_EMAIL] = value; }
        }
        /// <summary>
        /// VS pro sdělení DZDPN
        /// </summary>
        public static string DZDPNVS
        {
            get { return AppContext.Current.AppSettings[KEY_DZDPN_VS]; }
            set { AppContext.Current.AppSettings[KEY_DZDPN_VS] = value; }
        }
        /// <summary>
        /// Archivace dešifrovaných souborů JMHZ
        /// </summary>
        public static bool ArchiveJMHZDecryptedData
        {
            // This JMHZ flag is independent of ArchiveDecriptedData, with its own key and the same
            // case-insensitive "true" test.
            get { return AppContext.Current.AppSettings[KEY_JMHZ_ARCHIVE_DECRYPTED_DATA].ToLower() == "true"; }
            set { AppContext.Current.AppSettings[KEY_JMHZ_ARCHIVE_DECRYPTED_DATA] = value.ToString(); }
        }
        /// <summary>
        /// Umístění adresáře pro archivaci dešifrovaných souborů JMHZ
        /// </summary>
        public static string ArchiveJMHZDecryptedJMHZDataFolder
        {
            get { return AppContext.Current.AppSettings[KEY_JMHZ_ARCHIVE_DECRYPTED_JMHZ_DATA_FOLDER]; }
            set { AppContext.Current.AppSettings[KEY_JMHZ_ARCHIVE_DECRYPTED_JMHZ_DATA_FOLDER] = value; }
        }
        /// <summary>
        /// Umístění adresáře pro archivaci dešifrovaných souborů DZMH
        /// </summary>
        public static string ArchiveJMHZDecriptedDZMHDataFolder
        {
            get { return AppContext.Current.AppSettings[KEY_JMHZ_ARCHIVE_DECRYPTED_DZMH_DATA_FOLDER]; }
            set { AppContext.Current.AppSettings[KEY_JMHZ_ARCHIVE_DECRYPTED_DZMH_DATA_FOLDER] = value; }
        }
        /// <summary>
        /// Umístění adresáře pro archivaci dešifrovaných souborů regzel a dopl
        /// </summary>
        public static string ArchiveJMHZDecriptedREGZELDOPLDataFolder
        {
            get { return AppContext.Current.AppSettings[KEY_JMHZ_ARCHIVE_DECRYPTED_REGZELDOPL_DATA_FOLDER]; }
            set { AppContext.Current.AppSettings[KEY_JMHZ_ARCHIVE_DECRYPTED_REGZELDOPL_DATA_FOLDER] = value; }
        }
        /// <summary>
        /// Umístění adresáře pro archivaci dešifrovaných souborů regzec
        /// </summary>
        public static string ArchiveJMHZDecriptedREGZECDataFolder
        {
            get { return AppContext.Current.AppSettings[KEY_JMHZ_ARCHIVE_DECRYPTED_REGZEC_DATA_FOLDER]; }
            set { AppContext.Current.AppSettings[KEY_JMHZ_ARCHIVE_DECRYPTED_REGZEC_DATA_FOLDER] = value; }
        }
        /// <summary>
        /// Archivace adresářů pro archivaci dešifrovaných souborů
        /// </summary>
        public static bool ArchiveJMHZDecriptedDataVSSubfolders
        {
            // This reads the JMHZ subfolder key, which is separate from the non-JMHZ subfolder
            // flag above.
            get { return AppContext.Current.AppSettings[KEY_JMHZ_ARCHIVE_DECRYPTED_DATA_VS_SUBFOLDERS].ToLower() == "true"; }
            set { AppContext.Current.AppSettings[KEY_JMHZ_ARCHIVE_DECRYPTED_DATA_VS_SUBFOLDERS] = value.ToString(); }
        }
        /// <summary>
        /// VS pro složky JMHZ
        /// </summary>
        public static string JMHZVS
        {
            get { return AppContext.Current.AppSettings[KEY_JMHZ_VS]; }
            set { AppContext.Current.AppSettings[KEY_JMHZ_VS] = value.ToString(); }
        }

        /// <summary>
        /// Sign certificate
        /// </summary>
        public static CertificateInfo SignCertificate
        {
            /// Read certificate
            get
            {
                // The first read builds the object and caches it. Every later read returns that
                // same instance, even one built from empty data, until the cache is cleared.
                if (m_signCertificate == null)
                {
                    // With no stored data, the object is filled through its property setters
                    // rather than the three-argument constructor, so the empty data is carried
                    // as-is instead of being passed to the constructor.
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
                        // Non-empty data goes through the constructor together with the type and
                        // the decrypted password read from the settings.
                        m_signCertificate = new CertificateInfo(SignCertificateType, SignCertificateData, SignCertificatePassword);
                    }
                }
                return m_signCertificate;
            }
            /// Set key to settings
            set
            {
                // The cache is replaced before the null check, so assigning null clears it without
                // touching the stored settings, and the next read rebuilds the certificate from
                // them.
                m_signCertificate = value;

                if (value != null)
                {
                    // Each of these setters writes to the settings table, and the password passes
                    // through SignCertificatePassword, so it is stored encrypted.
                    SignCertificateType = m_signCertificate.Type;
                    SignCertificateData = m_signCertificate.Data;
                    SignCertificatePassword = m_signCertificate.Password;
                }
            }
        }
        /// <summary>
        /// Crypt certificate
        /// </summary>
        public static CertificateInfo EncryptCertificate
        {
            /// Read certificate
            get
            {
                if (m_cryptCertificate == null)
                {
                    // This follows the same lazy build as SignCertificate, but the crypt
                    // certificate never reads or stores a password.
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
                        m_cryptCertificate = new CertificateInfo(EncryptCertificateType, EncryptCertificateData, null);
                    }
                }
                return m_cryptCertificate;
            }
            /// Set key to settings
            set
            {
                // Unlike SignCertificate, assigning null is ignored and neither the cache nor the
                // settings change. ResetSettings is the only way to drop this cached object.
                if (value != null)
                {
                    m_cryptCertificate = value;
                    EncryptCertificateType = m_cryptCertificate.Type;
                    EncryptCertificateData = m_cryptCertificate.Data;
                }
            }
        }
        /// <summary>
        /// Decryp certificate
        /// </summary>
        public static CertificateInfo DecryptCertificate
        {
            /// Read certificate
            get
            {
                if (m_decryptCertificate == null)
                {
                    // This mirrors EncryptCertificate: it uses only type and data and passes a
                    // null password to the constructor.
                    if (string.IsNullOrEmpty(DecryptCertificateData))
                    {
                        m_decryptCertificate = new CertificateInfo()
                        {
                            Data = DecryptCertificateData,
                            Type = DecryptCertificateType
                        };
                    }
                    else
                    {
                        m_decryptCertificate = new CertificateInfo(DecryptCertificateType, DecryptCertificateData, null);
                    }
                }
                return m_decryptCertificate;
            }
            /// Set key to settings
            set
            {
                // Assigning null is ignored here too, leaving both the cache and the stored type
                // and data as they were.
                if (value != null)
                {
                    m_decryptCertificate = value;
                    DecryptCertificateType = m_decryptCertificate.Type;
                    DecryptCertificateData = m_decryptCertificate.Data;
                }
            }
        }
        #endregion

        /// <summary>
        /// Reset at new settings
        /// </summary>
        public static void ResetSettings()
        {
            // Clearing these three caches makes each next read rebuild its certificate from the
            // settings table. Call this after the stored type or data entries change outside the
            // certificate setters.
            m_signCertificate = null;
            m_cryptCertificate = null;
            m_decryptCertificate = null;
        }
    }
}
