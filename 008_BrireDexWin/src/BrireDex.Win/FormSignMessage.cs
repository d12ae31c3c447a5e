using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ZallaDor.Framework.Common;
using ZallaDor.Framework.Common.Extensions;
using ZallaDor.Framework.Common.Security;
using ZallaDor.Framework.Common.Zip;
using ZallaDor.Framework.Win.Forms;
using BrireDex.Business;
using static BrireDex.Business.Consts;
using BrireDex.Business.Model;
using BrireDex.Business.Model.Data;
using BrireDex.Business.Partners.Cssz;
using BrireDex.Business.Partners.Mf;
using BrireDex.Business.Partners.Pvs;
using BrireDex.Transform;
using BrireDex.Win.AppCode;
using BrireDex.Win.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using static BrireDex.Business.Consts.Data;

namespace BrireDex.Win
{
    /// <summary>
    /// Slouží pro podepsání dokumentu.
    /// </summary>
    public partial class FormSignMessage : BrireDexXtraForm
    {
        #region Declarations

        private IWin32Window m_parentForm;
        /// <summary>
        /// Per-partner flag set by the Sign button. Once a partner maps to true and a certificate
        /// is found, later SignData calls on this form instance sign without showing the dialog.
        /// </summary>
        private IDictionary<Partner, bool> m_rememberCertificate = new Dictionary<Partner, bool>();

        /// <summary>
        /// Filled by cmdSign_Click and returned by SignData only if the dialog ends with OK.
        /// </summary>
        private string m_result;
        private object m_dataToSign;
        private CertificateInfo m_certificate;
        private MessageInfo m_messageInfo;

        #endregion

        /// <summary>
        /// Konstruktor formuláře.
        /// </summary>
        /// <param name="parentForm"></param>
        public FormSignMessage(IWin32Window parentForm)
        {
            m_parentForm = parentForm;
            InitializeComponent();

            this.ctrlCertificateFingerPrint.Text = this.ctrlCertificateInfo.Text = string.Empty;
            this.ctrlCertificateInfo.SuperTip = new SuperToolTip();
            this.ctrlCertificateInfo.SuperTip.Items.Clear();
        }

        /// <summary>
        /// Slouží pro podepsání dat a jejich vrácení jako podepsaného řetězce.
        /// </summary>
        /// <param name="dataToSign"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public string SignData(object dataToSign, MessageInfo messageInfo)
        {
            // Kept in fields because the button handler and the private SignData() read them after
            // the dialog opens.
            m_dataToSign = dataToSign;
            m_messageInfo = messageInfo;

            string result = null;

            // Připravím certifikát, který je možné použít k podepisování pro toho partnera.
            PrepareSignCertificate();

            // Pokud se to dá, tak rovnou podepisuji.
            if (m_rememberCertificate.ContainsKey(m_messageInfo.Partner) &&
                m_rememberCertificate[m_messageInfo.Partner] &&
                m_certificate != null)
            {
                // Silent path: no dialog is shown. A crypto error or an unhandled partner yields
                // string.Empty here, not null.
                result = SignData();
            }
            else // Jinak zobrazím dialog.
            {
                // Vymažu předchozí data.
                m_result = string.Empty;

                this.ctrlPartner.Text = m_messageInfo.Partner.GetEnumDescription();
                this.ctrlTyp.Text = m_messageInfo.MessageType.GetEnumName();

                UpdateChannelTypesComboBox();

                // Připravím soubory pro náhled zprávy.
                FormViewFileNames previewFiles = PrepareFormPreviewFileNames();
                this.ctrlMessageSourceXml.Navigate(previewFiles.XmlFileName);

                // Zobrazím údaje o certifikátu.
                LoadSignCertificate();

                this.tabControl.SelectedTabPageIndex = 0;
                if (SupportsMessageTemplate)
                {
                    this.tpFormView.PageVisible = true;
                    this.ctrlMessage.Navigate(previewFiles.HtmlFileName);
                }
                else
                {
                    this.tpFormView.PageVisible = false;
                }

                // Returns null when the dialog is not confirmed or no certificate exists. A
                // confirmed dialog returns m_result, which may be empty if signing failed.
                if (ShowDialog(m_parentForm) == DialogResult.OK)
                {
                    if (m_certificate != null)
                    {
                        result = m_result;
                    }
                }
            }

            return result;
        }

