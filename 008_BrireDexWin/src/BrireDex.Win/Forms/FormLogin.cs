/*
 * Builds a fixed-size login dialog entirely in code and checks the typed name and password through
 * AppContext.Current.LoginUser when the OK button is clicked or Enter is pressed. A failed check
 * writes a red message into ctrlError and keeps the dialog up. A successful one sets DialogResult
 * to OK, which closes a form shown with ShowDialog.
 */
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using AppContext = BrireDex.Business.AppContext;

namespace BrireDex.Win.Forms
{
    /// <summary>
    /// Přihlášení uživatele jménem a heslem (<see cref="AppContext.LoginUser"/>); okno zůstane otevřené, dokud se
    /// přihlášení nepodaří nebo uživatel nezruší.
    /// </summary>
    public class FormLogin : XtraForm
    {
        #region Fields

        private readonly TextEdit ctrlLogin;
        private readonly TextEdit ctrlPassword;
        private readonly LabelControl ctrlError;

        #endregion

        #region Constructors

        public FormLogin()
        {
            ctrlLogin = new TextEdit { Name = "ctrlLogin", Bounds = new Rectangle(110, 16, 180, 20) };
            ctrlPassword = new TextEdit { Name = "ctrlPassword", Bounds = new Rectangle(110, 44, 180, 20) };
            ctrlPassword.Properties.PasswordChar = '*';
            ctrlError = new LabelControl { Name = "ctrlError", Location = new Point(16, 74), ForeColor = Color.Red };
            var cmdOk = new SimpleButton { Name = "cmdOk", Text = "Přihlásit", Bounds = new Rectangle(134, 100, 75, 23) };
            // DialogResult.Cancel on this button closes the dialog without a handler; the OK
            // button has no DialogResult, so the dialog closes only when Login sets one.
            var cmdCancel = new SimpleButton { Name = "cmdCancel", Text = "Zrušit", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(215, 100, 75, 23) };
            cmdOk.Click += (sender, e) => Login();

            Controls.AddRange(new Control[]
            {
                new LabelControl { Text = "Uživatel:", Location = new Point(16, 19) }, ctrlLogin,
                new LabelControl { Text = "Heslo:", Location = new Point(16, 47) }, ctrlPassword,
                ctrlError, cmdOk, cmdCancel,
            });
            // Enter clicks cmdOk and so runs Login; Escape clicks cmdCancel and closes with
            // Cancel.
            AcceptButton = cmdOk;
            CancelButton = cmdCancel;
            Text = "Přihlášení uživatele";
            ClientSize = new Size(306, 137);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        #endregion

        #region Private Methods

        private void Login()
        {
            // An empty name short-circuits, so LoginUser is not called; a null result from
            // LoginUser counts as a failure too. An empty password is still passed on.
            if (string.IsNullOrEmpty(ctrlLogin.Text) || AppContext.Current.LoginUser(ctrlLogin.Text, ctrlPassword.Text) == null)
            {
                ctrlError.Text = "Nesprávné jméno uživatele nebo heslo.";
                // The dialog stays open. Each later failure writes the same text again.
                return;
            }

            // Setting DialogResult on a modal form closes it, and ShowDialog returns OK to the
            // caller.
            DialogResult = DialogResult.OK;
        }

        #endregion
    }
}
