/*
 * Lets the user pick a certificate from the current user's store or from a file, and keeps a
 * CertificateInfo built from the data box, the password box and the radio group choice. The radio
 * value (1 for file, 2 for store) together with NeedsPrivateKey decides CertType. Clicking the
 * data box opens either a file dialog or a store picker and writes a path or thumbprint into the
 * box. Every edit, leave, click, type change and property set rebuilds the CertificateInfo through
 * TryLoadCertificate, which also refreshes the name label and its tooltip.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using ZallaDor.Framework.Common.Security;

namespace ZallaDor.Framework.Win.UserControls.Settings
{
    /// <summary>
    /// Editace a nastavení certifikátu
    /// </summary>
    public partial class CertificateDataFull : XtraUserControl
    {
        #region Deklarace

        /// <summary>
        /// Rebuilt by TryLoadCertificate: null after a failed load, an empty CertificateInfo when
        /// CertData is empty, otherwise the loaded certificate.
        /// </summary>
        private CertificateInfo m_certificateInfo;

        #endregion Deklarace

        #region Konstruktor

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CertificateDataFull()
        {
            InitializeComponent();
            // TryLoadCertificate clears and fills this tooltip's items, also in its catch block,
            // so the tooltip has to exist before any load runs.
            ctrlCertificateName.SuperTip = new SuperToolTip();
        }

        #endregion Konstruktor

        #region Properties

        /// <summary>
        /// Titulek formu
        /// </summary>
        [Category("Security")]
        public string Title
        {
            get { return ctrlTitle.Text; }
            set { ctrlTitle.Text = value; }
        }

        /// <summary>
        /// Zpráva u výběru certifikátu - titulek
        /// </summary>
        [Category("Security")]
        public string MessageTitle { get; set; }

        /// <summary>
        /// Zpráva u výběru certifikátu - zpráva
        /// </summary>
        [Category("Security")]
        public string MessageDescription { get; set; }

        /// <summary>
        /// Filtr pro load file certifikátu
        /// </summary>
        [Category("Security")]
        public string FileFilter { get; set; }

        /// <summary>
        /// Specifikuje, jaká přípona se vyplní jako defaultní do dialogu Save File, která se objeví po stisku tlačítka pro uložení certifikátu
        /// </summary>
        [Category("Security")]
        public string DefaultExtension { get; set; }

        /// <summary>
        /// Typ certifikátu 
        /// </summary>
        [Category("Security")]
        public CertificateType CertType
        {
            get
            {
                // Radio value 1 means file; value 2 means store, where NeedsPrivateKey picks the
                // private or public variant. Any other value, including 0 for a null or unexpected
                // EditValue, falls through to the enum default.
                int valueType = GetSafeRadioGroupValue();
                if (valueType == 1)
                {
                    return CertificateType.File;
                }
                else if (valueType == 2)
                {
                    return NeedsPrivateKey ? CertificateType.CurrentUserStorePrivate : CertificateType.CurrentUserStorePublic;
                }
                else
                {
                    return default(CertificateType);
                }
            }
            set
            {
                // Only File and not-File are kept in the radio group; whether a store type is
                // private or public is not stored here but read back from NeedsPrivateKey. The
                // password box is enabled only for files.
                if (value == CertificateType.File)
                {
                    ctrlCertificateType.EditValue = 1;
                    ctrlPassword.Enabled = true;
                }
                else
                {
                    ctrlCertificateType.EditValue = 2;
                    ctrlPassword.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Určuje, zda pro práci s certifikátem vyžadujeme jeho privátní část (event. je nutne zadat i Heslo)
        /// V případě že vyžadujeme prívátní část, nastavíme na true
        /// </summary>
        [Category("Security")]
        public bool NeedsPrivateKey
        {
            get { return m_allowEntryPassword; }
            set
            {
                m_allowEntryPassword = value;

                if (ctrlPassword != null)
                    ctrlPassword.Visible = m_allowEntryPassword;

                if (ctrlPasswordLabel != null)
                    ctrlPasswordLabel.Visible = m_allowEntryPassword;

                // The height is scaled by the screen DPI, for example at 144 DPI the ratio is 1.5,
                // so 170 becomes 255 and 150 becomes 225.
                Height = (int)((m_allowEntryPassword ? 170 : 150) * DpiRatio);
            }
        }

        /// <summary>
        /// Returns High DPI ratio to support HighDPI scaling.
        /// </summary>
        private float DpiRatio => CreateGraphics().DpiX / 96;

        private bool m_allowEntryPassword = true;

        /// <summary>
        /// Vrací, nebo nastavuje cestu k certifikátu
        /// </summary>
        [Category("Security")]
        public string CertData
        {
            // Holds a file path for file certificates or a thumbprint for store certificates,
            // depending on how it was filled.
            get { return ctrlCertificateDataFull.Text; }
            set
            {
                ctrlCertificateDataFull.Text = value;
                TryLoadCertificate();
            }
        }

        /// <summary>
        /// Vrací, nebo nastavuje heslo k certifikátu
        /// </summary>
        [Category("Security")]
        [PasswordPropertyText(true)]
        public string CertPassword
        {
            get { return ctrlPassword.Text; }
            set
            {
                // Reloads immediately, because the password is passed into every CertificateInfo
                // built by TryLoadCertificate.
                ctrlPassword.Text = value;
                TryLoadCertificate();
            }
        }

        /// <summary>
        /// Vrací název certifikátu
        /// </summary>
        [Browsable(false)]
        public string CertName => m_certificateInfo == null ? String.Empty : m_certificateInfo.FriendlyName;

        /// <summary>
        /// Vrací vybraný certifikát
        /// </summary>
        public CertificateInfo Certificate
        {
            get
            {
                TryLoadCertificate();
                return m_certificateInfo;
            }
            set
            {
                // The type is set first, so the load triggered by the CertData setter uses the new
                // type. The password is copied only when a private key is needed; otherwise the
                // password box keeps its previous text.
                CertType = value.Type;
                CertData = value.Data;

                if (NeedsPrivateKey)
                {
                    CertPassword = value.Password;
                }

                TryLoadCertificate();
            }
        }
        #endregion Properties

        #region Metody

        /// <summary>
        /// EditValue may arrive boxed as int, decimal or double, so each is unboxed to its own type
        /// before converting to int. Null or any other type gives 0.
        /// </summary>
        private int GetSafeRadioGroupValue()
        {
            if (ctrlCertificateType.EditValue == null)
            {
                return 0;
            }
            if (ctrlCertificateType.EditValue is decimal)
            {
                return (int)(decimal)ctrlCertificateType.EditValue;
            }
            if (ctrlCertificateType.EditValue is double)
            {
                return (int)(double)ctrlCertificateType.EditValue;
            }
            if (ctrlCertificateType.EditValue is int)
            {
                return (int)ctrlCertificateType.EditValue;
            }
            return 0;
        }

        /// <summary>
        /// Načtení certifikátu 
        /// </summary>
        private void ctrlCertificateDataFull_Click(object sender, EventArgs e)
        {
            // The selected source decides the dialog; values 2 and 3 both open the store picker.
            // The reload afterwards runs even when a dialog is cancelled, and the text is then
            // unchanged.
            int valueType = GetSafeRadioGroupValue();
            if (valueType == 1)
            {
                LoadCertifiacateFromFile();
            }
            else if (valueType == 3 || valueType == 2)
            {
                LoadCertifiacateFromStorage();
            }

            TryLoadCertificate();
        }

        /// <summary>
        /// Eventy pro načtení certifikátu 
        /// </summary>
        private void ctrlCertificateDataFull_Modified(object sender, EventArgs e)
        {
            TryLoadCertificate();
        }

        /// <summary>
        /// Eventy pro načtení certifikátu z hesla a cesty
        /// </summary>
        private void ctrlPassword_Modified(object sender, EventArgs e)
        {
            TryLoadCertificate();
        }

        /// <summary>
        /// Pokusí se načíst certifikát
        /// </summary>
        private void TryLoadCertificate()
        {
            // Reset first, so an exception thrown while building CertificateInfo leaves the field
            // null and Certificate returns null.
            m_certificateInfo = null;

            try
            {
                if (!String.IsNullOrEmpty(CertData))
                {
                    // The password text is passed for store types as well as for files.
                    m_certificateInfo = new CertificateInfo(CertType, CertData, CertPassword);

                    ctrlCertificateName.Text = m_certificateInfo.FriendlyName;
                    ctrlCertificateName.SuperTip.Items.Clear();
                    ctrlCertificateName.SuperTip.Items.Add(new ToolTipTitleItem() { Text = ctrlCertificateName.Text });
                    ctrlCertificateName.SuperTip.Items.Add(new ToolTipItem() { Text = m_certificateInfo.Description });
                }
                else
                {
                    m_certificateInfo = new CertificateInfo();
                    ctrlCertificateName.Text = string.Empty;
                    ctrlCertificateName.SuperTip.Items.Clear();
                }
            }
            catch
            {
                ctrlCertificateName.Text = string.Empty;
                ctrlCertificateName.SuperTip.Items.Clear();
            }
        }

        /// <summary>
        /// Načte certifikát ze systémového úložiště
        /// </summary>
        private void LoadCertifiacateFromStorage()
        {
            X509Certificate2 cert = null;
            // Private certificates come from the My store and public ones from AddressBook, both
            // for the current user. The parent form handle owns the picker, or zero when the
            // control is not on a form.
            if (CertType == CertificateType.CurrentUserStorePrivate)
                cert = CertificateInfo.SelectCertificateFromStore(StoreName.My, StoreLocation.CurrentUser, MessageTitle, MessageDescription, ParentForm != null ? ParentForm.Handle : IntPtr.Zero);
            else if (CertType == CertificateType.CurrentUserStorePublic)
                cert = CertificateInfo.SelectCertificateFromStore(StoreName.AddressBook, StoreLocation.CurrentUser, MessageTitle, MessageDescription, ParentForm != null ? ParentForm.Handle : IntPtr.Zero);

            // A null result leaves the data box unchanged.
            if (cert != null)
            {
                ctrlCertificateDataFull.Text = cert.Thumbprint;
            }
        }

        /// <summary>
        /// Načte certifikát ze souboru
        /// </summary>
        private void LoadCertifiacateFromFile()
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                // The dialog requires an existing file; its title, filter and default extension
                // come from the control's properties.
                openFileDialog.CheckFileExists = true;
                openFileDialog.ValidateNames = true;
                openFileDialog.Title = MessageTitle;
                openFileDialog.Filter = FileFilter;
                openFileDialog.DefaultExt = DefaultExtension;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    ctrlCertificateDataFull.Text = openFileDialog.FileName;
                }
            }
        }

        private void ctrlCertificateType_EditValueChanged(object sender, EventArgs e)
        {
            // The certificate is reloaded with the new type before the password box state is
            // updated. The default type, which GetSafeRadioGroupValue yields as 0 for an unknown
            // value, enables the password just like File.
            TryLoadCertificate();
            switch (CertType)
            {
                case default(CertificateType):
                case CertificateType.File:
                    ctrlPassword.Enabled = true;
                    break;

                default:
                    ctrlPassword.Enabled = false;
                    break;
            }
        }
        #endregion Metody


    }
}
