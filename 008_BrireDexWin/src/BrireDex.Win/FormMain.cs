using System;
using System.Windows.Forms;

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

        #endregion

        #region Constructors

        public FormMain()
        {
            InitializeComponent();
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

            menuSoubor.DropDownItems.Add(menuKonec);
            ctrlMenu.Items.Add(menuSoubor);
            ctrlStatusBar.Items.Add(ctrlStatusInfo);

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
