using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZallaDor.Framework.Common;

namespace ZallaDor.Framework.Win.Forms
{
    /// <summary>
    /// Úvodní okno programu (název, verze a zpráva o průběhu startu), v režimu <see cref="SplashScreenMode.AboutBox"/> okno "O programu".
    /// </summary>
    public class FormSplashScreen : XtraForm, ISplashScreen
    {
        #region *** Variables ***
        private readonly LabelControl ctrlProduct;
        private readonly LabelControl ctrlVersion;
        private readonly LabelControl ctrlMessage;
        private readonly SimpleButton cmdClose;
        #endregion
        #region *** Constructor ***

        /// <summary>
        /// Konstruktor; okno je v režimu <see cref="SplashScreenMode.SplashScreen"/>.
        /// </summary>
        public FormSplashScreen()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(420, 200);
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            BackColor = SystemColors.Window;

            ctrlProduct = new LabelControl { Name = "ctrlProduct", Location = new Point(24, 32), Text = Application.ProductName };
            ctrlProduct.Appearance.Font = new Font(Font.FontFamily, 20f, FontStyle.Bold);
            ctrlProduct.Appearance.Options.UseFont = true;
            ctrlVersion = new LabelControl { Name = "ctrlVersion", Location = new Point(26, 80), Text = "Verze " + AssemblyHelper.GetEntryAssemblyVersion() };
            ctrlMessage = new LabelControl { Name = "ctrlMessage", AutoSizeMode = LabelAutoSizeMode.None, Bounds = new Rectangle(26, 150, 368, 30) };
            cmdClose = new SimpleButton { Name = "cmdClose", Text = Properties.Resources.FormMessageClose, DialogResult = DialogResult.Cancel, Bounds = new Rectangle(329, 165, 75, 23) };

            Controls.AddRange(new Control[] { ctrlProduct, ctrlVersion, ctrlMessage, cmdClose });
            CancelButton = cmdClose;
            SetMode(SplashScreenMode.SplashScreen);
            ResumeLayout(false);
        }

        #endregion
        #region *** ISplashScreen ***

        /// <summary>
        /// Zobrazí okno modálně (nad oknem <paramref name="parent"/>, je-li zadáno).
        /// </summary>
        void ISplashScreen.ShowDialog(Control parent)
        {
            if (parent != null)
                ShowDialog(parent);
            else
                ShowDialog();
        }

        /// <summary>
        /// Zobrazí zprávu o průběhu (okno se hned překreslí, i když program nezpracovává zprávy okna).
        /// </summary>
        public void DisplayMessage(string message)
        {
            ctrlMessage.Text = message;
            ctrlMessage.Refresh();
        }

        /// <summary>
        /// Zobrazí řádek se zprávou.
        /// </summary>
        public void ShowMessage()
        {
            ctrlMessage.Visible = true;
        }

        /// <summary>
        /// Skryje řádek se zprávou.
        /// </summary>
        public void HideMessage()
        {
            ctrlMessage.Visible = false;
        }

        /// <summary>
        /// Úvodní okno: bez rámečku a tlačítka, se zprávou; "O programu": s rámečkem, titulkem a tlačítkem Zavřít, bez zprávy.
        /// </summary>
        public void SetMode(SplashScreenMode mode)
        {
            bool aboutBox = mode == SplashScreenMode.AboutBox;
            FormBorderStyle = aboutBox ? FormBorderStyle.FixedDialog : FormBorderStyle.None;
            Text = aboutBox ? "O programu" : Application.ProductName;
            cmdClose.Visible = aboutBox;
            ctrlMessage.Visible = !aboutBox;
        }

        /// <summary>
        /// Vrací okno.
        /// </summary>
        public FormSplashScreen GetForm()
        {
            return this;
        }

        #endregion
    }
}
