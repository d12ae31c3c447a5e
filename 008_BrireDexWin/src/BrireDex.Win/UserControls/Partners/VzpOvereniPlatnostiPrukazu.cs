/*
 * Sends a card-validity query for a card number and date entered by the user, through
 * VzpB2bService.OverPrukazuPojistence, and shows the answer in up to four result labels. Both
 * ReloadData and the click handler check the module licence first. The designer creates the button
 * disabled, and only ReloadData enables it.
 */
using System;
using System.Windows.Forms;
using BrireDex.Business.Model;
using BrireDex.Business.Model.Vzp;
using BrireDex.Business.Utility;
using BrireDex.Win.Properties;
using BrireDex.Business.Partners.Vzp;

namespace BrireDex.Win.UserControls.Partners
{
    public partial class VzpOvereniPlatnostiPrukazu : PartnerUserControl
    {
        #region Constructors

        public VzpOvereniPlatnostiPrukazu()
        {
            InitializeComponent();
            // Sets the date to today in place of the fixed designer value and blanks the
            // placeholder result labels.
            ctrlKDatu.DateTime = DateTime.Now.Date;
            ctrlResult1.Text = ctrlResult2.Text = ctrlResult3.Text = ctrlResult4.Text = string.Empty;
        }

        #endregion

        #region Overriden methods

        public override void ReloadData()
        {
            base.ReloadData();
            // Without a licence, the button stays disabled and the first label shows the
            // no-licence text.
            if (!LicenseManager.IsModuleLicensed(Partner.B2B_Vzp, MessageType.ZP_EHIC))
            {
                cmdOkay.Enabled = false;
                ctrlResult1.Text = Resources.UI_NoLicense;
                return;
            }
            cmdOkay.Enabled = true;
        }

        #endregion

        #region Button handlers

        private void cmdOkay_Click(object sender, EventArgs e)
        {
            // Checked again here as well, so an unlicensed click does nothing.
            if (!LicenseManager.IsModuleLicensed(Partner.B2B_Vzp, MessageType.ZP_EHIC))
                return;
            ctrlResult1.Text = ctrlResult2.Text = ctrlResult3.Text = ctrlResult4.Text = string.Empty;
            try
            {
                cmdOkay.Enabled = false;
                Cursor = Cursors.WaitCursor;
                // Only the date part is sent, so any time in the editor is dropped. Exceptions
                // from the call are not caught here, but the finally block still re-enables the
                // button and resets the cursor.
                OverPrukazPojistenceOdpoved response = VzpB2bService.OverPrukazuPojistence(new OverPrukazPojistencePozadavek
                    {
                        CisloPrukazu = ctrlCisloPrukazu.Text,
                        KDatu = ctrlKDatu.DateTime.Date
                    });
                ctrlResult1.Text = response.StavVyrizeniPozadavkuToString();
                // Details are shown only for Status1; any other status leaves labels two to four
                // empty.
                if (response.StavVyrizeniPozadavku == OverPrukazPojistenceStav.Status1)
                {
                    ctrlResult2.Text = string.Format("Datum platnosti: {0}", response.DatumPlatnosti);
                    ctrlResult3.Text = string.Format("Platnost: {0}", response.Platnost);
                    ctrlResult4.Text = string.Format("Příznak: {0}", response.Priznak);
                }
            }
            finally
            {
                cmdOkay.Enabled = true;
                Cursor = Cursors.Default;
            }
        }

        #endregion
    }
}
