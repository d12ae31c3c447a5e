using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraBars;

using ZallaDor.Framework.Design.Images;

using BrireDex.Business.Partners;
using BrireDex.Business.Utility;

namespace BrireDex.Win
{
    /// <summary>
    /// Hlavní okno aplikace BrireDex.
    /// </summary>
    public class FormMain : Form
    {
        #region Fields

        private MenuStrip ctrlMenu;
        private ToolStripMenuItem menuSoubor;
        private ToolStripMenuItem menuKonec;
        private StatusStrip ctrlStatusBar;
        private ToolStripStatusLabel ctrlStatusInfo;
        private ToolStripStatusLabel ctrlStatusAdditionalInfo;

        #endregion

        #region Events

        /// <summary>
        /// Uživatel se přihlásil.
        /// </summary>
        public event EventHandler UserLoggedIn;

        /// <summary>
        /// Uživatel se odhlásil.
        /// </summary>
        public event EventHandler UserLoggedOut;

        #endregion

        #region Properties

        /// <summary>
        /// Zpracování zpráv všech partnerů.
        /// </summary>
        public MessageProcessorManager MessageProcessor { get; } = new MessageProcessorManager();

        /// <summary>
        /// Hlídání složek se zprávami portálů.
        /// </summary>
        public MessageWatcher MessageWatcher { get; } = new MessageWatcher();

        #endregion

        #region Constructors

        public FormMain()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Nastaví kurzor hlavního okna.
        /// </summary>
        public void SetCursor(Cursor cursor)
        {
            Cursor = cursor;
        }

        /// <summary>
        /// Zobrazí text v hlavním poli stavového řádku.
        /// </summary>
        public void SetStatusBarInfo(string text)
        {
            ctrlStatusInfo.Text = text;
        }

        /// <summary>
        /// Zobrazí text v doplňkovém poli stavového řádku.
        /// </summary>
        public void SetStatusBarAdditionalInfo(string text)
        {
            ctrlStatusAdditionalInfo.Text = text;
        }

        /// <summary>
        /// Nastaví tlačítku panelu 32bodový obrázek společné sady (<see cref="ICommonImages"/>) daného jména.
        /// </summary>
        public static void SetButtonLargeImage32(BarLargeButtonItem button, string imageName)
        {
            button.LargeGlyph = (Image)typeof(ICommonImages).GetProperty(imageName).GetValue(ImageManager.Normal32);
        }

        #endregion

        #region Private Methods

        private void InitializeComponent()
        {
            ctrlMenu = new MenuStrip();
            menuSoubor = new ToolStripMenuItem("&Soubor");
            menuKonec = new ToolStripMenuItem("&Konec", null, (sender, e) => Close());
            ctrlStatusBar = new StatusStrip();
            ctrlStatusInfo = new ToolStripStatusLabel { Spring = true, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
            ctrlStatusAdditionalInfo = new ToolStripStatusLabel();

            menuSoubor.DropDownItems.Add(menuKonec);
            ctrlMenu.Items.Add(menuSoubor);
            ctrlStatusBar.Items.Add(ctrlStatusInfo);
            ctrlStatusBar.Items.Add(ctrlStatusAdditionalInfo);

            Text = "BrireDex";
            ClientSize = new System.Drawing.Size(1024, 700);
            StartPosition = FormStartPosition.CenterScreen;
            MainMenuStrip = ctrlMenu;
            Controls.Add(ctrlStatusBar);
            Controls.Add(ctrlMenu);
        }

        #endregion
    }
}
