/*
 * Shows and edits the ČSSZ settings: three certificate pickers (signing, decryption, encryption)
 * and an opt-in for e-mail confirmations with the address to send them to. LoadSettings copies the
 * stored values from CsszSettings into the controls and SaveSettings writes the control values
 * back, so the host must call them. The checkbox enables the e-mail box, and both the checkbox
 * handler and edits to the address run the same check, which toggles the red error label.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ZallaDor.Framework.Common;
using ZallaDor.Framework.Win.Forms;
using BrireDex.Business.Partners.Cssz;
using BrireDex.Win.Properties;

namespace BrireDex.Win.UserControls.Settings
{
    public partial class Cssz_General : DevExpress.XtraEditors.XtraUserControl
    {
        private const string MatchEmailPattern
          = @"^[\w.+-]+@[a-zA-Z0-9][\w\.-]*[a-zA-Z0-9]\.[a-zA-Z][a-zA-Z\.]*[a-zA-Z]$";
        
        public Cssz_General()
        {
            InitializeComponent();
        }

        public void LoadSettings()
        {
            // Each certificate is loaded in its own try block, so a CryptographicException on one
            // still lets the rest and the e-mail fields load; other exception types are not caught
            // here.
            try
            {
                ctrlSignCertificate.Certificate = CsszSettings.SignCertificate;
            }
            catch (System.Security.Cryptography.CryptographicException ex)
            {
                LogManager.Error("Error loading client certificate", ex);
                MessageForm.ShowError(Resources.UI_ErrorLoadingCertificate_Title, string.Format(Resources.UI_ErrorLoadingCertificate, CsszSettings.SignCertificateData, ex.Message), null);
            }

            try
            {
                ctrlDecryptCertificate.Certificate = CsszSettings.DecryptCertificate;
            }
            catch (System.Security.Cryptography.CryptographicException ex)
            {
                LogManager.Error("Error loading client certificate", ex);
                MessageForm.ShowError(Resources.UI_ErrorLoadingCertificate_Title, string.Format(Resources.UI_ErrorLoadingCertificate, CsszSettings.DecryptCertificateData, ex.Message), null);
            }

            try
            {
                ctrlEncryptCertificate.Certificate = CsszSettings.EncryptCertificate;
            }
            catch (System.Security.Cryptography.CryptographicException ex)
            {
                LogManager.Error("Error loading encrypt certificate", ex);
                MessageForm.ShowError(Resources.UI_ErrorLoadingCertificate_Title, string.Format(Resources.UI_ErrorLoadingCertificate, CsszSettings.EncryptCertificateData, ex.Message), null);
            }

            // The checkbox is set before the address, so its handler validates whatever text the
            // box held before the next line fills it in.
            checkEdit_EmailNotifications.Checked = CsszSettings.DZDPNSendEmailNotification;
            textEdit_Email.Text = CsszSettings.DZDPNNotificationEmail;
        }

        public void SaveSettings()
        {
            CsszSettings.SignCertificate = ctrlSignCertificate.Certificate;
            CsszSettings.DecryptCertificate = ctrlDecryptCertificate.Certificate;
            CsszSettings.EncryptCertificate = ctrlEncryptCertificate.Certificate;
            CsszSettings.DZDPNSendEmailNotification = checkEdit_EmailNotifications.Checked;
            CsszSettings.DZDPNNotificationEmail = textEdit_Email.Text;
        }

        private void checkEdit_EmailNotifications_CheckedChanged(object sender, EventArgs e)
        {
            // Enabling or disabling the box does not change its value, so validation is run
            // directly; unchecking hides the error because the box is then disabled.
            textEdit_Email.Enabled = checkEdit_EmailNotifications.Checked;
            textEdit_Email_EditValueChanged(sender, e);
            textEdit_Email.SelectAll();
            textEdit_Email.Focus();
        }

        private void textEdit_Email_EditValueChanged(object sender, EventArgs e)
        {
            // The error label appears only while the box is enabled and the text fails IsEmail;
            // empty text gets its own message.
            labelControl_Error.Visible = textEdit_Email.Enabled && !IsEmail(textEdit_Email.Text);
            if (labelControl_Error.Visible)
            {
                if (string.IsNullOrEmpty(textEdit_Email.Text))
                    labelControl_Error.Text = "Není uvedena e-mailová adresa.";
                else
                    labelControl_Error.Text = "Zadaná e-mailová adresa není ve správném formátu.";    
            }            
        }

        public static bool IsEmail(string email)
        {
            // The null check returns false before Regex.IsMatch, which throws on null input.
            return email != null && Regex.IsMatch(email, MatchEmailPattern);
        }
    }
}
