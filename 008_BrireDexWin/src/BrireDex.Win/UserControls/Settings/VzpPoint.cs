/*
 * Moves VZP Point settings between the VZPPointSettings store and this panel's editors.
 * LoadSettings copies the URL, UID and client certificate into the editors, and SaveSettings
 * writes the editor values back. Nothing is stored until SaveSettings is called.
 */
using DevExpress.XtraEditors;
using ZallaDor.Framework.Common;
using ZallaDor.Framework.Common.Security;
using ZallaDor.Framework.Win.Forms;
using BrireDex.Business;
using BrireDex.Business.Partners.VZPPoint;
using System;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace BrireDex.Win.UserControls.Settings
{
    public partial class VzpPoint : XtraUserControl
    {
        #region Constructors

        public VzpPoint()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        public void LoadSettings()
        {
            ctrlUrl.Text = VZPPointSettings.Url;
            ctrlUid.Text = VZPPointSettings.VzpUid;
            // Turning the stored data into a certificate can throw CryptographicException. URL and
            // UID are already filled in by then, so a failure only logs the error and shows the
            // stored data with the message.
            try
            {
                ctrlCertificate.Certificate = VZPPointSettings.ClientCertificate;
            }
            catch (CryptographicException ex)
            {
                LogManager.Error("Error loading client certificate", ex);
                MessageForm.ShowError(Properties.Resources.UI_ErrorLoadingCertificate_Title,
                    string.Format(Properties.Resources.UI_ErrorLoadingCertificate, VZPPointSettings.ClientCertificateData, ex.Message), null);
            }
        }

        public void SaveSettings()
        {
            VZPPointSettings.Url = ctrlUrl.Text;
            VZPPointSettings.ClientCertificate = ctrlCertificate.Certificate;
            VZPPointSettings.VzpUid = ctrlUid.Text;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The path is updated and true returned only when the dialog closes with OK.
        /// </summary>
        private bool SelectFolder(ref string path)
        {
            folderBrowserDialog1.SelectedPath = path;

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                path = folderBrowserDialog1.SelectedPath;
                return true;
            }
            return false;
        }

        private void cmdRestoreUrl_Click(object sender, EventArgs e)
        {
            // Only the URL goes back to its default; it is stored when SaveSettings runs.
            ctrlUrl.Text = BrireDex.Business.AppContext.Current.AppSettings.GetDefaultValue(VZPPointSettings.UrlKey);
        }

        #endregion
    }
}
