/*
 * Shows the partner's messages in a grouped grid with a per-message change history, and lets the
 * user delete them, queue them for processing, edit a note on them, or load a message file by
 * hand. Constructors copy the parameters, and Initialize then builds the UI and reads the message
 * type. LoadData queries the data context, filtered by partner, message type and user rights, and
 * rebinds the grid. The focused row drives which commands are enabled. Toolbar buttons, context
 * menu items and key presses all lead to the same delete, process and detail helpers, which act on
 * the currently selected row.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ZallaDor.Framework.Common;
using ZallaDor.Framework.Common.Utility;
using ZallaDor.Framework.Design.Images;
using ZallaDor.Framework.Win.Extensions;
using ZallaDor.Framework.Win.Forms;
using ZallaDor.Framework.Win.Helper;
using BrireDex.Business.Extensions;
using BrireDex.Business.Model;
using BrireDex.Business.Model.Data;
using BrireDex.Business.Partners.VZPPoint;
using BrireDex.Business.Utility;
using BrireDex.Win.Properties;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BrireDex.Win.UserControls.Partners
{
    public partial class VZPPointBaseControl : PartnerUserControl
    {
        #region Consts

        /// <summary>
        /// Constant definition of type of message
        /// Value: <c>MessageType</c>
        /// </summary>
        internal const string ParamMessageType = "MessageType";

        #endregion

        /// <summary>
        /// Message type read from the parameters in Initialize; LoadData uses it to filter rows,
        /// and MessageType.Unknown means every type of this partner.
        /// </summary>
        private MessageType m_messageType;

        /// <summary>
        /// Keeps the main view and its DetailList level keyed by "Id", so a reload can restore the
        /// view's state.
        /// </summary>
        private GridViewStateHelper m_stateHelper;

        #region Constructor

        public string InsuranceCode { get; private set; }

        /// <summary>
        /// Subscribes both login and logout to the same handler, so either event resets the file
        /// dialog's folder. The Dispose method in the designer file removes both subscriptions.
        /// </summary>
        private VZPPointBaseControl()
        {
            BrireDexApplication.MainForm.UserLoggedOut += MainForm_UserLoggedOut;
            BrireDexApplication.MainForm.UserLoggedIn += MainForm_UserLoggedOut;
        }

        private void MainForm_UserLoggedOut(object sender, System.EventArgs e)
        {
            // An empty InitialDirectory makes cmdManualLoad_ItemClick start again from the
            // configured manual folder.
            ofd.InitialDirectory = string.Empty;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VZPPointBaseControl"/> class.
        /// </summary>
        /// <param name="parameters">Description of control parameters.</param>
        public VZPPointBaseControl(IDictionary<string, object> parameters)
            : this()
        {
            // A null dictionary is allowed and simply adds no parameters; the message type lookup
            // in Initialize then has nothing to read.
            if (parameters != null)
            {
                foreach (string key in parameters.Keys)
                {
                    Parameters.Add(key, parameters[key]);
                }
            }

            // Runs only after the parameters are copied, because Initialize reads the message type
            // from them.
            Initialize();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VZPPointBaseControl"/> class.
        /// </summary>
        /// <param name="parameterKey">Parameter key value.</param>
        /// <param name="parameter">Parameter value.</param>
        public VZPPointBaseControl(string parameterKey, object parameter)
            : this()
        {
            AssertHelper.AssertIsNotEmpty(parameterKey);

            // Adds this single entry; to initialise, the key must be ParamMessageType with a
            // MessageType value.
            Parameters.Add(parameterKey, parameter);

            Initialize();
        }

        #endregion Constructor

        #region Public methods

        /// <summary>
        /// Performs control initialization.
        /// </summary>
        public void Initialize()
        {
            // Provede tovární inicializace
            InitializeComponent();

            // Inicializace widgetu
            InitializeUI();

            // Get type of message
            m_messageType = (MessageType)Parameters[ParamMessageType];

            // Starts with no remembered folder, so the first manual load opens the configured
            // manual folder.
            ofd.InitialDirectory = string.Empty;
        }

        #endregion

        #region Overrided methods

        /// <summary>
        /// InitializeUI operation
        /// </summary>
        private void InitializeUI()
        {
            FormMain.SetButtonLargeImage32(cmdManualLoad, "File");
            FormMain.SetButtonLargeImage32(cmdProcessMessage, "Process");
            FormMain.SetButtonLargeImage32(cmdDeleteMessage, "Close");

            ctxmProcessMessage.Image = ImageManager.Normal16.Process;
            ctxmDeleteMessage.Image = ImageManager.Normal16.Close;

            // The "DetailList" descriptor matches the relation name of the grid's detail level,
            // which shows the ChangeDate/MessageStateText history rows.
            m_stateHelper = new GridViewStateHelper(
                new GridViewStateHelper.ViewDescriptor(string.Empty, "Id"),
                new GridViewStateHelper.ViewDescriptor("DetailList", "Id"));
        }

        /// <summary>
        /// Returns the GridView instance
        /// </summary>
        public override GridView MyGridView
        {
            get
            {
                return this.ctrlGridView;
            }
        }

        /// <summary>
        /// Property determining identifictor for widget
        /// </summary>
        public override string Identificator
        {
            get
            {
                // Uses the raw message type parameter as text, so each message type gives the
                // control its own identifier.
                return (Parameters[ParamMessageType]).ToString();
            }
        }

        /// <summary>
        /// Reloads data controll with info from DB
        /// </summary>
        public override void ReloadData()
        {
            // Runs the base reload first, then requeries and rebinds the grid.
            base.ReloadData();
            LoadData();
        }

        public override bool IsPartner(Partner partner)
        {
            return partner == Partner.VZPPoint;
        }

        public override MessageType MessageType
        {
            get
            {
                return m_messageType;
            }
        }

        public override Bar ToolBar
        {
            get
            {
                return ctrlToolBar;
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Loads data from DB
        /// </summary>
        private void LoadData()
        {
            int partnerId = (int) Partner.VZPPoint;
            int messageTypeId = (int) m_messageType;

            // With MessageType.Unknown, every message type of this partner is listed. Deleted rows
            // are always excluded, and an archived row is excluded only when its flag is true, so
            // a null flag still shows. Details are included so that the detail level has its rows.
            var messages = this.MessageType == MessageType.Unknown
                ? BrireDex.Business.AppContext.DataContext.MessageInfos.Include("MessageInfoDetails")
                    .Where(it => it.PartnerId == partnerId && !(it.IsDeleted || it.IsArchived == true))
                : BrireDex.Business.AppContext.DataContext.MessageInfos.Include("MessageInfoDetails")
                    .Where(it => it.PartnerId == partnerId && it.MessageTypeId == messageTypeId && !(it.IsDeleted || it.IsArchived == true));

            // Narrows the query to what the current user may see before anything is read, so the
            // refresh, the grid and both counts all use the filtered set.
            messages = DataHelper.FilterMessagesByUserRights(messages);
            // Refreshes the matching entities in the shared data context, so the grid binds to the
            // database's current values.
            DbContextExtensions.RefreshEntities(BrireDex.Business.AppContext.DataContext, messages.ToList());


            LogManager.DebugFormat("BrireDex.Win.UserControls.Partners.VZPPointBaseControl: Loading data. Message Type:{0}", m_messageType);

            // Saves the view state before the data source is swapped and restores it afterwards,
            // so a reload (F5, after a delete) does not lose the user's place.
            this.m_stateHelper.SaveViewInfo(this.ctrlGridView);
            this.ctrlGrid.DataSource = messages.ToList();
            this.m_stateHelper.LoadViewInfo(this.ctrlGridView);

            int messageStateNew = 1;
            int messageStateReadyToSend = 3001;
            // Counts rows in state 1 or 3001, the same codes the designer's bold format rule uses.
            // For example, 10 visible messages with 3 in those states show 10 and 3 in the status
            // bar.
            int cnt2 = messages.Count(item =>
                item.MessageStateId == messageStateNew || item.MessageStateId == messageStateReadyToSend);

            BrireDexApplication.MainForm.SetStatusBarAdditionalInfo(StringHelper.Format(Properties.Resources.UI_Info_MessageCountOf, messages.Count(), cnt2));
        }

        #region Handlers

        /// <summary>
        /// Handles the DoubleClick event of the uiGrid control.
        /// </summary>
        private void ctrlGrid_DoubleClick(object sender, System.EventArgs e)
        {
            this.ShowMessageDetail();
        }

        private void ShowMessageDetail()
        {
            MessageInfo item = SelectedMessage;
            if (item != null)
            {
                using (FormMessageInfoDetail dlg = new FormMessageInfoDetail(item))
                {
                    // Opens the detail dialog modally over the parent form; the using block
                    // disposes it when it closes.
                    dlg.ShowDialog(ParentForm);
                }
            }
        }

        private void ctrlGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Each action is enabled in the toolbar and the context menu at once, by the selected
            // message's own flags; with no selection both stay disabled.
            ctxmDeleteMessage.Enabled = cmdDeleteMessage.Enabled = SelectedMessage != null ? SelectedMessage.CanBeDeleted : false;
            ctxmProcessMessage.Enabled = cmdProcessMessage.Enabled = SelectedMessage != null ? SelectedMessage.CanBeProcessed : false;
        }

        /// <summary>
        /// Deletes the selected message after confirmation.
        /// </summary>
        private void DeleteCurrentItem()
        {
            MessageInfo item = SelectedMessage;
            // Also guards the Delete key path, which does not check the enabled state of the
            // buttons; an invalid selection only plays a beep.
            if (item != null && item.CanBeDeleted)
            {
                // The default button is the second one (No), so pressing Enter cancels the delete.
                if (XtraMessageBox.Show(StringHelper.Format(ResourcePartners.UI_DeleteMessage, item.Name), ResourcePartners.UI_DeleteMessage_Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // Marks the message through its own Delete method and saves it, then reloads,
                    // so the removed row drops out of the grid.
                    item.Delete(false);
                    BrireDex.Business.AppContext.DataContext.SaveChanges();

                    if (item != null)
                    {
                        this.ReloadData();
                    }
                    BrireDexApplication.MainForm.SetStatusBarInfo(Properties.Resources.UI_Info_Message_Deleted);
                }
            }
            else
            {
                MessageBeep.Beep(MessageBeepType.Asterisk);
            }
        }

        private void ProcessCurrentItem()
        {
            MessageInfo item = this.SelectedMessage;
            if (item != null && item.CanBeProcessed)
            {
                // Asynchronous processing of message.
                BrireDexApplication.MainForm.MessageProcessor.ProcessAsync(item);

                BrireDexApplication.MainForm.SetStatusBarInfo(Properties.Resources.UI_Info_Message_ProcessedAsync);
            }
        }

        private MessageInfo SelectedMessage
        {
            get
            {
                // Null when no row is selected or the selected row is a group row, not a
                // MessageInfo.
                return ctrlGridView.GetSelectedRow() as MessageInfo;
            }
        }

        /// <summary>
        /// Handles the ItemClick event of the cmdDeleteMessage control.
        /// </summary>
        private void cmdDeleteMessage_ItemClick(object sender, ItemClickEventArgs e)
        {
            DeleteCurrentItem();
        }

        /// <summary>
        /// Handles the Click event of the ctxmDeleteMessage control.
        /// </summary>
        private void ctxmDeleteMessage_Click(object sender, System.EventArgs e)
        {
            DeleteCurrentItem();
        }

        /// <summary>
        /// Handles the Click event of the ctxmProcessMessage control.
        /// </summary>

        private void ctxmProcessMessage_Click(object sender, System.EventArgs e)
        {
            ProcessCurrentItem();
        }

        /// <summary>
        /// Handles the ItemClick event of the cmdProcessMessage control.
        /// </summary>
        private void cmdProcessMessage_ItemClick(object sender, ItemClickEventArgs e)
        {
            ProcessCurrentItem();
        }

        /// <summary>
        /// Set by Modified and cleared by Leave, so a note is saved only when the editor's text
        /// actually changed.
        /// </summary>
        private bool m_editNoteValueChanged = false;

        /// <summary>
        /// Handles the Modified event of the repositoryItemTextEdit1 control.
        /// </summary>
        private void repositoryItemTextEdit1_Modified(object sender, System.EventArgs e)
        {
            m_editNoteValueChanged = true;
        }

        /// <summary>
        /// Handles the Leave event of the repositoryItemTextEdit1 control.
        /// </summary>
        private void repositoryItemTextEdit1_Leave(object sender, System.EventArgs e)
        {
            if (m_editNoteValueChanged)
            {
                // Cleared before saving, so a failed save does not cause another save on the next
                // Leave.
                m_editNoteValueChanged = false;

                TextEdit item = sender as TextEdit;
                if (item != null && SelectedMessage != null)
                {
                    // The note goes to the message selected when the editor loses focus, and is
                    // saved immediately through the shared context.
                    SelectedMessage.UserNote = item.Text;
                    BrireDex.Business.AppContext.DataContext.SaveChanges();
                }
            }
        }

        private void cmdManualLoad_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Falls back to the configured manual folder only when no folder is remembered: on
            // first use, and after each login or logout.
            if (string.IsNullOrEmpty(ofd.InitialDirectory))
            {
                ofd.InitialDirectory = FileSystemHelper.RootPath(VZPPointSettings.FolderManual);
            }

            if (DialogResult.OK == ofd.ShowDialog())
            {
                string data = ofd.FileName;
                // Remembers the chosen file's folder for the next manual load.
                ofd.InitialDirectory = Path.GetDirectoryName(data);

                // Process manually loaded message.
                var result = BrireDexApplication.MainForm.MessageWatcher.ProcessManualInput(Portal.VzpPoint, data);
                // An empty result means the file produced no message, which is reported as an
                // error; the grid is not reloaded here.
                if (result.Messages.Count == 0)
                {
                    MessageForm.ShowError(Properties.Resources.UI_Info, Properties.Resources.UI_Message_Not_Processed, null);
                }
            }
        }

        private void ctrlGrid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyData includes modifiers, so this matches plain Delete only; the same goes for
            // Return below, which leaves Ctrl+Return to reach the third check.
            if (e.KeyData == Keys.Delete)
            {
                DeleteCurrentItem();
                return;
            }

            if (e.KeyData == Keys.Return)
            {
                ShowMessageDetail();
                return;
            }

            if (e.KeyCode == System.Windows.Forms.Keys.Return && e.Modifiers == System.Windows.Forms.Keys.Control)
            {
                ProcessCurrentItem();
            }
        }

        private void ctxmRefresh_Click(object sender, System.EventArgs e)
        {
            ReloadData();
        }

        /// <summary>
        /// Handles the Load event of the VZPPointBaseControl control.
        /// </summary>
        private void VZPPointBaseControl_Load(object sender, System.EventArgs e)
        {
            // Restores the saved grid layout when the control is loaded.
            LoadGridLayout();
        }

        private void ctrlGridView_CustomUnboundColumnData(object sender,
            CustomColumnDataEventArgs e)
        {
            // Fills the unbound colStav column with an index into repositoryItemImageComboBox1,
            // whose items map it to an image. For example, state 3002 gives 3, shown as image 1
            // (gear_16.png); state 1 gives 4 (document_16.png).
            if (e.IsGetData)
            {
                object item = e.Row;
                if (item != null)
                {
                    int state = ((MessageInfo)item).MessageStateId;
                    if (state == 2)
                    {
                        e.Value = 1;
                    }
                    else if (state == 100)
                    {
                        e.Value = 2;
                    }
                    else if (state >= 101 && state != 3002)
                    {
                        e.Value = 0;
                    }
                    else if (state == 1)
                    {
                        e.Value = 4;
                    }
                    else if (state == 3002)
                    {
                        e.Value = 3;
                    }
                    else
                    {
                        // Any remaining code, such as 0 or values from 3 to 99, gets 5 (help.png).
                        e.Value = 5;
                    }
                }
            }
        }
        #endregion

        #endregion Helpers

    }
}
