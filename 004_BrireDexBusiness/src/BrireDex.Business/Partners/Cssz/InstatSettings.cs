/*
 * Keeps the INSTAT partner certificates as static properties over AppContext.Current.AppSettings:
 * a signing certificate with an encrypted password, plus an encryption and a decryption
 * certificate without one. Each certificate's type and data are separate settings. The public
 * certificate properties combine them into a CertificateInfo on first read and cache it in a
 * static field, and writing a certificate stores its parts back. The class is not static but has
 * only static members, so all callers share one cache.
 */
using ZallaDor.Framework.Common;
using ZallaDor.Framework.Common.Extensions;
using ZallaDor.Framework.Common.Security;

namespace BrireDex.Business.Partners.Cssz
{
    public class InstatSettings
    {
        /// <summary>
        /// The INSTAT_ prefix keeps these keys apart from the MF_ keys held in the same settings
        /// store.
        /// </summary>
        private static readonly string KEY_SIGN_CERTIFICATE_TYPE = "INSTAT_SIGN_CERTIFICATE_TYPE";
        private static readonly string KEY_SIGN_CERTIFICATE_DATA = "INSTAT_SIGN_CERTIFICATE_DATA";
        private static readonly string KEY_SIGN_CERTIFICATE_PWD = "INSTAT_SIGN_CERTIFICATE_PWD";

        private static readonly string KEY_CRYPT_CERTIFICATE_TYPE = "INSTAT_CRYPT_CERTIFICATE_TYPE";
        private static readonly string KEY_CRYPT_CERTIFICATE_DATA = "INSTAT_CRYPT_CERTIFICATE_DATA";

        private static readonly string KEY_DECRYPT_CERTIFICATE_TYPE = "INSTAT_DECRYPT_CERTIFICATE_TYPE";
        private static readonly string KEY_DECRYPT_CERTIFICATE_DATA = "INSTAT_DECRYPT_CERTIFICATE_DATA";

        private static CertificateType SignCertificateType
        {
            // Stored as the enum's integer text; reads pass 0 to ConvertHelper.GetValue as the
            // fallback.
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
            // Kept encrypted with Consts.Key and decrypted on each read. The property is private,
            // so it is reached only through SignCertificate.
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

        private static CertificateType DecryptCertificateType
        {
            get { return (CertificateType)ConvertHelper.GetValue(AppContext.Current.AppSettings[KEY_DECRYPT_CERTIFICATE_TYPE], 0); }
            set { AppContext.Current.AppSettings[KEY_DECRYPT_CERTIFICATE_TYPE] = ((int)value).ToString(); }
        }
        /// <summary>
        /// Writing this setting directly does not refresh a DecryptCertificate that is already
        /// cached; ResetSettings is needed for the new data to be picked up.
        /// </summary>
        public static string DecryptCertificateData
        {
            get { return AppContext.Current.AppSettings[KEY_DECRYPT_CERTIFICATE_DATA]; }
            set { AppContext.Current.AppSettings[KEY_DECRYPT_CERTIFICATE_DATA] = value; }
        }

        /// <summary>
        /// Cache for SignCertificate; null makes the next read rebuild it from the settings.
        /// </summary>
        private static CertificateInfo m_signCertificate = null;
        public static CertificateInfo SignCertificate
        {
            get
            {
                if (m_signCertificate == null)
                {
                    // Empty data builds the object through property initialisers instead of the
                    // constructor, so an unset certificate still returns a non-null
                    // CertificateInfo with the stored type and password.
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
                // Null clears only the cache, so the next read rebuilds from the unchanged
                // settings. A non-null value is also written back, with the type as integer text
                // and the password encrypted again.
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
                        // No password is stored for the encryption and decryption certificates, so
                        // the constructor receives null.
                        m_cryptCertificate = new CertificateInfo(EncryptCertificateType, EncryptCertificateData, null);
                    }
                }
                return m_cryptCertificate;
            }
            set
            {
                // Unlike SignCertificate, a null assignment is ignored here, so this cache and its
                // settings stay as they were.
                if (value != null)
                {
                    m_cryptCertificate = value;
                    EncryptCertificateType = m_cryptCertificate.Type;
                    EncryptCertificateData = m_cryptCertificate.Data;
                }
            }
        }

        private static CertificateInfo m_decryptCertificate = null;

        public static CertificateInfo DecryptCertificate
        {
            get
            {
                if (m_decryptCertificate == null)
                {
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
            set
            {
                // Same null rule as EncryptCertificate.
                if (value != null)
                {
                    m_decryptCertificate = value;
                    DecryptCertificateType = m_decryptCertificate.Type;
                    DecryptCertificateData = m_decryptCertificate.Data;
                }
            }
        }

        /// <summary>
        /// Source code only for test
        /// </summary>
        public static void ResetSettings()
        {
            // Clears all three caches but not the stored settings, so each certificate is rebuilt
            // on its next read.
            m_signCertificate = null;
            m_decryptCertificate = null;
            m_cryptCertificate = null;
        }
    }
}