		private void UpdateChannelTypesComboBox()
		{
			// The channel choice is shown and stored only for Cssz. cmdSign_Click relies on the
			// same partner check before reading SelectedItem.
			if (this.m_messageInfo.Partner == Partner.Cssz) // Pokud je to zpráva z Nemocenky ze ČSSZ. (VREPy podporuje pouze ČSSZ)
			{
                IList<ChannelType> channelTypes = ChannelType.GetAllowedChannelsEx(Business.AppContext.DataContext, m_messageInfo.MessageType, true);

                this.ctrlChannelType.Properties.Items.Clear();
                foreach (var channel in channelTypes)
                {
                    this.ctrlChannelType.Properties.Items.Add(channel);
                }

                // The first channel is the default. It is replaced only if an ID matches the last
                // used channel. Items were added from channelTypes in order, so index i matches in
                // both lists.
                this.ctrlChannelType.SelectedIndex = 0;
                var lastChannelTypeId = ChannelType.GetLastChannelUsed(Business.AppContext.DataContext, m_messageInfo.MessageType);
                for (int i = 0; i < channelTypes.Count(); i++)
                {
                    if (((ChannelType)this.ctrlChannelType.Properties.Items[i]).ID == (int)lastChannelTypeId)
                    {
                        this.ctrlChannelType.SelectedIndex = i;
                        break;
                    }
                }
                this.ctrlChannelType.Visible =
                    this.ctrlChannelTypeLabel.Visible = true;
            }
			else
			{
				this.ctrlChannelType.Visible =
					this.ctrlChannelTypeLabel.Visible = false;
			}
		}

        private bool SupportsMessageTemplate
        {
            get
            {
                return true;
            }
        }

		private void LoadSignCertificate()
		{
			// Pokud je nalezen platný certifikát pro dané zpracování
			if (m_certificate != null && m_certificate.X509Certificate != null)
			{
				// Aktivuji tlačítko pro podepsání
				this.cmdSign.Enabled = true;

				// Zobrazím otisk certifikátu, který je použit pro zpracování
				this.ctrlCertificateFingerPrint.Text = m_certificate.X509Certificate.Thumbprint;

                // Cleared first so repeated loads do not stack tooltip items.
                this.ctrlCertificateInfo.SuperTip.Items.Clear();
                this.ctrlCertificateInfo.Text = m_certificate.FriendlyName;

                var superToolTipTitle = new ToolTipTitleItem();
                superToolTipTitle.Text = m_certificate.FriendlyName;

                var superToolTipItem = new ToolTipItem();
                superToolTipItem.Text = m_certificate.Description;

                this.ctrlCertificateInfo.SuperTip.Items.Add(superToolTipTitle);
                this.ctrlCertificateInfo.SuperTip.Items.Add(superToolTipItem);

            }
			// nenalezen platný certifikát pro dané zpracování
			else
			{
				// Deaktivuji tlačítko pro podepsání
				this.cmdSign.Enabled = false;

				// Vymažu otisk certifikátu
				this.ctrlCertificateFingerPrint.Text = this.ctrlCertificateInfo.Text = string.Empty;

                this.ctrlCertificateInfo.SuperTip.Items.Clear();
            }

            // Reapplies the certificate check and also enables or disables ctrlRemember, which the
            // branches above do not touch.
            this.CheckSignIsAllowed();
		}

		private void PrepareSignCertificate()
		{
            // PortalZp is tested first, so a partner in that list never reaches the branches
            // below. Partners not listed get null, which disables signing.
            if (PortalZpPartners.Contains(m_messageInfo.Partner))
            {
                BrireDex.Business.Partners.PortalZP.PortalZPSettings settings = new BrireDex.Business.Partners.PortalZP.PortalZPSettings(m_messageInfo.Partner);

                m_certificate = settings.SignCertificate;
            }
            else if (this.m_messageInfo.Partner == Partner.Cssz)           // Pokud se pracuje s odesláním zprávy ze Nemocenky, kterou podepisuji certifikátem ČSSZ
            {
                m_certificate = CsszSettings.SignCertificate;
            }
            else if (this.m_messageInfo.Partner == Partner.Mf)
            {
                m_certificate = MfSettings.SignCertificate;
            }
            else if (this.m_messageInfo.Partner == Partner.Instat)
            {
                m_certificate = InstatSettings.SignCertificate;
            }
            else
            {
                m_certificate = null;
            }
        }

