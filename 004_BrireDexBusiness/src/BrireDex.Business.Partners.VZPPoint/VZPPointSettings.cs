using ZallaDor.Framework.Common;
using ZallaDor.Framework.Common.Extensions;
using ZallaDor.Framework.Common.Security;



namespace BrireDex.Business.Partners.VZPPoint
{
	/// <summary>
	/// Třída obsahující přehled konfiguračního nastavení zpracovatele VZPPoint.
	/// </summary>
	public class VZPPointSettings
	{
		/// <summary>
		/// URL adresa webové služby.
		/// </summary>
		public static string Url
		{
			// Each read goes straight to AppSettings, so there is no caching here, unlike
			// ClientCertificate.
			get { return AppContext.Current.AppSettings[KEY_URL]; }
			set { AppContext.Current.AppSettings[KEY_URL] = value; }
		}

		/// <summary>
		/// Klíč do AppSettings pro URL adresu webové služby.
		/// </summary>
		public static string UrlKey { get { return KEY_URL; } }

		/// <summary>
		/// Uživatelské certifikát pro digitální podepsání.
		/// </summary>
		public static CertificateInfo ClientCertificate
		{
			get
			{
				// The certificate is built once from the stored settings and then cached in a
				// static field. Later changes to AppSettings made elsewhere are not seen until
				// ResetSettings clears the cache.
				if (m_clientCertificate == null)
				{
					// priorita načítání certifikátu
					// 1. uloženo jako blob
					if (string.IsNullOrEmpty(ClientCertificateData))
						m_clientCertificate = new CertificateInfo() { Data = ClientCertificateData, Type = ClientCertificateType, Password = ClientCertificatePassword };

					// 2. path file / cert name
					else m_clientCertificate = new CertificateInfo(ClientCertificateType, ClientCertificateData, ClientCertificatePassword);
				}
				return m_clientCertificate;
			}
			set
			{
				// Assigning null only clears the cache and leaves the stored settings as they are,
				// so the next read rebuilds the certificate from AppSettings.
				m_clientCertificate = value;
				if (value != null)
				{
					// The type, data and password are written back to AppSettings together, so a
					// rebuild after ResetSettings yields the same certificate. The password is
					// encrypted on the way in.
					ClientCertificateType = m_clientCertificate.Type;
					ClientCertificateData = m_clientCertificate.Data;
					ClientCertificatePassword = m_clientCertificate.Password;
				}
			}
		}

		/// <summary>
		/// Typ certifikátu pro digitální podepsání.
		/// </summary>
		private static CertificateType ClientCertificateType
		{
			// The type is stored as its integer value. A missing or unreadable entry falls back to
			// 0, cast to CertificateType.
			get { return (CertificateType)ConvertHelper.GetValue(AppContext.Current.AppSettings[KEY_SIGN_CERTIFICATE_TYPE], 0); }
			// Because the number is persisted rather than the name, renumbering CertificateType
			// members changes the meaning of settings that are already saved.
			set { AppContext.Current.AppSettings[KEY_SIGN_CERTIFICATE_TYPE] = ((int)value).ToString(); }
		}

		/// <summary>
		/// Obsah certifikátu pro digitální podepsání (napr. Base64).
		/// </summary>
		public static string ClientCertificateData
		{
			get { return AppContext.Current.AppSettings[KEY_SIGN_CERTIFICATE_DATA]; }
			// Only the ClientCertificate setter writes this, which keeps the data consistent with
			// the stored type and password.
			private set { AppContext.Current.AppSettings[KEY_SIGN_CERTIFICATE_DATA] = value; }
		}

		/// <summary>
		/// Platný vzor pro poznání souboru s potřebným kódováním.
		/// </summary>
		public static string FilePattern
		{
			get { return AppContext.Current.AppSettings[KEY_FILE_PATTERN]; }
			set { AppContext.Current.AppSettings[KEY_FILE_PATTERN] = value; }
		}

		/// <summary>
		/// Heslo certifikátu pro digitální podepsání.
		/// </summary>
		private static string ClientCertificatePassword
		{
			// The password is kept encrypted with Consts.Key. If that key changes, passwords that
			// are already stored can no longer be decrypted.
			get { return AppContext.Current.AppSettings[KEY_SIGN_CERTIFICATE_PWD].Decrypt(Consts.Key); }
			set { AppContext.Current.AppSettings[KEY_SIGN_CERTIFICATE_PWD] = value.Encrypt(Consts.Key); }
		}

		/// <summary>
		/// Adresář pro automatické předávání souborů z VZP pro zpracování.
		/// </summary>
		public static string FolderAuto
		{
			get { return AppContext.Current.AppSettings[KEY_FOLDER_AUTO]; }
			set { AppContext.Current.AppSettings[KEY_FOLDER_AUTO] = value; }
		}

		/// <summary>
		/// Adresář pro archivaci zprávy.
		/// </summary>
		public static string FolderArchive
		{
			get { return AppContext.Current.AppSettings[KEY_FOLDER_ARCHIVE]; }
			set { AppContext.Current.AppSettings[KEY_FOLDER_ARCHIVE] = value; }
		}

