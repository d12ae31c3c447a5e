/*
 * Edits folder-loading settings: automatic loading from a folder polled at an interval, manual
 * loading from a folder with an option to delete loaded files, and archiving to a target folder.
 * Every editor's change handler calls OnOptionsChanged, so the owner hears of each edit, and the
 * owner reads or writes values through the public properties, which map straight onto the editors.
 * Browse buttons open a folder dialog seeded with the editor's current text and write the chosen
 * path back into that editor, which then reports the change through its own change handler. The
 * auto and archive check boxes also enable or disable their group boxes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BrireDex.Win.Properties;

namespace BrireDex.Win.UserControls.Settings
{
    public partial class DataFolderSimple : XtraUserControl
    {
        public DataFolderSimple()
        {
            InitializeComponent();
        }

        [Category("Events")]
        [Description("Occurs when an options are changed.")]
        public event EventHandler OptionsChanged;
        #region EVENT-HANDLERS in OWNER

        /// <summary>
        /// Shared by all change handlers; with no subscribers nothing is raised.
        /// </summary>
        private void OnOptionsChanged()
        {
            if (OptionsChanged != null) OptionsChanged(this, EventArgs.Empty);
        }
        #endregion

        #region INTERNAL METHODS
        /// <summary>
        /// Returns true and the chosen path only when the user confirms with OK; any other result
        /// yields false and an empty string.
        /// </summary>
        private bool ShowOpenFolderDialog(string initialFolder, string description, out string folder)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = description;
            // A stale or missing folder is not passed to the dialog, so it opens at its default
            // location instead of failing on a bad path.
            if (!String.IsNullOrEmpty(initialFolder) && System.IO.Directory.Exists(initialFolder)) dialog.SelectedPath = initialFolder;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                folder = dialog.SelectedPath;
                return true;
            }
            folder = String.Empty;
            return false;
        }

        #endregion

        #region USERs CONTROLS EVENTS

        private void ctrlAuto_CheckedChanged(object sender, EventArgs e)
        {
            // The group box starts disabled, so its controls become editable only while the check
            // box is ticked, including when the AutoProcessMessages setter ticks it.
            this.groupBoxAuto.Enabled = ctrlAuto.Checked;
            OnOptionsChanged();
        }

        private void ctrlArchive_CheckedChanged(object sender, EventArgs e)
        {
            this.groupBoxArchive.Enabled = ctrlArchive.Checked;
            OnOptionsChanged();
        }


        private void ctrlAutoPath_EditValueChanged(object sender, EventArgs e)
        {
            OnOptionsChanged();
        }
        private void ctrlAutoPath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            string folder;
            if (ShowOpenFolderDialog(this.ctrlAutoPath.Text, Resources.Dlg_SelectAutoFolder, out folder))
            {
                this.ctrlAutoPath.Text = folder;
                // Selecting the new text lets the user see or overwrite the whole path at once.
                this.ctrlAutoPath.SelectAll();
            }
        }

        /// <summary>
        /// The spin editor accepts whole numbers from 0 to 3600 in steps of 10, so the cast in
        /// AutoProcessInterval loses nothing.
        /// </summary>
        private void ctrlInterval_EditValueChanged(object sender, EventArgs e)
        {
            OnOptionsChanged();
        }

        /// <summary>
        /// Also handles the delete-after-load check box, so toggling that option raises the same
        /// owner event.
        /// </summary>
        private void ctrlManualPath_EditValueChanged(object sender, EventArgs e)
        {
            OnOptionsChanged();
        }

        private void ctrlManualPath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            string folder;
            // Cancelling leaves the current path untouched because the text is only replaced when
            // the dialog returns true.
            if (ShowOpenFolderDialog(this.ctrlManualPath.Text, Resources.Dlg_SelectManualFolder, out folder))
            {
                this.ctrlManualPath.Text = folder;
                this.ctrlManualPath.SelectAll();
            }
        }

        private void ctrlArchivePath_EditValueChanged(object sender, EventArgs e)
        {
            OnOptionsChanged();
        }

        private void ctrlArchivePath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            string folder;
            if (ShowOpenFolderDialog(this.ctrlArchivePath.Text, Resources.Dlg_SelectArchiveFolder, out folder))
            {
                this.ctrlArchivePath.Text = folder;
                this.ctrlArchivePath.SelectAll();
            }
        }
        #endregion
        #region PUBLIC PROPERTIES

        /// <summary>
        /// Automaticke nacitani datovych vet
        /// </summary>
        public bool AutoProcessMessages { get { return ctrlAuto.Checked; } set { ctrlAuto.Checked = value; } }

        /// <summary>
        /// Cesta k automatickou nacitani
        /// </summary>
        public string AutoProcessPath { get { return this.ctrlAutoPath.Text; } set { this.ctrlAutoPath.Text = value; } }

        /// <summary>
        /// Cas kontroly zda v nacitacim adresari nejsou nova data
        /// </summary>
        public int AutoProcessInterval { get { return (int)ctrlInterval.Value; } set { ctrlInterval.Value = value; } }

        /// <summary>
        /// Cesta k manualni nacitani
        /// </summary>
        public string ManualProcessPath { get { return this.ctrlManualPath.Text; } set { this.ctrlManualPath.Text = value; } }
        /// <summary>
        /// Po nacteni datove vety smazat zdrojovy soubor
        /// </summary>
        public bool ManualDelete { get { return ctrlManualDelete.Checked; } set { ctrlManualDelete.Checked = value; } }


        /// <summary>
        /// Archivace zdorjoveho souboru do jineho adresare
        /// </summary>
        public bool ArchiveMessages { get { return ctrlArchive.Checked; } set { ctrlArchive.Checked = value; } }

        /// <summary>
        /// adresar urceny pro archivaci zdrojoveho souboru
        /// </summary>
        public string ArchivePath { get { return this.ctrlArchivePath.Text; } set { this.ctrlArchivePath.Text = value; } }

        #endregion
    }
}
