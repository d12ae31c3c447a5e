/*
 * Lists the messages of the portal partners in a master-detail grid and lets the user open, send,
 * delete and annotate them, or load a message file from disk by hand. A public constructor fills
 * Parameters and then calls Initialize, which builds the designer controls before it reads the
 * message type, so ParamMessageType must be present. ReloadData runs LoadData, which queries,
 * rebinds the grid with its view state kept and updates the status-bar counts. Focus changes turn
 * the send and delete commands on or off, and the row actions all work on SelectedMessage. The
 * file dialog remembers its last folder until the next login or logout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ZallaDor.Framework.Common;
using ZallaDor.Framework.Common.Utility;
using ZallaDor.Framework.Win.Extensions;
using ZallaDor.Framework.Win.Forms;
using ZallaDor.Framework.Win.Helper;
using static BrireDex.Business.Consts;
using BrireDex.Business.Extensions;
using BrireDex.Business.Model;
using BrireDex.Business.Model.Data;
using BrireDex.Business.Partners.PortalZP;
using BrireDex.Business.Utility;
using BrireDex.Win.Properties;


namespace BrireDex.Win.UserControls.Partners
{
	/// <summary>
	/// Formulář pro přesílání zpráv PZP &lt;-&gt; ZP a dohybu z exportů
	/// </summary>
	public class PortalZP : PartnerUserControl
	{
		/// <summary>
		/// Key in Parameters for the message type. Initialize casts its value to MessageType and
		/// Identificator returns its string form, so a missing key or a value of another type
		/// throws.
		/// </summary>
		internal const string ParamMessageType = "MessageType";

		public string InsuranceCode { get; private set; }

		#region ● private Fields
		/// <summary>
		/// Set once in Initialize. A value of zero makes LoadData skip the type filter and show
		/// messages of every type.
		/// </summary>
		private Business.Model.MessageType m_messageType;
		/// <summary>
		/// Set by the note editor's Modified event and cleared in its Leave handler, so a note is
		/// saved only after the user has actually edited it.
		/// </summary>
		private bool m_editNoteValueChanged;
		/// <summary>
		/// Keeps the grid view state across rebinding, keyed by Id for the main view and for the
		/// DetailList relation.
		/// </summary>
		private GridViewStateHelper m_stateHelper;
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraGrid.GridControl ctrlGrid;
		private DevExpress.XtraGrid.Views.Grid.GridView ctrlGridView;
		private DevExpress.XtraEditors.PanelControl ctrlPanelBottom;
		private DevExpress.XtraGrid.Columns.GridColumn colName;
		private DevExpress.XtraGrid.Columns.GridColumn colInternalId;
		private DevExpress.XtraGrid.Columns.GridColumn colExternalId;
		private DevExpress.XtraGrid.Columns.GridColumn colReceived;
		private DevExpress.XtraGrid.Columns.GridColumn colHash;
		private DevExpress.XtraGrid.Columns.GridColumn colStateMessage;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraGrid.Columns.GridColumn colPartner;
		private DevExpress.XtraGrid.Columns.GridColumn colStateId;
		private DevExpress.XtraGrid.Columns.GridColumn colUserNote;
		private DevExpress.XtraGrid.Blending.XtraGridBlending xtraGridBlending1;
		private DevExpress.XtraBars.Bar ctrlToolBar;
		private DevExpress.XtraEditors.PanelControl ctrlPanelTop;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraBars.BarLargeButtonItem cmdProcessMessage;
		private DevExpress.XtraBars.BarLargeButtonItem cmdManualLoad;
		private System.Windows.Forms.ContextMenuStrip gridContextMenu;
		private System.Windows.Forms.ToolStripMenuItem ctxmProcessMessage;
		private System.Windows.Forms.ToolStripMenuItem ctxmDeleteMessage;
		private DevExpress.XtraGrid.Views.Grid.GridView ctrlGridViewDetails;
		private DevExpress.XtraGrid.Columns.GridColumn colDate;
		private DevExpress.XtraGrid.Columns.GridColumn colDetailText;
		private DevExpress.XtraBars.BarLargeButtonItem cmdDeleteMessage;
		private OpenFileDialog ofd;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		private System.Windows.Forms.ToolStripMenuItem ctxmRefresh;
		private System.Windows.Forms.ImageList imageList1;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
		private DevExpress.XtraGrid.Columns.GridColumn colStav;
		private DevExpress.XtraGrid.Columns.GridColumn colMessageTypeTitle;
		private DevExpress.XtraGrid.Columns.GridColumn colOwnerId;
		#endregion

		#region ● ctor


		/// <summary>
		/// Inicializace z form designeru
		/// </summary>
		private PortalZP()
		{
		    // Login and logout both go to the same handler, so either event resets the dialog
		    // folder. Dispose removes both subscriptions, so the main form does not keep
		    // referencing a disposed control.
		    BrireDexApplication.MainForm.UserLoggedOut += MainForm_UserLoggedOut;
		    BrireDexApplication.MainForm.UserLoggedIn +=  MainForm_UserLoggedOut;
		}

		private void MainForm_UserLoggedOut(object sender, EventArgs e)
		{
		    // An empty InitialDirectory makes cmdManualLoad_ItemClick fall back to the configured
		    // manual folder the next time it runs.
		    ofd.InitialDirectory = string.Empty;
		}

        public PortalZP(IDictionary<string, object> parameters) : this()
		{
			// A null dictionary adds nothing, but Initialize still needs ParamMessageType to be
			// present in Parameters.
			if (parameters != null)
			{
				foreach (string key in parameters.Keys)
				{
					Parameters.Add(key, parameters[key]);
				}
			}

			Initialize();
		}

		public PortalZP(string parameterKey, object parameter) : this()
		{
			// The key must not be empty. Initialize reads only ParamMessageType, so that is the
			// key callers must pass.
			ZallaDor.Framework.Common.AssertHelper.AssertIsNotEmpty(parameterKey);
			Parameters.Add(parameterKey, parameter);

			Initialize();
		}

		/// <summary>
		/// Inicializace. Provede se jedině po nahrání parametrů
		/// </summary>
		public void Initialize()
		{
			// InitializeUI sets images on buttons that InitializeComponent creates, so the two
			// calls must stay in this order.
			InitializeComponent();
			InitializeUI();

	        m_messageType = (Business.Model.MessageType) Parameters[ParamMessageType];

            ofd.InitialDirectory = string.Empty;
		}

		/// <summary>
		///  Inicializace user rozhraní
		/// </summary>
		private void InitializeUI()
		{
			FormMain.SetButtonLargeImage32(this.cmdManualLoad, "File");
			FormMain.SetButtonLargeImage32(this.cmdProcessMessage, "Process");
            FormMain.SetButtonLargeImage32(this.cmdDeleteMessage, "Close");

			ctxmProcessMessage.Image = ZallaDor.Framework.Design.Images.ImageManager.Normal16.Process;
			ctxmDeleteMessage.Image = ZallaDor.Framework.Design.Images.ImageManager.Normal16.Close;

			// The empty name stands for the main view and "DetailList" matches the RelationName of
			// the grid level node. Both views are keyed by the Id field.
			m_stateHelper = new GridViewStateHelper(
				new GridViewStateHelper.ViewDescriptor("", "Id"),
				new GridViewStateHelper.ViewDescriptor("DetailList", "Id"));
		}
		#endregion

        #region ● public Properties

        public override GridView MyGridView
        {
            get { return ctrlGridView; }
        }

	    public override string Identificator
	    {
            get { return Parameters[ParamMessageType].ToString(); }
	    }
		#endregion

		#region ● public Methods

		public override void ReloadData()
		{
			// The base reload runs first, then this control queries and rebinds its own grid.
			base.ReloadData();
			LoadData();
		}

		public override bool IsPartner(Partner partner)
		{
			return Data.PortalZpPartners.Contains(partner);
		}

		#endregion

		#region ● public Properties

		/// <summary>
		/// Typ message UserControlu
		/// </summary>
		public override Business.Model.MessageType MessageType
		{
			get
			{
				return m_messageType;
			}
		}

		/// <summary>
		/// Vrací ToolBar, je-li v UC zobrazen
		/// </summary>
		public override DevExpress.XtraBars.Bar ToolBar
		{
			get
			{
				return ctrlToolBar;
			}
		}
		#endregion

		#region ● private Methods
		private void LoadData()
		{
			int messageTypeId = (int)m_messageType;
			// Both branches keep only messages of portal partners and drop any message that is
			// deleted or archived; a null IsArchived counts as not archived. Only the second
			// branch also filters by the message type.
			var query = m_messageType == 0 ? Business.AppContext.DataContext.MessageInfos.Include("MessageInfoDetails")
					.Where(it =>
							Data.PortalZpPartnersInt.Contains((it.PartnerId))
						&& !(it.IsDeleted || (it.IsArchived.HasValue && it.IsArchived.Value)))
				  : Business.AppContext.DataContext.MessageInfos.Include("MessageInfoDetails")
					.Where(it =>
							Data.PortalZpPartnersInt.Contains((it.PartnerId))
						&& it.MessageTypeId == messageTypeId
						&& !(it.IsDeleted || (it.IsArchived.HasValue && it.IsArchived.Value)));

			// The user-rights filter is added to the query before it is first run, so both the
			// refresh and the grid see only permitted rows.
			query = query.FilterMessagesByUserRights();

			// Runs the query once and hands the resulting entities to RefreshEntities. The grid
			// binds to a second, separate run of the query.
			Business.AppContext.DataContext.RefreshEntities(query.ToList());

			LogManager.DebugFormat("BrireDex.Win.UserControls.Partners.PortalZP: Loading data. Message Type:{0}", m_messageType);

			// The view state is saved before the data source is replaced and loaded afterwards, so
			// it is applied to the new rows by Id.
			m_stateHelper.SaveViewInfo(ctrlGridView);
			ctrlGrid.DataSource = query.ToList();
			m_stateHelper.LoadViewInfo(ctrlGridView);

			int messageStateNew = (int)Business.Model.MessageState.New;
			int messageStateReadyToSend = (int)Business.Model.MessageState.ReadyToSend;
			// Both counts run as queries of their own. For example, 10 visible messages, 3 in
			// state New and 1 in ReadyToSend, give the status text the numbers 10 and 4.
			var filteredCount = query.Where(item => item.MessageStateId == messageStateNew || item.MessageStateId == messageStateReadyToSend).Count();
			var text = StringHelper.Format(Resources.UI_Info_MessageCountOf, query.Count(), filteredCount);
			BrireDexApplication.MainForm.SetStatusBarAdditionalInfo(text);
		}

		private void ctrlGrid_DoubleClick(object sender, EventArgs e)
		{
			ShowMessageDetail();
		}

		private void ShowMessageDetail()
		{
			MessageInfo mi = SelectedMessage;
			if (mi != null)
			{
				using (FormMessageInfoDetail form = new FormMessageInfoDetail(mi))
				{
					form.ShowDialog(ParentForm);
				}
			}
		}

		/// <summary>
		/// handles changes of focused row and sets an 'ctxmDeleteMessage.Enabled' appropriately
		/// </summary>
		private void ctrlGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			// The toolbar button and the context-menu item share one enabled state. With no
			// selected message both are disabled, and both toolbar buttons also start disabled in
			// the designer.
			ctxmDeleteMessage.Enabled = cmdDeleteMessage.Enabled = SelectedMessage != null && SelectedMessage.CanBeDeleted;

			ctxmProcessMessage.Enabled = cmdProcessMessage.Enabled = SelectedMessage != null && SelectedMessage.CanBeProcessed;
		}

		private void DeleteCurrentItem()
		{
			MessageInfo _messageOld = SelectedMessage;

			if (_messageOld != null && _messageOld.CanBeDeleted)
			{
				// The default button is Button2, which is No, so pressing Enter does not delete
				// the message.
				DialogResult dialogResult = XtraMessageBox.Show(
					StringHelper.Format(ResourcePartners.UI_DeleteMessage, _messageOld.Name),
					ResourcePartners.UI_DeleteMessage_Title,
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button2);


				if (dialogResult != DialogResult.Yes)
				{
					return;
				}

				// The deletion is saved at once and the grid is then reloaded, so the row
				// disappears from the list.
				_messageOld.Delete(false);
				Business.AppContext.DataContext.SaveChanges();

				if (_messageOld != null)
				{
					ReloadData();
				}

				BrireDexApplication.MainForm.SetStatusBarInfo(Resources.UI_Info_Message_Deleted);
			}
			else
			{
				// Reached when nothing is selected or the message cannot be deleted. The user
				// hears a warning beep and sees no dialog.
				MessageBeep.Beep(MessageBeepType.WarningSound);
			}
		}

		private void ProcessCurrentItem()
		{
			MessageInfo _message = SelectedMessage;

			if (_message != null && _message.CanBeProcessed)
            {
			    // The message is only queued with the main form's processor. The grid is not
			    // reloaded here, and nothing happens if the message cannot be processed.
			    BrireDexApplication.MainForm.MessageProcessor.ProcessAsync(_message);
				BrireDexApplication.MainForm.SetStatusBarInfo(Resources.UI_Info_Message_ProcessedAsync);
			}
		}

		/// <summary>
		/// Vybraná zpráva v podřízeném GridView
		/// </summary>
		private MessageInfo SelectedMessage
		{
			get
			{
				// Returns null whenever the selected row is not a MessageInfo.
				return ctrlGridView.GetSelectedRow() as MessageInfo;
			}
		}

		/// <summary>
		/// Smazat zprávu v podřízeném GridView
		/// </summary>
		private void cmdDeleteMessage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			DeleteCurrentItem();
		}

		/// <summary>
		/// Smazat zprávu v podřízeném GridView
		/// </summary>
		private void ctxmDeleteMessage_Click(object sender, EventArgs e)
		{
			DeleteCurrentItem();
		}

		/// <summary>
		/// Vybranou zprávu v podřízeném GridView poslat druhé straně
		/// </summary>
		private void ctxmProcessMessage_Click(object sender, EventArgs e)
		{
			ProcessCurrentItem();
		}

		/// <summary>
		/// Vybranou zprávu v podřízeném GridView poslat druhé straně
		/// </summary>
		private void cmdProcessMessage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			ProcessCurrentItem();
		}

		private void repositoryItemTextEdit1_Modified(object sender, EventArgs e)
		{
			m_editNoteValueChanged = true;
		}

		private void repositoryItemTextEdit1_Leave(object sender, EventArgs e)
		{
			// The flag is cleared before saving, so the next Leave saves again only after another
			// edit. The text is written to the message selected when the editor is left.
			if (m_editNoteValueChanged)
			{
				m_editNoteValueChanged = false;
				TextEdit _edit = sender as TextEdit;
				if ((_edit != null) && (SelectedMessage != null))
				{
					SelectedMessage.UserNote = _edit.Text;
						Business.AppContext.DataContext.SaveChanges();
				}
			}
		}

		private void cmdManualLoad_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The first load after startup, login or logout opens in the configured manual folder.
            // Later loads open in the folder of the last chosen file.
            if (string.IsNullOrEmpty(ofd.InitialDirectory))
            {
                ofd.InitialDirectory = FileSystemHelper.RootPath(PortalZPSettings.FolderManual);
            }

		    if (ofd.ShowDialog() == DialogResult.OK)
			{
				string _path = ofd.FileName;
				ofd.InitialDirectory = Path.GetDirectoryName(_path);

                // The file goes through the main form's watcher for the portal. An empty Messages
                // collection means the file produced no message, and the user gets an error. The
                // grid is not reloaded here.
                var messages = BrireDexApplication.MainForm.MessageWatcher.ProcessManualInput(Portal.PortalZP, _path);

                if (messages.Messages.Count == 0)
                {
                    MessageForm.ShowError(Resources.UI_Info,Resources.UI_Message_Not_Processed);
                }
			}
		}

		private void ctrlGrid_KeyDown(object sender, KeyEventArgs e)
		{
			// Comparing KeyData means no modifier may be held. For example, Ctrl+Enter gives Enter
			// plus Control, which fails the Enter test and reaches the third branch, where
			// Keys.Return is the same key as Keys.Enter.
			if (e.KeyData == Keys.Delete)
			{
				DeleteCurrentItem();
			}
			else if (e.KeyData == Keys.Enter)
			{
				ShowMessageDetail();
			}
			else if (e.KeyCode == Keys.Return && e.Modifiers == Keys.Control)
			{
			    ProcessCurrentItem();
			}
		}

		private void ctxmRefresh_Click(object sender, EventArgs e)
		{
			this.ReloadData();
		}

		private void PortalZP_Load(object sender, EventArgs e)
		{
			// The saved grid layout is applied when the control loads.
			LoadGridLayout();
		}

		private void ctrlGridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
		{
			if (e.IsGetData)
			{
				MessageInfo _message = e.Row as MessageInfo;
				if (_message != null)
				{
					// Turns the state id into the integer value of the unbound colStav column. Its
					// image combo then maps each value to an image index: 0 to 0, 1 to 2, 2 to 3,
					// 3 to 1, 4 to 4 and 5 to 5.
					switch (_message.MessageStateId)
					{
						case 2:
							e.Value = 1;
							break;
						case 100:
							e.Value = 2;
							break;
						case 1:
							// New
							e.Value = 4;
							break;
						// An explicit case runs before the default branch. So 3002 gives 3, while
						// 3001, which is also at least 101, falls through and gives 0.
						case 3002:
							// Sending
							e.Value = 3;
							break;
						default:
							// Failed / Ostatní
							e.Value = _message.MessageStateId >= 101 ? 0 : 5;
							break;
					}
				}
			}
		}
		#endregion

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The event handlers are removed only on an explicit Dispose, matching the
            // subscriptions made in the private constructor.
            if( disposing )
            {
                BrireDexApplication.MainForm.UserLoggedOut -= MainForm_UserLoggedOut;
                BrireDexApplication.MainForm.UserLoggedIn -= MainForm_UserLoggedOut;
            }
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        
        // NOTE: The following procedure is required by the Component Designer
        // It can be modified using the Component Designer.  
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
			DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
			DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue1 = new DevExpress.XtraEditors.FormatConditionRuleValue();
			DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
			DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue2 = new DevExpress.XtraEditors.FormatConditionRuleValue();
			DevExpress.XtraGrid.GridFormatRule gridFormatRule3 = new DevExpress.XtraGrid.GridFormatRule();
			DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue3 = new DevExpress.XtraEditors.FormatConditionRuleValue();
			DevExpress.XtraGrid.GridFormatRule gridFormatRule4 = new DevExpress.XtraGrid.GridFormatRule();
			DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue4 = new DevExpress.XtraEditors.FormatConditionRuleValue();
			DevExpress.XtraGrid.GridFormatRule gridFormatRule5 = new DevExpress.XtraGrid.GridFormatRule();
			DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue5 = new DevExpress.XtraEditors.FormatConditionRuleValue();
			DevExpress.XtraGrid.GridFormatRule gridFormatRule6 = new DevExpress.XtraGrid.GridFormatRule();
			DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue6 = new DevExpress.XtraEditors.FormatConditionRuleValue();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PortalZP));
			this.ctrlGridViewDetails = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDetailText = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ctrlGrid = new DevExpress.XtraGrid.GridControl();
			this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ctxmProcessMessage = new System.Windows.Forms.ToolStripMenuItem();
			this.ctxmDeleteMessage = new System.Windows.Forms.ToolStripMenuItem();
			this.ctxmRefresh = new System.Windows.Forms.ToolStripMenuItem();
			this.ctrlGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colPartner = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colInternalId = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colExternalId = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colReceived = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colHash = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colStateMessage = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colStateId = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colUserNote = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.colStav = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.colMessageTypeTitle = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colOwnerId = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ctrlPanelBottom = new DevExpress.XtraEditors.PanelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.ctrlToolBar = new DevExpress.XtraBars.Bar();
			this.cmdManualLoad = new DevExpress.XtraBars.BarLargeButtonItem();
			this.cmdProcessMessage = new DevExpress.XtraBars.BarLargeButtonItem();
			this.cmdDeleteMessage = new DevExpress.XtraBars.BarLargeButtonItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.xtraGridBlending1 = new DevExpress.XtraGrid.Blending.XtraGridBlending();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.ctrlPanelTop = new DevExpress.XtraEditors.PanelControl();
			this.ofd = new System.Windows.Forms.OpenFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.ctrlGridViewDetails)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlGrid)).BeginInit();
			this.gridContextMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ctrlGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlPanelBottom)).BeginInit();
			this.ctrlPanelBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlPanelTop)).BeginInit();
			this.ctrlPanelTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// ctrlGridViewDetails
			// 
			this.ctrlGridViewDetails.ChildGridLevelName = "Details";
			this.ctrlGridViewDetails.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDate,
            this.colDetailText});
			this.ctrlGridViewDetails.GridControl = this.ctrlGrid;
			this.ctrlGridViewDetails.Name = "ctrlGridViewDetails";
			this.ctrlGridViewDetails.OptionsBehavior.Editable = false;
			this.ctrlGridViewDetails.OptionsBehavior.ReadOnly = true;
			this.ctrlGridViewDetails.OptionsCustomization.AllowGroup = false;
			this.ctrlGridViewDetails.OptionsView.ShowChildrenInGroupPanel = true;
			this.ctrlGridViewDetails.OptionsView.ShowColumnHeaders = false;
			this.ctrlGridViewDetails.OptionsView.ShowDetailButtons = false;
			this.ctrlGridViewDetails.OptionsView.ShowGroupPanel = false;
			this.ctrlGridViewDetails.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colDate, DevExpress.Data.ColumnSortOrder.Descending)});
			// 
			// colDate
			// 
			this.colDate.Caption = "Datum a čas změny";
			this.colDate.DisplayFormat.FormatString = "G";
			this.colDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colDate.FieldName = "ChangeDate";
			this.colDate.Name = "colDate";
			this.colDate.OptionsColumn.FixedWidth = true;
			this.colDate.Visible = true;
			this.colDate.VisibleIndex = 0;
			this.colDate.Width = 120;
			// 
			// colDetailText
			// 
			this.colDetailText.Caption = "Stav zprávy";
			this.colDetailText.FieldName = "MessageStateText";
			this.colDetailText.Name = "colDetailText";
			this.colDetailText.Visible = true;
			this.colDetailText.VisibleIndex = 1;
			// 
			// ctrlGrid
			// 
			this.ctrlGrid.ContextMenuStrip = this.gridContextMenu;
			this.ctrlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			gridLevelNode1.LevelTemplate = this.ctrlGridViewDetails;
			gridLevelNode1.RelationName = "DetailList";
			this.ctrlGrid.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
			this.ctrlGrid.Location = new System.Drawing.Point(0, 55);
			this.ctrlGrid.MainView = this.ctrlGridView;
			this.ctrlGrid.Name = "ctrlGrid";
			this.ctrlGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemImageComboBox1});
			this.ctrlGrid.Size = new System.Drawing.Size(600, 322);
			this.ctrlGrid.TabIndex = 0;
			this.ctrlGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ctrlGridView,
            this.ctrlGridViewDetails});
			this.ctrlGrid.DoubleClick += new System.EventHandler(this.ctrlGrid_DoubleClick);
			this.ctrlGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctrlGrid_KeyDown);
			// 
			// gridContextMenu
			// 
			this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctxmProcessMessage,
            this.ctxmDeleteMessage,
            this.ctxmRefresh});
			this.gridContextMenu.Name = "contextMenuStrip1";
			this.gridContextMenu.Size = new System.Drawing.Size(159, 70);
			// 
			// ctxmProcessMessage
			// 
			this.ctxmProcessMessage.Name = "ctxmProcessMessage";
			this.ctxmProcessMessage.Size = new System.Drawing.Size(158, 22);
			this.ctxmProcessMessage.Text = "Odeslat";
			this.ctxmProcessMessage.Click += new System.EventHandler(this.ctxmProcessMessage_Click);
			// 
			// ctxmDeleteMessage
			// 
			this.ctxmDeleteMessage.Name = "ctxmDeleteMessage";
			this.ctxmDeleteMessage.ShortcutKeys = System.Windows.Forms.Keys.Delete;
			this.ctxmDeleteMessage.Size = new System.Drawing.Size(158, 22);
			this.ctxmDeleteMessage.Text = "Smazat";
			this.ctxmDeleteMessage.Click += new System.EventHandler(this.ctxmDeleteMessage_Click);
			// 
			// ctxmRefresh
			// 
			this.ctxmRefresh.Name = "ctxmRefresh";
			this.ctxmRefresh.ShortcutKeys = System.Windows.Forms.Keys.F5;
			this.ctxmRefresh.Size = new System.Drawing.Size(158, 22);
			this.ctxmRefresh.Text = "Aktualizovat";
			this.ctxmRefresh.Click += new System.EventHandler(this.ctxmRefresh_Click);
			// 
			// ctrlGridView
			// 
			this.ctrlGridView.Appearance.GroupRow.BackColor = System.Drawing.Color.LightSteelBlue;
			this.ctrlGridView.Appearance.GroupRow.BackColor2 = System.Drawing.Color.White;
			this.ctrlGridView.Appearance.GroupRow.BorderColor = System.Drawing.Color.Black;
			this.ctrlGridView.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.ctrlGridView.Appearance.GroupRow.ForeColor = System.Drawing.Color.Navy;
			this.ctrlGridView.Appearance.GroupRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
			this.ctrlGridView.Appearance.GroupRow.Options.UseBackColor = true;
			this.ctrlGridView.Appearance.GroupRow.Options.UseBorderColor = true;
			this.ctrlGridView.Appearance.GroupRow.Options.UseFont = true;
			this.ctrlGridView.Appearance.GroupRow.Options.UseForeColor = true;
			this.ctrlGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPartner,
            this.colName,
            this.colInternalId,
            this.colExternalId,
            this.colReceived,
            this.colHash,
            this.colStateMessage,
            this.colStateId,
            this.colUserNote,
            this.colStav,
            this.colMessageTypeTitle,
            this.colOwnerId});
			gridFormatRule1.ApplyToRow = true;
			gridFormatRule1.Column = this.colStateId;
			gridFormatRule1.Name = "Format0";
			formatConditionRuleValue1.Appearance.BackColor = System.Drawing.Color.White;
			formatConditionRuleValue1.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(255)))), ((int)(((byte)(220)))));
			formatConditionRuleValue1.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			formatConditionRuleValue1.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			formatConditionRuleValue1.Appearance.Options.UseBackColor = true;
			formatConditionRuleValue1.Appearance.Options.UseBorderColor = true;
			formatConditionRuleValue1.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
			formatConditionRuleValue1.Value1 = 2D;
			gridFormatRule1.Rule = formatConditionRuleValue1;
			gridFormatRule2.ApplyToRow = true;
			gridFormatRule2.Column = this.colStateId;
			gridFormatRule2.Name = "Format1";
			formatConditionRuleValue2.Appearance.BackColor = System.Drawing.Color.White;
			formatConditionRuleValue2.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			formatConditionRuleValue2.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			formatConditionRuleValue2.Appearance.Options.UseBackColor = true;
			formatConditionRuleValue2.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
			formatConditionRuleValue2.Value1 = 100D;
			gridFormatRule2.Rule = formatConditionRuleValue2;
			gridFormatRule3.ApplyToRow = true;
			gridFormatRule3.Column = this.colStateId;
			gridFormatRule3.Name = "Format2";
			formatConditionRuleValue3.Appearance.BackColor = System.Drawing.Color.White;
			formatConditionRuleValue3.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
			formatConditionRuleValue3.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			formatConditionRuleValue3.Appearance.Options.UseBackColor = true;
			formatConditionRuleValue3.Condition = DevExpress.XtraEditors.FormatCondition.GreaterOrEqual;
			formatConditionRuleValue3.Value1 = "101";
			gridFormatRule3.Rule = formatConditionRuleValue3;
			gridFormatRule4.ApplyToRow = true;
			gridFormatRule4.Column = this.colStateId;
			gridFormatRule4.Name = "Format3";
			formatConditionRuleValue4.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			formatConditionRuleValue4.Appearance.Options.UseFont = true;
			formatConditionRuleValue4.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
			formatConditionRuleValue4.Value1 = "1";
			formatConditionRuleValue4.Value2 = "3001";
			gridFormatRule4.Rule = formatConditionRuleValue4;
			gridFormatRule5.ApplyToRow = true;
			gridFormatRule5.Column = this.colStateId;
			gridFormatRule5.Name = "Format4";
			formatConditionRuleValue5.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			formatConditionRuleValue5.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			formatConditionRuleValue5.Appearance.Options.UseFont = true;
			formatConditionRuleValue5.Appearance.Options.UseForeColor = true;
			formatConditionRuleValue5.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
			formatConditionRuleValue5.Value1 = 3;
			gridFormatRule5.Rule = formatConditionRuleValue5;
			gridFormatRule6.ApplyToRow = true;
			gridFormatRule6.Column = this.colOwnerId;
			gridFormatRule6.Name = "Format5";
			formatConditionRuleValue6.Appearance.BackColor = System.Drawing.Color.Yellow;
			formatConditionRuleValue6.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			formatConditionRuleValue6.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			formatConditionRuleValue6.Appearance.Options.UseBackColor = true;
			formatConditionRuleValue6.Appearance.Options.UseBorderColor = true;
			formatConditionRuleValue6.Condition = DevExpress.XtraEditors.FormatCondition.Expression;
			formatConditionRuleValue6.Expression = "(IsNullOrEmpty([OwnerId]) Or Lower([OwnerId]) = \'8ffc4bd1-d7b1-44f7-a42c-7100bb3" +
    "9def8\') And [MessageStateId] = 3001";
			gridFormatRule6.Rule = formatConditionRuleValue6;
			this.ctrlGridView.FormatRules.Add(gridFormatRule1);
			this.ctrlGridView.FormatRules.Add(gridFormatRule2);
			this.ctrlGridView.FormatRules.Add(gridFormatRule3);
			this.ctrlGridView.FormatRules.Add(gridFormatRule4);
			this.ctrlGridView.FormatRules.Add(gridFormatRule5);
			this.ctrlGridView.FormatRules.Add(gridFormatRule6);
			this.ctrlGridView.GridControl = this.ctrlGrid;
			this.ctrlGridView.GroupCount = 2;
			this.ctrlGridView.GroupPanelText = "Pro seskupení podle daného pole, přetáhněte záhlaví sloupce na toto místo";
			this.ctrlGridView.Name = "ctrlGridView";
			this.ctrlGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
			this.ctrlGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
			this.ctrlGridView.OptionsBehavior.AutoExpandAllGroups = true;
			this.ctrlGridView.OptionsDetail.ShowDetailTabs = false;
			this.ctrlGridView.OptionsFilter.UseNewCustomFilterDialog = true;
			this.ctrlGridView.OptionsLayout.LayoutVersion = "3";
			this.ctrlGridView.OptionsSelection.InvertSelection = true;
			this.ctrlGridView.OptionsView.ColumnAutoWidth = false;
			this.ctrlGridView.OptionsView.ShowAutoFilterRow = true;
			this.ctrlGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colMessageTypeTitle, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colPartner, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colReceived, DevExpress.Data.ColumnSortOrder.Descending)});
			this.ctrlGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.ctrlGridView_FocusedRowChanged);
			this.ctrlGridView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.ctrlGridView_CustomUnboundColumnData);
			// 
			// colPartner
			// 
			this.colPartner.Caption = "Partner / ZP";
			this.colPartner.FieldName = "PartnerName";
			this.colPartner.Name = "colPartner";
			this.colPartner.OptionsColumn.FixedWidth = true;
			this.colPartner.Width = 120;
			// 
			// colName
			// 
			this.colName.Caption = "Jméno / název zprávy";
			this.colName.FieldName = "MessageName";
			this.colName.Name = "colName";
			this.colName.OptionsColumn.AllowEdit = false;
			this.colName.OptionsColumn.FixedWidth = true;
			this.colName.Visible = true;
			this.colName.VisibleIndex = 1;
			this.colName.Width = 160;
			// 
			// colInternalId
			// 
			this.colInternalId.Caption = "Interní ID";
			this.colInternalId.FieldName = "InternalId";
			this.colInternalId.Name = "colInternalId";
			this.colInternalId.OptionsColumn.AllowEdit = false;
			this.colInternalId.OptionsColumn.FixedWidth = true;
			// 
			// colExternalId
			// 
			this.colExternalId.Caption = "ID externího systému";
			this.colExternalId.FieldName = "ExternalId";
			this.colExternalId.Name = "colExternalId";
			this.colExternalId.OptionsColumn.AllowEdit = false;
			this.colExternalId.OptionsColumn.FixedWidth = true;
			this.colExternalId.Visible = true;
			this.colExternalId.VisibleIndex = 2;
			this.colExternalId.Width = 120;
			// 
			// colReceived
			// 
			this.colReceived.Caption = "Přijata";
			this.colReceived.DisplayFormat.FormatString = "G";
			this.colReceived.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colReceived.FieldName = "Received";
			this.colReceived.Name = "colReceived";
			this.colReceived.OptionsColumn.AllowEdit = false;
			this.colReceived.OptionsColumn.FixedWidth = true;
			this.colReceived.Visible = true;
			this.colReceived.VisibleIndex = 3;
			this.colReceived.Width = 120;
			// 
			// colHash
			// 
			this.colHash.Caption = "Otisk";
			this.colHash.FieldName = "Hash";
			this.colHash.Name = "colHash";
			this.colHash.OptionsColumn.AllowEdit = false;
			// 
			// colStateMessage
			// 
			this.colStateMessage.Caption = "Stav zpracování";
			this.colStateMessage.FieldName = "Text";
			this.colStateMessage.Name = "colStateMessage";
			this.colStateMessage.OptionsColumn.AllowEdit = false;
			this.colStateMessage.OptionsColumn.FixedWidth = true;
			this.colStateMessage.Visible = true;
			this.colStateMessage.VisibleIndex = 4;
			this.colStateMessage.Width = 180;
			// 
			// colStateId
			// 
			this.colStateId.Caption = "Kód";
			this.colStateId.FieldName = "MessageStateId";
			this.colStateId.Name = "colStateId";
			this.colStateId.OptionsColumn.AllowEdit = false;
			this.colStateId.ToolTip = "Kód stavu";
			// 
			// colUserNote
			// 
			this.colUserNote.Caption = "Poznámka";
			this.colUserNote.ColumnEdit = this.repositoryItemTextEdit1;
			this.colUserNote.FieldName = "UserNote";
			this.colUserNote.Name = "colUserNote";
			this.colUserNote.Visible = true;
			this.colUserNote.VisibleIndex = 5;
			this.colUserNote.Width = 120;
			// 
			// repositoryItemTextEdit1
			// 
			this.repositoryItemTextEdit1.AutoHeight = false;
			this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
			this.repositoryItemTextEdit1.Modified += new System.EventHandler(this.repositoryItemTextEdit1_Modified);
			this.repositoryItemTextEdit1.Leave += new System.EventHandler(this.repositoryItemTextEdit1_Leave);
			// 
			// colStav
			// 
			this.colStav.Caption = "Stav";
			this.colStav.ColumnEdit = this.repositoryItemImageComboBox1;
			this.colStav.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.colStav.FieldName = "colStav";
			this.colStav.Name = "colStav";
			this.colStav.OptionsColumn.AllowEdit = false;
			this.colStav.OptionsColumn.FixedWidth = true;
			this.colStav.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
			this.colStav.ToolTip = "Stav zpracování";
			this.colStav.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
			this.colStav.Visible = true;
			this.colStav.VisibleIndex = 0;
			this.colStav.Width = 60;
			// 
			// repositoryItemImageComboBox1
			// 
			this.repositoryItemImageComboBox1.AutoHeight = false;
			this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemImageComboBox1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 0, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 1, 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 2, 3),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 4, 4),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 5, 5),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 3, 1)});
			this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
			this.repositoryItemImageComboBox1.SmallImages = this.imageList1;
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "close_16.png");
			this.imageList1.Images.SetKeyName(1, "gear_16.png");
			this.imageList1.Images.SetKeyName(2, "check_mark_16.png");
			this.imageList1.Images.SetKeyName(3, "warnings_16.png");
			this.imageList1.Images.SetKeyName(4, "document_16.png");
			this.imageList1.Images.SetKeyName(5, "help.png");
			// 
			// colMessageTypeTitle
			// 
			this.colMessageTypeTitle.Caption = "Typ zprávy";
			this.colMessageTypeTitle.FieldName = "MessageTypeTitle";
			this.colMessageTypeTitle.Name = "colMessageTypeTitle";
			this.colMessageTypeTitle.Visible = true;
			this.colMessageTypeTitle.VisibleIndex = 6;
			// 
			// colOwnerId
			// 
			this.colOwnerId.Caption = "Vlastník";
			this.colOwnerId.FieldName = "OwnerId";
			this.colOwnerId.Name = "colOwnerId";
			// 
			// ctrlPanelBottom
			// 
			this.ctrlPanelBottom.Controls.Add(this.labelControl1);
			this.ctrlPanelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ctrlPanelBottom.Location = new System.Drawing.Point(0, 377);
			this.ctrlPanelBottom.Name = "ctrlPanelBottom";
			this.ctrlPanelBottom.Size = new System.Drawing.Size(600, 23);
			this.ctrlPanelBottom.TabIndex = 2;
			this.ctrlPanelBottom.Visible = false;
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(5, 5);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(61, 13);
			this.labelControl1.TabIndex = 0;
			this.labelControl1.Text = "Footer panel";
			// 
			// barManager1
			// 
			this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.ctrlToolBar});
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.cmdProcessMessage,
            this.cmdManualLoad,
            this.cmdDeleteMessage});
			this.barManager1.MaxItemId = 7;
			// 
			// ctrlToolBar
			// 
			this.ctrlToolBar.BarName = "ToolBar";
			this.ctrlToolBar.DockCol = 0;
			this.ctrlToolBar.DockRow = 0;
			this.ctrlToolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.ctrlToolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.cmdManualLoad, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.cmdProcessMessage),
            new DevExpress.XtraBars.LinkPersistInfo(this.cmdDeleteMessage)});
			this.ctrlToolBar.OptionsBar.AllowRename = true;
			this.ctrlToolBar.Text = "ToolBar";
			this.ctrlToolBar.Visible = false;
			// 
			// cmdManualLoad
			// 
			this.cmdManualLoad.Caption = "Načíst";
			this.cmdManualLoad.Hint = "Načíst soubor z disku";
			this.cmdManualLoad.Id = 5;
			this.cmdManualLoad.Name = "cmdManualLoad";
			this.cmdManualLoad.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cmdManualLoad_ItemClick);
			// 
			// cmdProcessMessage
			// 
			this.cmdProcessMessage.Caption = "Odeslat";
			this.cmdProcessMessage.Enabled = false;
			this.cmdProcessMessage.Hint = "Zpracovat zprávu (odeslat)";
			this.cmdProcessMessage.Id = 4;
			this.cmdProcessMessage.Name = "cmdProcessMessage";
			this.cmdProcessMessage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cmdProcessMessage_ItemClick);
			// 
			// cmdDeleteMessage
			// 
			this.cmdDeleteMessage.Caption = "Smazat";
			this.cmdDeleteMessage.Enabled = false;
			this.cmdDeleteMessage.Hint = "Odstranit zprávu";
			this.cmdDeleteMessage.Id = 6;
			this.cmdDeleteMessage.Name = "cmdDeleteMessage";
			this.cmdDeleteMessage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cmdDeleteMessage_ItemClick);
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManager1;
			this.barDockControlTop.Size = new System.Drawing.Size(600, 29);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 400);
			this.barDockControlBottom.Manager = this.barManager1;
			this.barDockControlBottom.Size = new System.Drawing.Size(600, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 29);
			this.barDockControlLeft.Manager = this.barManager1;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 371);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(600, 29);
			this.barDockControlRight.Manager = this.barManager1;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 371);
			// 
			// xtraGridBlending1
			// 
			this.xtraGridBlending1.AlphaStyles.AddReplace("Empty", 64);
			this.xtraGridBlending1.AlphaStyles.AddReplace("FocusedRow", 48);
			this.xtraGridBlending1.GridControl = this.ctrlGrid;
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(5, 6);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(64, 13);
			this.labelControl2.TabIndex = 0;
			this.labelControl2.Text = "Header panel";
			// 
			// ctrlPanelTop
			// 
			this.ctrlPanelTop.Controls.Add(this.labelControl2);
			this.ctrlPanelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.ctrlPanelTop.Location = new System.Drawing.Point(0, 29);
			this.ctrlPanelTop.Name = "ctrlPanelTop";
			this.ctrlPanelTop.Size = new System.Drawing.Size(600, 26);
			this.ctrlPanelTop.TabIndex = 1;
			this.ctrlPanelTop.Visible = false;
			// 
			// ofd
			// 
			this.ofd.Filter = "Všechny soubory (*.*)|*.*";
			this.ofd.Title = "Vyberte prosím zprávu ke zpracování";
			// 
			// PortalZP
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ctrlGrid);
			this.Controls.Add(this.ctrlPanelBottom);
			this.Controls.Add(this.ctrlPanelTop);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "PortalZP";
			this.Size = new System.Drawing.Size(600, 400);
			this.Tag = "PortalZP";
			this.Load += new System.EventHandler(this.PortalZP_Load);
			((System.ComponentModel.ISupportInitialize)(this.ctrlGridViewDetails)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlGrid)).EndInit();
			this.gridContextMenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ctrlGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlPanelBottom)).EndInit();
			this.ctrlPanelBottom.ResumeLayout(false);
			this.ctrlPanelBottom.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlPanelTop)).EndInit();
			this.ctrlPanelTop.ResumeLayout(false);
			this.ctrlPanelTop.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
        #endregion
    }
}
