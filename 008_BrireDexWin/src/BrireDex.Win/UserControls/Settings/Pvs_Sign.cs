/*
 * Edits how the user signs in to the portal: by user name and password (value 1) or by certificate
 * (value 2). LoadSettings copies the static PvsSettings values into the editors and only then sets
 * isLoaded, and SaveSettings writes the editor values back. Switching to certificate asks for
 * confirmation only after loading has finished.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ZallaDor.Framework.Common;
using ZallaDor.Framework.Win.Forms;
using BrireDex.Business.Partners.Pvs;
using System;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace BrireDex.Win.UserControls.Settings
{
	/// <summary>
	/// Ovládací prvek pro PVS - Nastavení přihlášení
	/// </summary>
	public partial class Pvs_Sign : XtraUserControl
	{
		/// <summary>
		/// Indikuje, zda je dokončeno načítání nastavení
		/// </summary>
		private bool isLoaded = false;

		/// <summary>
		/// Inicializuje novou instanci třídy Pvs_Sign
		/// </summary>
		public Pvs_Sign()
		{
			InitializeComponent();
		}

		#region Private methods

		/// <summary>
		/// jaký typ přihlašování se použije
		/// </summary>
		private PvsSettings.PvsSignType SignType
		{
			get { return (PvsSettings.PvsSignType)GetSafeRadioGroupValue(ctrlSignType.EditValue); }
			set { ctrlSignType.EditValue = (int)value; }
		}

		/// <summary>
		/// Vrátí bezpečně převedenou hodnotu RadioGroup položky
		/// </summary>
		/// <param name="value">Hodnota</param>
		private static int GetSafeRadioGroupValue(object value)
		{
			if (value == null)
				return 0;

			// EditValue may arrive as decimal, double or int, and each is truncated to int. Any
			// other type, and null, gives 0.
			if (value is decimal)
				return (int)(decimal)value;
			else if (value is double)
				return (int)(double)value;
			else if (value is int)
				return (int)value;

			return 0;
		}
		#endregion

		#region Public methods

		/// <summary>
		/// Načítá nastavení
		/// </summary>
		public void LoadSettings()
		{
			SignType = PvsSettings.SignType;
			ctrlUserName.Text = PvsSettings.SignUserName;
			ctrlPassword.Text = PvsSettings.SignPassword;
			try
			{
				ctrlCertificateData.Certificate = PvsSettings.SignCertificate;
			}
			catch (CryptographicException exc)
			{
				LogManager.Error("Error loading client certificate", exc);
				// The certificate error is reported rather than rethrown, so loading still reaches
				// isLoaded and the other fields keep their loaded values.
				MessageForm.ShowError(Properties.Resources.UI_ErrorLoadingCertificate_Title, String.Format(Properties.Resources.UI_ErrorLoadingCertificate, PvsSettings.SignCertificateData, exc.Message), null);
			}
			// This is set last so that assigning SignType above does not trigger the confirmation
			// prompt in ctrlSignType_EditValueChanging.
			isLoaded = true;
		}

		/// <summary>
		/// Ukládá nastavení
		/// </summary>
		public void SaveSettings()
		{
			PvsSettings.SignType = SignType;
			PvsSettings.SignUserName = ctrlUserName.Text;
			PvsSettings.SignPassword = ctrlPassword.Text;
			PvsSettings.SignCertificate = ctrlCertificateData.Certificate;
		}
		#endregion

		private void ctrlSignType_EditValueChanging(object sender, ChangingEventArgs e)
		{
			if (isLoaded && GetSafeRadioGroupValue(e.NewValue) == 2)
			{
				// Any answer other than Yes cancels the change, so the previous sign type stays
				// selected.
				if (XtraMessageBox.Show(Properties.ResourcePartners.UI_Pvs_ConfirmUsingPrivateCertificate, Properties.ResourcePartners.UI_Pvs_ConfirmUsingPrivateCertificate_Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != System.Windows.Forms.DialogResult.Yes)
					e.Cancel = true;
			}
		}
	}
}