		private void CheckSignIsAllowed()
		{
			// Povolit podepisování pouze pokud máme platný certifikát
			if (m_certificate != null && m_certificate.X509Certificate != null)
			{
				this.cmdSign.Enabled = true;
				this.ctrlRemember.Enabled = true;
			}
			else
			{
				this.cmdSign.Enabled = false;
				this.ctrlRemember.Enabled = false;
			}
		}

		private void cmdSign_Click(object sender, EventArgs e)
		{
            // The original cursor is captured so the finally block restores it even if signing
            // throws.
            Cursor cursor = BrireDexApplication.MainForm.Cursor;

			// Přepnutí kurzoru na čekací (přesýpací) Cursors.WaitCursor
			BrireDexApplication.MainForm.SetCursor(Cursors.WaitCursor);

			try
			{
                m_result = this.SignData();                         // Provedu podepsání

                // Uložím si, zda se má certifikát pamatovat i pro další zprávy partnera
                m_rememberCertificate[m_messageInfo.Partner] = this.ctrlRemember.Checked;

                if (m_messageInfo.Partner == Partner.Cssz)      
                {
                    // Requires a selected ChannelType. The ID is cast to ChannelTypeIdentifier to
                    // match GetLastChannelUsed.
                    ChannelType.SetLastChannelUsed(Business.AppContext.DataContext, m_messageInfo.MessageType, (ChannelTypeIdentifier)((ChannelType)this.ctrlChannelType.SelectedItem).ID);
                }
            }
			finally
			{
				// Přepnutí kurzoru na výchozí (šipečka) Cursors.Default
				BrireDexApplication.MainForm.SetCursor(cursor);
			}
		}