		/// <summary>
		/// Adresář pro ukládání příloh zprávy.
		/// </summary>
		public static string FolderAttachments
		{
			get { return AppContext.Current.AppSettings[KEY_FOLDER_ATTACHMENTS]; }
			set { AppContext.Current.AppSettings[KEY_FOLDER_ATTACHMENTS] = value; }
		}

		/// <summary>
		/// Adresář pro ruční předávání souborů z VZP pro zpracování.
		/// </summary>
		public static string FolderManual
		{
			get { return AppContext.Current.AppSettings[KEY_FOLDER_MANUAL]; }
			set { AppContext.Current.AppSettings[KEY_FOLDER_MANUAL] = value; }
		}
		public static bool Archive
		{
			// A missing or unreadable entry counts as false.
			get { return ConvertHelper.GetValue(AppContext.Current.AppSettings[KEY_ARCHIVE], false); }
			// The value is written in ConvertHelper's text form, the same form the getter reads
			// back.
			set { AppContext.Current.AppSettings[KEY_ARCHIVE] = ConvertHelper.GetValue(value); }
		}
		public static bool Delete
		{
			get { return ConvertHelper.GetValue(AppContext.Current.AppSettings[KEY_DELETE], false); }
			set { AppContext.Current.AppSettings[KEY_DELETE] = ConvertHelper.GetValue(value); }
		}
		public static string VzpUid
		{
			get { return AppContext.Current.AppSettings[KEY_UID]; }
			set { AppContext.Current.AppSettings[KEY_UID] = value; }
		}

		/// <summary>
		/// Vymazání paměťového stavu.
		/// </summary>
		public static void ResetSettings() { m_clientCertificate = null; }

		/// <summary>
		/// Klíč do AppSettings, který udržuje konfiguraci URL adresy webové služby.
		/// </summary>
		private static readonly string KEY_URL = "VZP_POINT_URL";

		/// <summary>
		/// Klíč do AppSettings, který uchovává typ použíté k digitálnímu podepisování.
		/// </summary>
		private static readonly string KEY_SIGN_CERTIFICATE_TYPE = "VZP_POINT_SIGN_CERTIFICATE_TYPE";

		/// <summary>
		/// Klíč do AppSetting, který uchovává obsah certifikátu použíté k digitálnímu podepisování.
		/// </summary>
		private static readonly string KEY_SIGN_CERTIFICATE_DATA = "VZP_POINT_SIGN_CERTIFICATE_DATA";

		/// <summary>
		/// Klíč do AppSetting, který uchovává heslo k certifikátu použitého k digitálnímu podepisování.
		/// </summary>
		private static readonly string KEY_SIGN_CERTIFICATE_PWD = "VZP_POINT_SIGN_CERTIFICATE_PWD";

		/// <summary>
		/// Klíč do AppSettings, který uchovává platný vzor názvu souboru pro zjištění kódování.
		/// </summary>
		private static readonly string KEY_FILE_PATTERN = "VZP_POINT_FILE_PATTERN";

		/// <summary>
		/// Klíč do AppSettings, který udržuje konfiguraci předávacího adresáře pro zpracování.
		/// </summary>
		private static readonly string KEY_FOLDER_AUTO = "VZP_POINT_FOLDER_AUTO";

		/// <summary>
		/// Klíč do AppSettings, který udržuje konfiguraci archivního adresáře pro zpracování.
		/// </summary>
		private static readonly string KEY_FOLDER_ARCHIVE = "VZP_POINT_FOLDER_ARCHIVE";

		/// <summary>
		/// Klíč do AppSettings, který udržuje konfiguraci adresáře pro ukládání příloh zprávy.
		/// </summary>
		private static readonly string KEY_FOLDER_ATTACHMENTS = "VZP_POINT_FOLDER_ATTACHMENTS";

		/// <summary>
		/// Klíč do AppSettings, který udržuje konfiguraci ručního předávacího adresáře pro zpracování.
		/// </summary>
		private static readonly string KEY_FOLDER_MANUAL = "VZP_POINT_FOLDER_MANUAL";

		/// <summary>
		/// Klíč do AppSettings, který udržuje indikátor trvalé archivace importního souboru.
		/// </summary>
		private static readonly string KEY_ARCHIVE = "VZP_POINT_ARCHIVE";
		/// <summary>
		/// Klíč do AppSettings, který udržuje indikátor trvalého odstranění importního souboru.
		/// </summary>
		private static readonly string KEY_DELETE = "VZP_POINT_DELETE";

		/// <summary>
		/// Klíč do AppSettings, který udržuje hodnotu UID kódu organizace VZP pro konzumaci služby.
		/// </summary>
		private static readonly string KEY_UID = "VZP_POINT_UID";

		/// <summary>
		/// Uživatelský certifikát pro digitální podepsání.
		/// </summary>
		private static CertificateInfo m_clientCertificate = null;
	}
}
