using System;
using System.ComponentModel;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ZallaDor.Framework.Common.Security;

namespace ZallaDor.Framework.Win.UserControls.Settings
{
    /// <summary>
    /// Editace a nastavení certifikátu (pouze výběr ze systémového úložiště)
    /// </summary>
    public partial class CertificateData : XtraUserControl
    {
        #region Deklarace

        private CertificateInfo m_certificateInfo;
        private Timer buttonClickTimer;

        #endregion Deklarace

        #region Konstruktor

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CertificateData()
        {
            InitializeComponent();
            // TryLoadCertificate uses SuperTip.Items in every branch and in its catch, so SuperTip
            // must exist before CertData is first set.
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
            get { return ctrlTitle.Text;  }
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
            // CertType is not stored. It is derived from NeedsPrivateKey, so any value other than
            // CurrentUserStorePrivate reads back as CurrentUserStorePublic.
            get { return NeedsPrivateKey ? CertificateType.CurrentUserStorePrivate : CertificateType.CurrentUserStorePublic; }
            set { NeedsPrivateKey = value.Equals(CertificateType.CurrentUserStorePrivate); }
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
            }
        }

        /// <summary>
        /// Returns High DPI ratio to support HighDPI scaling.
        /// </summary>
        private float DpiRatio => CreateGraphics().DpiX / 96;

        /// <summary>
        /// The default is true, so CertType starts as CurrentUserStorePrivate.
        /// </summary>
        private bool m_allowEntryPassword = true;

        /// <summary>
        /// Vrací, nebo nastavuje cestu k certifikátu
        /// </summary>
        [Category("Security")]
        public string CertData
        {
            get { return ctrlCertificateData.Text; }
            set
            {
                ctrlCertificateData.Text = value;
                TryLoadCertificate();
            }
        }

        /// <summary>
        /// Vrací název certifikátu
        /// </summary>
        [Browsable(false)]
        public string CertName => m_certificateInfo != null ? m_certificateInfo.FriendlyName : string.Empty;

        /// <summary>
        /// Vrací vybraný certifikát
        /// </summary>
        public CertificateInfo Certificate
        {
            get
            {
                // The certificate is reloaded on every read, so text edits not yet committed by
                // Modified or Leave are included.
                TryLoadCertificate();
                return m_certificateInfo;
            }
            set
            {
                // A null value throws here.
                CertData = value.Data;
                TryLoadCertificate();
            }
        }
        #endregion Properties

        #region Eventy

        /// <summary>
        /// Kliknutí do pole certifikátu
        /// </summary>
        private void ctrlCertificateData_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Načtení certifikátu ze systémového úložiště - se zpožděním přes Timer
        /// </summary>
        private void ctrlCertificateData_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            //inicializace timeru
            buttonClickTimer = new Timer();
            // The store dialog opens on the first tick, after this click handler has returned,
            // rather than from inside the editor's button event.
            buttonClickTimer.Interval = 10;
            buttonClickTimer.Tick += ButtonClickTimer_Tick;
            buttonClickTimer.Start();
        }

        /// <summary>
        /// Po uplynutí timeru načte certifikát ze systémového úložiště
        /// </summary>
        private void ButtonClickTimer_Tick(object sender, EventArgs e)
        {
            // Stop before doing anything else. The store dialog is modal and keeps the message
            // loop running, so a timer left running would tick again and open further dialogs.
            buttonClickTimer.Stop();
            try
            {
                // This writes the editor text directly and bypasses the CertData setter, so the
                // certificate has to be reloaded explicitly afterwards.
                LoadCertifiacateFromStorage();
                TryLoadCertificate();
            }
            catch (Exception)
            {
                // TryLoadCertificate catches its own errors, so only a failure while selecting
                // from the store ends up here.
                XtraMessageBox.Show("Prosím načtěte požadovaný certifikát nejprve do systémového úložiště.", "Úložiště certifikátů nenalezeno", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Eventy pro načtení certifikátu 
        /// </summary>
        private void ctrlCertificateData_Modified(object sender, EventArgs e)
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
        #endregion Eventy

        #region Metody

        /// <summary>
        /// Pokusí se načíst certifikát
        /// </summary>
        private void TryLoadCertificate()
        {
            // Reset first. After an exception m_certificateInfo stays null, while empty CertData
            // gives an empty CertificateInfo instead.
            m_certificateInfo = null;

            try
            {
                if (!String.IsNullOrEmpty(CertData))
                {
                    m_certificateInfo = new CertificateInfo(CertType, CertData, null);

                    ctrlCertificateName.Text = m_certificateInfo.FriendlyName;
                    // Clearing first keeps the tooltip limited to the current certificate.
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
            // A private key needs a certificate from the My store, while public certificates come
            // from AddressBook. Without a parent form, the dialog gets no owner window.
            if (CertType == CertificateType.CurrentUserStorePrivate)
                cert = CertificateInfo.SelectCertificateFromStore(StoreName.My, StoreLocation.CurrentUser, MessageTitle, MessageDescription, ParentForm != null ? ParentForm.Handle : IntPtr.Zero);
            else if (CertType == CertificateType.CurrentUserStorePublic)
                cert = CertificateInfo.SelectCertificateFromStore(StoreName.AddressBook, StoreLocation.CurrentUser, MessageTitle, MessageDescription, ParentForm != null ? ParentForm.Handle : IntPtr.Zero);

            // When no certificate comes back, the field keeps its previous text.
            if (cert != null)
            {
                // The thumbprint becomes CertData, which TryLoadCertificate passes to
                // CertificateInfo.
                ctrlCertificateData.Text = cert.Thumbprint;
            }
        }
        #endregion Metody
    }
}