		/// <summary>
		/// Order matters: PortalZp is checked before Pvs. A partner in neither group, and not Mf,
		/// returns string.Empty. A CryptographicException on the PortalZp path is not caught here
		/// and reaches the caller.
		/// </summary>
		private string SignData()
		{
            string result = string.Empty;

            if (PortalZpPartners.Contains(this.m_messageInfo.Partner))
            {
                result = Business.Partners.PortalZP.PortalZPMessageProcessor.SignData(this.m_dataToSign.ToString(), m_certificate.X509Certificate);
            }
            else if (PvsPartners.Contains(this.m_messageInfo.Partner))
            {
                try
                {
                    result = PvsMessageProcessor.SignData(this.m_dataToSign.ToString(), this.m_certificate.X509Certificate, this.m_messageInfo.Partner);
                }
                catch (CryptographicException ex)
                {
                    string techDetails = string.Format(
"Prověřte nastavení a vhodnost svých certifikátů k podepisování.{0}{0}" +
"Poznámka:{0}Pokud je hlášeno \"Byl zadán neplatný algoritmus\", je problém způsoben tím, že certifikát, který se používá pro podpis, " +
"je spojen s CSP, který nepodporuje algoritmy rodiny SHA-2. Nově generované certifikáty akreditovaných certifikačních autorit jsou již " +
"generovány přes CSP, který algoritmy rodiny SHA-2 podporují.", Environment.NewLine);

                    MessageForm.ShowError("Při podepisování byl oznámen kryptografický problém!",
                        "Hlášený problém: " + ex.Message + Environment.NewLine + "Prověřte nastavení a vhodnost svých certifikátů k podepisování.",
                        640, 480,
                        techDetails + Environment.NewLine + "Detail problému: " + ex.ToString());

                    // The error has already been shown to the user. The empty string tells the
                    // caller that no signature exists.
                    return string.Empty;
                }
            }
            else if (m_messageInfo.Partner == Partner.Mf)
            {
                try
                {
                    // EpoRequest data is zipped to bytes before signing. Every other Mf message is
                    // signed as text.
                    if (m_messageInfo.MessageType == MessageType.EpoRequest)
                    {
                        result = EPOMessageProcessor.SignData(ZIPUtils.ZipToByteArray(this.m_dataToSign.ToString()), this.m_certificate.X509Certificate, this.m_messageInfo.Partner);
                    }
                    else
                    {
                        result = EPOMessageProcessor.SignData(this.m_dataToSign.ToString(), this.m_certificate.X509Certificate, this.m_messageInfo.Partner);
                    }
                }
                catch (CryptographicException ex)
                {
                    string techDetails = string.Format(
"Prověřte nastavení a vhodnost svých certifikátů k podepisování.{0}{0}" +
"Poznámka:{0}Pokud je hlášeno \"Byl zadán neplatný algoritmus\", je problém způsoben tím, že certifikát, který se používá pro podpis, " +
"je spojen s CSP, který nepodporuje algoritmy rodiny SHA-2. Nově generované certifikáty akreditovaných certifikačních autorit jsou již " +
"generovány přes CSP, který algoritmy rodiny SHA-2 podporují.{0}" +
"Taková situace vyžaduje opravu Vašeho certifikátu, kterou lze provést například pomocí jednoduchého nástroje SHA2Check, který je i s " +
"návodem na použití ke stažení na stránkách celní správy:{0}" +
"http://www.celnisprava.cz/cz/clo/e-customs/Stranky/sha-2-v-externi-domene-cs.aspx{0}" +
"Poslední známý přímý odkaz ke stažení byl zde:{0}" +
"http://www.celnisprava.cz/cz/clo/e-customs/elektronicky-podpis/Documents/SHA2Check.zip{0}", Environment.NewLine);

                    MessageForm.ShowError("Při podepisování byl oznámen kryptografický problém!",
                        "Hlášený problém: " + ex.Message + Environment.NewLine + "Prověřte nastavení a vhodnost svých certifikátů k podepisování.",
                        640, 480,
                        techDetails + Environment.NewLine + "Detail problému: " + ex.ToString());

                    return string.Empty;
                }
            }

            return result;
        }

        /// <summary>
        /// With bInvert true, the window caption and taskbar button flash once.
        /// </summary>
        [DllImport("user32.dll")]
        static extern bool FlashWindow(IntPtr hwnd, bool bInvert);

        private void FormSignMessage_Load(object sender, EventArgs e)
        {
            // Aktivování aplikace.
            try { FlashWindow(this.Handle, true); } catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException) { } // mimo Windows (Mono) user32 není
        }

        /// <summary>
        /// Preview text is UTF-8 by default, and Cssz uses the Pvs encoding. On failure the error
        /// is logged and shown, and default(FormViewFileNames) is returned.
        /// </summary>
        private FormViewFileNames PrepareFormPreviewFileNames()
        {
            FormViewFileNames result = default(FormViewFileNames);
            Encoding encoding = Encoding.UTF8;
            object fileName = null;

            if (PortalZpPartners.Contains(m_messageInfo.Partner))
            {
                // PortalZp data must be a Service.Data with at least one file. The first file's
                // name is passed to the preview.
                fileName = ((BrireDex.Business.Partners.PortalZP.Service.Data)m_dataToSign).Soubory[0].Jmeno;
                // Width is fixed at 920. Height may range from 320 to 100000.
                this.Width = 920;
                this.MaximumSize = new Size(920, 100000);
                this.MinimumSize = new Size(920, 320);
            }
            else if (m_messageInfo.Partner == Partner.Cssz)
            {
                encoding = PvsHelper.PvsCsszEncodingUTF8;
            }

            try
            {
                result = XsltManager.PrepareFormPreviewFiles(m_messageInfo, encoding, fileName);
            }
            catch (Exception ex)
            {
                LogManager.Error(ex);
                MessageForm.ShowError(Resources.UI_ErrorParsingData_Title, Resources.UI_ErrorParsingData_Message, null);
            }

            return result;
        }

        private void FormSignMessage_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Preview files exist only while the dialog is open.
            XsltManager.DeleteFormPreviewFiles();
        }
    }
}
