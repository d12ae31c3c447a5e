/*
 * A settings panel edits three groups of folder options: automatic loading (folder and check
 * interval), manual loading (folder and a delete-after-load flag) and archiving (target folder).
 * The public properties read and write the editor controls directly, so the panel keeps no state
 * of its own; the host sets them to show saved settings and reads them back to store them. Each
 * editor's change handler raises OptionsChanged, and the Auto and Archive checkboxes also enable
 * or disable their group boxes. The button on each path editor opens a folder picker that starts
 * at the current path.
 */
using System;
using System.Windows.Forms;

namespace BrireDex.Win.UserControls.Settings
{
    public partial class DataFolder : DevExpress.XtraEditors.XtraUserControl
    {
        #region events

        /// <summary>
        /// Raised from every change handler below, so the host hears about toggles, path edits and
        /// interval edits alike.
        /// </summary>
        [System.ComponentModel.Category("Events")]
        [System.ComponentModel.Description("Occurs when an options are changed.")]
        public event System.EventHandler OptionsChanged;

        private void OnOptionsChanged()
        {
	        // With no subscribers the null-conditional call does nothing.
	        OptionsChanged?.Invoke(this, EventArgs.Empty);
        }
        #endregion

        #region construction

        public DataFolder()
            : base()
        {
            InitializeComponent();
        }

        #endregion

        #region private methods

        /// <summary>
        /// Returns true with the chosen path only when the dialog ends with OK; on cancel it
        /// returns false and sets folder to an empty string. The initial folder is used only when
        /// it is non-empty and exists on disk; otherwise the dialog opens at its default location.
        /// </summary>
        private bool ShowOpenFolderDialog(string initialFolder, string description, 
            out string folder)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.Description = description;
            if (!string.IsNullOrEmpty(initialFolder) &&
                System.IO.Directory.Exists(initialFolder))
            {
                folderBrowserDialog.SelectedPath = initialFolder;
            }
            if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                folder = folderBrowserDialog.SelectedPath;
                return true;
            }
            folder = string.Empty;
            return false;
        }

        #endregion

        #region event handlers

        /// <summary>
        /// groupBoxAuto starts disabled in the designer, so this handler is what enables it, both
        /// for a user click and when AutoProcessMessages is set to true.
        /// </summary>
        private void ctrlAuto_CheckedChanged(object sender, System.EventArgs e)
        {
            groupBoxAuto.Enabled = ctrlAuto.Checked;
            OnOptionsChanged();
        }

        private void ctrlArchive_CheckedChanged(object sender, System.EventArgs e)
        {
            groupBoxArchive.Enabled = ctrlArchive.Checked;
            OnOptionsChanged();
        }

        #region automatic folder

        private void ctrlAutoPath_EditValueChanged(object sender, System.EventArgs e)
        {
            OnOptionsChanged();
        }

        /// <summary>
        /// Assigning Text goes through ctrlAutoPath_EditValueChanged, so a browsed folder raises
        /// OptionsChanged just like a typed one; a cancelled dialog leaves the text as it was.
        /// </summary>
        private void ctrlAutoPath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            string folder;
            if (ShowOpenFolderDialog(ctrlAutoPath.Text,
                Properties.Resources.Dlg_SelectAutoFolder, out folder))
            {
                ctrlAutoPath.Text = folder;
                ctrlAutoPath.SelectAll();
            }
        }

        private void ctrlInterval_EditValueChanged(object sender, System.EventArgs e)
        {
            OnOptionsChanged();
        }

        #endregion automatic folder

        #region manual folder

        /// <summary>
        /// The designer also wires ctrlManualDelete.CheckedChanged to this handler, so toggling the
        /// delete flag raises OptionsChanged too.
        /// </summary>
        private void ctrlManualPath_EditValueChanged(object sender, System.EventArgs e)
        {
            OnOptionsChanged();
        }

        private void ctrlManualPath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            string folder;
            if (ShowOpenFolderDialog(ctrlManualPath.Text,
                Properties.Resources.Dlg_SelectManualFolder, out folder))
            {
                ctrlManualPath.Text = folder;
                ctrlManualPath.SelectAll();
            }
        }

        #endregion manual folder

        #region archive folder

        private void ctrlArchivePath_EditValueChanged(object sender, System.EventArgs e)
        {
            OnOptionsChanged();
        }

        private void ctrlArchivePath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            string folder;
            if (ShowOpenFolderDialog(ctrlArchivePath.Text,
                Properties.Resources.Dlg_SelectArchiveFolder, out folder))
            {
                ctrlArchivePath.Text = folder;
                ctrlArchivePath.SelectAll();
            }
        }

        #endregion archive folder
        #endregion event handlers

        #region properties

        #region automatic folder

        public bool AutoProcessMessages
        {
            set
            {
                ctrlAuto.Checked = value;
            }
            get
            {
                return ctrlAuto.Checked;
            }
        }

        public string AutoProcessPath
        {
            set
            {
                ctrlAutoPath.Text = value;
            }
            get
            {
                return ctrlAutoPath.Text;
            }
        }

        /// <summary>
        /// Seconds between folder checks. The spin editor allows whole numbers only, steps by 10
        /// and has a maximum of 3600; the on-screen note says 0 turns off background checking. The
        /// getter casts the decimal value to int.
        /// </summary>
        public int AutoProcessInterval
        {
            set
            {
                ctrlInterval.Value = value;
            }
            get
            {
                return (int)ctrlInterval.Value;
            }
        }

        #endregion automatic folder

        #region manual folder

        public string ManualProcessPath
        {
            set
            {
                ctrlManualPath.Text = value;
            }
            get
            {
                return ctrlManualPath.Text;
            }
        }

        public bool ManualDelete
        {
            set
            {
                ctrlManualDelete.Checked = value;
            }
            get
            {
                return ctrlManualDelete.Checked;
            }
        }

        #endregion manual folder

        #region archive folder

        /// <summary>
        /// Setting this also enables or disables groupBoxArchive through
        /// ctrlArchive_CheckedChanged, the same way AutoProcessMessages does for the automatic
        /// group.
        /// </summary>
        public bool ArchiveMessages
        {
            set
            {
                ctrlArchive.Checked = value;
            }
            get
            {
                return ctrlArchive.Checked;
            }
        }

        public string ArchivePath
        {
            set
            {
                ctrlArchivePath.Text = value;
            }
            get
            {
                return ctrlArchivePath.Text;
            }
        }

        #endregion archive folder
        #endregion properties

    }
}
