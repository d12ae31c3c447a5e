/*
 * Lists one partner's messages in a grouped, read-only, multi-select grid, with a toolbar to
 * refresh, open a detail, batch-process, delete and, for Partner.Cssz only, start a new DZDPN
 * request. The partner given to the constructor drives the query filter, Identificator, IsPartner,
 * the detail control that opens and whether the DZDPN button appears. ReloadData runs the base
 * reload and then LoadData, which queries the messages and swaps them into the grid between saving
 * and restoring view state. Each action that changes messages ends with ReloadData, so the grid
 * shows the stored result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using ZallaDor.Framework.Common;
using ZallaDor.Framework.Common.Utility;
using ZallaDor.Framework.Win.Extensions;
using ZallaDor.Framework.Win.Helper;
using BrireDex.Business.Extensions;
using BrireDex.Business.Model;
using BrireDex.Business.Model.Data;
using BrireDex.Business.Utility;
using BrireDex.Win.Properties;

namespace BrireDex.Win.UserControls.Partners
{
	/// <summary>
	/// Seznam zpráv partnera PVS (ČSSZ, MF, Instat) nebo VZP B2B
	/// </summary>
	public class PvsMessageList : PartnerUserControl
	{
		#region ● private Fields
		/// <summary>
		/// Fixed at construction; every query, identifier and partner-specific branch in this
		/// control reads it.
		/// </summary>
		private readonly Partner m_partner;
		private GridViewStateHelper m_stateHelper;
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraGrid.GridControl ctrlGrid;
		private DevExpress.XtraGrid.Views.Grid.GridView ctrlGridView;
		private DevExpress.XtraGrid.Columns.GridColumn colMessageTypeTitle;
		private DevExpress.XtraGrid.Columns.GridColumn colName;
		private DevExpress.XtraGrid.Columns.GridColumn colExternalId;
		private DevExpress.XtraGrid.Columns.GridColumn colReceived;
		private DevExpress.XtraGrid.Columns.GridColumn colStateMessage;
		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.Bar ctrlToolBar;
		private DevExpress.XtraBars.BarLargeButtonItem cmdRefresh;
		private DevExpress.XtraBars.BarLargeButtonItem cmdDetail;
		private DevExpress.XtraBars.BarLargeButtonItem cmdProcessSelected;
		private DevExpress.XtraBars.BarLargeButtonItem cmdNewDzdpn;
		private DevExpress.XtraBars.BarLargeButtonItem cmdDeleteMessage;
		#endregion

		#region ● ctor

		/// <summary>
		/// Seznam zpráv daného partnera (Partner.Cssz, Mf, Instat, B2B_Vzp nebo ZPMVCR)
		/// </summary>
		public PvsMessageList(Partner partner)
		{
			// Assigned before InitializeUI runs, because InitializeUI reads it to decide whether
			// the DZDPN button is added.
			m_partner = partner;

			InitializeComponent();
			// Must follow InitializeComponent, since it sets images on and adds links for toolbar
			// items created there.
			InitializeUI();
		}

		/// <summary>
		///  Inicializace user rozhraní
		/// </summary>
		private void InitializeUI()
		{
			FormMain.SetButtonLargeImage32(cmdRefresh, "Refresh");
			FormMain.SetButtonLargeImage32(cmdDetail, "Info");
			FormMain.SetButtonLargeImage32(cmdProcessSelected, "Finish");
			FormMain.SetButtonLargeImage32(cmdNewDzdpn, "NewFile");
			FormMain.SetButtonLargeImage32(cmdDeleteMessage, "Close");

			// dotaz DZDPN se podává jen ČSSZ
			if (m_partner == Partner.Cssz)
			{
				// The designer leaves cmdNewDzdpn out of the toolbar links, so it is appended
				// here, starting a new group, only for Cssz.
				ctrlToolBar.LinksPersistInfo.Add(new LinkPersistInfo(cmdNewDzdpn, true));
			}

			// Created once and reused by every LoadData, so the state saved before a data-source
			// swap is restored right after it.
			m_stateHelper = new GridViewStateHelper(new GridViewStateHelper.ViewDescriptor("", "Id"));
		}
		#endregion

		#region ● public Properties

		public override GridView MyGridView
		{
			get { return ctrlGridView; }
		}

		public override string Identificator
		{
			// Enum name suffix gives each partner's instance its own identifier, e.g.
			// "PvsMessageList_Cssz".
			get { return "PvsMessageList_" + m_partner; }
		}

		/// <summary>
		/// Vrací ToolBar, je-li v UC zobrazen
		/// </summary>
		public override Bar ToolBar
		{
			get { return ctrlToolBar; }
		}
		#endregion

		#region ● public Methods

		public override void ReloadData()
		{
			base.ReloadData();
			LoadData();
		}

		public override bool IsPartner(Partner partner)
		{
			return partner == m_partner;
		}
		#endregion

		#region ● private Methods

		private void LoadData()
		{
			int partnerId = (int)m_partner;
			// A row is dropped when IsDeleted is set or IsArchived equals true; the result is then
			// narrowed by the user-rights filter.
			var query = Business.AppContext.DataContext.MessageInfos
				.Where(it => it.PartnerId == partnerId && !(it.IsDeleted || it.IsArchived == true))
				.FilterMessagesByUserRights();
			// Materialized once, so the same list is refreshed, bound and counted.
			var messages = query.ToList();
			Business.AppContext.DataContext.RefreshEntities(messages);

			LogManager.DebugFormat("BrireDex.Win.UserControls.Partners.PvsMessageList: Loading data. Partner:{0}", m_partner);

			// Save happens before the data source is replaced and load right after, so view state
			// survives the reload.
			m_stateHelper.SaveViewInfo(ctrlGridView);
			ctrlGrid.DataSource = messages;
			m_stateHelper.LoadViewInfo(ctrlGridView);

			// Counts both New and ReadyToSend; e.g. 10 messages with 3 New and 1 ReadyToSend give
			// the status text the numbers 10 and 4.
			int newCount = messages.Count(item => item.MessageState == MessageState.New || item.MessageState == MessageState.ReadyToSend);
			BrireDexApplication.MainForm.SetStatusBarAdditionalInfo(StringHelper.Format(Resources.UI_Info_MessageCountOf, messages.Count, newCount));
		}

		/// <summary>
		/// Vybraná zpráva v GridView
		/// </summary>
		private MessageInfo SelectedMessage
		{
			// The as cast yields null when no MessageInfo row is selected; each caller checks for
			// that.
			get { return ctrlGridView.GetSelectedRow() as MessageInfo; }
		}

		private void ShowMessageDetail()
		{
			MessageInfo mi = SelectedMessage;
			if (mi != null)
			{
				// B2B_Vzp gets VzpDetailControl, every other partner PvsDetailControl; the cast
				// gives the conditional operator a common type.
				UserControl detail = m_partner == Partner.B2B_Vzp ? (UserControl)new VzpDetailControl(mi) : new PvsDetailControl(mi);
				using (FormMessageInfoDetail form = new FormMessageInfoDetail(mi, detail))
				{
					form.ShowDialog(ParentForm);
				}
			}
		}

		/// <summary>
		/// Zpracuje vybrané zprávy až do konce (odeslání, dotazování, odpověď)
		/// </summary>
		private void ProcessSelectedMessages()
		{
			// Maps each selected row handle to its row object and keeps only MessageInfo
			// instances, so group rows of the grouped grid drop out.
			IList<MessageInfo> messages = ctrlGridView.GetSelectedRows().Select(handle => ctrlGridView.GetRow(handle)).OfType<MessageInfo>().ToList();
			if (messages.Count == 0)
			{
				// Nothing selected: beep and leave the background services untouched.
				MessageBeep.Beep(MessageBeepType.Asterisk);
				return;
			}

			using (FormSelectedBatchProcessing form = new FormSelectedBatchProcessing())
			{
				form.Process(m_partner, messages);
			}

			// dávka zastavila sledování složek a zpracování zpráv na pozadí
			BrireDexApplication.MainForm.MessageWatcher.Start();
			// Restarted before ReloadData so the reloaded grid is followed by normal background
			// updates again.
			BrireDexApplication.MainForm.MessageProcessor.Start();
			ReloadData();
		}

		/// <summary>
		/// Nový dotaz DZDPN v dialogu; ovládací prvek dialog po vytvoření zpráv sám zavře
		/// </summary>
		private void AddDzdpnRequest()
		{
			using (XtraForm form = new XtraForm())
			{
				CsszDZDPNAddNew control = new CsszDZDPNAddNew();
				form.Text = "Nový dotaz DZDPN";
				form.FormBorderStyle = FormBorderStyle.FixedDialog;
				form.StartPosition = FormStartPosition.CenterParent;
				form.MinimizeBox = form.MaximizeBox = form.ShowInTaskbar = false;
				// ClientSize is taken from the control's designed size before it is docked to fill
				// the form.
				form.ClientSize = control.Size;
				control.Dock = DockStyle.Fill;
				form.Controls.Add(control);
				form.ShowDialog(ParentForm);
			}
			// Reloads whatever the dialog's outcome, since the control may have created messages
			// before closing.
			ReloadData();
		}

		private void DeleteCurrentItem()
		{
			MessageInfo mi = SelectedMessage;
			// Only a selected message whose CanBeDeleted is true can be deleted; otherwise the
			// user just hears a beep.
			if (mi != null && mi.CanBeDeleted)
			{
				// Button2 makes No the default, so Enter does not confirm deletion.
				if (XtraMessageBox.Show(StringHelper.Format(ResourcePartners.UI_DeleteMessage, mi.Name), ResourcePartners.UI_DeleteMessage_Title,
						MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
				{
					return;
				}

				mi.Delete(false);
				// The deletion is persisted before the reload, so the reload query no longer
				// returns the message.
				Business.AppContext.DataContext.SaveChanges();
				ReloadData();
				BrireDexApplication.MainForm.SetStatusBarInfo(Resources.UI_Info_Message_Deleted);
			}
			else
			{
				MessageBeep.Beep(MessageBeepType.Asterisk);
			}
		}

		private void ctrlGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			cmdDetail.Enabled = SelectedMessage != null;
			// Uses the same CanBeDeleted rule as DeleteCurrentItem, so the button state matches
			// what deletion will accept.
			cmdDeleteMessage.Enabled = SelectedMessage != null && SelectedMessage.CanBeDeleted;
		}

		private void ctrlGrid_DoubleClick(object sender, EventArgs e)
		{
			ShowMessageDetail();
		}

		private void ctrlGrid_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyData includes modifiers, so only a bare Delete or Enter triggers an action.
			if (e.KeyData == Keys.Delete)
			{
				DeleteCurrentItem();
			}
			else if (e.KeyData == Keys.Enter)
			{
				ShowMessageDetail();
			}
		}

		private void cmdRefresh_ItemClick(object sender, ItemClickEventArgs e)
		{
			ReloadData();
		}

		private void cmdDetail_ItemClick(object sender, ItemClickEventArgs e)
		{
			ShowMessageDetail();
		}

		private void cmdProcessSelected_ItemClick(object sender, ItemClickEventArgs e)
		{
			ProcessSelectedMessages();
		}

		private void cmdNewDzdpn_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddDzdpnRequest();
		}

		private void cmdDeleteMessage_ItemClick(object sender, ItemClickEventArgs e)
		{
			DeleteCurrentItem();
		}

		private void PvsMessageList_Load(object sender, EventArgs e)
		{
			// Restores the saved grid layout once the control is loaded.
			LoadGridLayout();
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The toolbar starts hidden and is shown by the hosting window; GroupCount 1 groups by the
		/// first sort column (message type) with received time sorted newest first.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ctrlGrid = new DevExpress.XtraGrid.GridControl();
			this.ctrlGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colMessageTypeTitle = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colExternalId = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colReceived = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colStateMessage = new DevExpress.XtraGrid.Columns.GridColumn();
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.ctrlToolBar = new DevExpress.XtraBars.Bar();
			this.cmdRefresh = new DevExpress.XtraBars.BarLargeButtonItem();
			this.cmdDetail = new DevExpress.XtraBars.BarLargeButtonItem();
			this.cmdProcessSelected = new DevExpress.XtraBars.BarLargeButtonItem();
			this.cmdNewDzdpn = new DevExpress.XtraBars.BarLargeButtonItem();
			this.cmdDeleteMessage = new DevExpress.XtraBars.BarLargeButtonItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			((System.ComponentModel.ISupportInitialize)(this.ctrlGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			this.SuspendLayout();
			// 
			// ctrlGrid
			// 
			this.ctrlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlGrid.Location = new System.Drawing.Point(0, 29);
			this.ctrlGrid.MainView = this.ctrlGridView;
			this.ctrlGrid.Name = "ctrlGrid";
			this.ctrlGrid.Size = new System.Drawing.Size(600, 371);
			this.ctrlGrid.TabIndex = 0;
			this.ctrlGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ctrlGridView});
			this.ctrlGrid.DoubleClick += new System.EventHandler(this.ctrlGrid_DoubleClick);
			this.ctrlGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctrlGrid_KeyDown);
			// 
			// ctrlGridView
			// 
			this.ctrlGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colMessageTypeTitle,
            this.colName,
            this.colExternalId,
            this.colReceived,
            this.colStateMessage});
			this.ctrlGridView.GridControl = this.ctrlGrid;
			this.ctrlGridView.GroupCount = 1;
			this.ctrlGridView.Name = "ctrlGridView";
			this.ctrlGridView.OptionsBehavior.AutoExpandAllGroups = true;
			this.ctrlGridView.OptionsBehavior.Editable = false;
			this.ctrlGridView.OptionsLayout.LayoutVersion = "1";
			this.ctrlGridView.OptionsSelection.MultiSelect = true;
			this.ctrlGridView.OptionsView.ColumnAutoWidth = false;
			this.ctrlGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colMessageTypeTitle, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colReceived, DevExpress.Data.ColumnSortOrder.Descending)});
			this.ctrlGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.ctrlGridView_FocusedRowChanged);
			// 
			// colMessageTypeTitle
			// 
			this.colMessageTypeTitle.Caption = "Typ zprávy";
			this.colMessageTypeTitle.FieldName = "MessageTypeTitle";
			this.colMessageTypeTitle.Name = "colMessageTypeTitle";
			this.colMessageTypeTitle.Visible = true;
			this.colMessageTypeTitle.VisibleIndex = 0;
			// 
			// colName
			// 
			this.colName.Caption = "Jméno / název zprávy";
			this.colName.FieldName = "MessageName";
			this.colName.Name = "colName";
			this.colName.Visible = true;
			this.colName.VisibleIndex = 0;
			this.colName.Width = 200;
			// 
			// colExternalId
			// 
			this.colExternalId.Caption = "ID externího systému";
			this.colExternalId.FieldName = "ExternalId";
			this.colExternalId.Name = "colExternalId";
			this.colExternalId.Visible = true;
			this.colExternalId.VisibleIndex = 1;
			this.colExternalId.Width = 160;
			// 
			// colReceived
			// 
			this.colReceived.Caption = "Přijata";
			this.colReceived.DisplayFormat.FormatString = "G";
			this.colReceived.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colReceived.FieldName = "Received";
			this.colReceived.Name = "colReceived";
			this.colReceived.Visible = true;
			this.colReceived.VisibleIndex = 2;
			this.colReceived.Width = 120;
			// 
			// colStateMessage
			// 
			this.colStateMessage.Caption = "Stav zpracování";
			this.colStateMessage.FieldName = "Text";
			this.colStateMessage.Name = "colStateMessage";
			this.colStateMessage.Visible = true;
			this.colStateMessage.VisibleIndex = 3;
			this.colStateMessage.Width = 260;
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
            this.cmdRefresh,
            this.cmdDetail,
            this.cmdProcessSelected,
            this.cmdNewDzdpn,
            this.cmdDeleteMessage});
			this.barManager1.MaxItemId = 5;
			// 
			// ctrlToolBar
			// 
			this.ctrlToolBar.BarName = "ToolBar";
			this.ctrlToolBar.DockCol = 0;
			this.ctrlToolBar.DockRow = 0;
			this.ctrlToolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.ctrlToolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.cmdRefresh, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.cmdDetail),
            new DevExpress.XtraBars.LinkPersistInfo(this.cmdProcessSelected),
            new DevExpress.XtraBars.LinkPersistInfo(this.cmdDeleteMessage)});
			this.ctrlToolBar.OptionsBar.AllowRename = true;
			this.ctrlToolBar.Text = "ToolBar";
			this.ctrlToolBar.Visible = false;
			// 
			// cmdRefresh
			// 
			this.cmdRefresh.Caption = "Obnovit";
			this.cmdRefresh.Hint = "Znovu načíst seznam zpráv";
			this.cmdRefresh.Id = 0;
			this.cmdRefresh.Name = "cmdRefresh";
			this.cmdRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cmdRefresh_ItemClick);
			// 
			// cmdDetail
			// 
			this.cmdDetail.Caption = "Detail";
			this.cmdDetail.Enabled = false;
			this.cmdDetail.Hint = "Zobrazit detail zprávy";
			this.cmdDetail.Id = 1;
			this.cmdDetail.Name = "cmdDetail";
			this.cmdDetail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cmdDetail_ItemClick);
			// 
			// cmdProcessSelected
			// 
			this.cmdProcessSelected.Caption = "Zpracovat vybrané do konce";
			this.cmdProcessSelected.Hint = "Odeslat vybrané zprávy a zpracovávat je až do přijetí odpovědi";
			this.cmdProcessSelected.Id = 2;
			this.cmdProcessSelected.Name = "cmdProcessSelected";
			this.cmdProcessSelected.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cmdProcessSelected_ItemClick);
			// 
			// cmdNewDzdpn
			// 
			this.cmdNewDzdpn.Caption = "Nový dotaz DZDPN";
			this.cmdNewDzdpn.Hint = "Vytvořit dotaz na dočasnou pracovní neschopnost zaměstnanců";
			this.cmdNewDzdpn.Id = 3;
			this.cmdNewDzdpn.Name = "cmdNewDzdpn";
			this.cmdNewDzdpn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cmdNewDzdpn_ItemClick);
			// 
			// cmdDeleteMessage
			// 
			this.cmdDeleteMessage.Caption = "Smazat";
			this.cmdDeleteMessage.Enabled = false;
			this.cmdDeleteMessage.Hint = "Odstranit zprávu";
			this.cmdDeleteMessage.Id = 4;
			this.cmdDeleteMessage.Name = "cmdDeleteMessage";
			this.cmdDeleteMessage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cmdDeleteMessage_ItemClick);
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManager1;
			this.barDockControlTop.Size = new System.Drawing.Size(600, 0);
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
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Manager = this.barManager1;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 400);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(600, 0);
			this.barDockControlRight.Manager = this.barManager1;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 400);
			// 
			// PvsMessageList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ctrlGrid);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "PvsMessageList";
			this.Size = new System.Drawing.Size(600, 400);
			this.Load += new System.EventHandler(this.PvsMessageList_Load);
			((System.ComponentModel.ISupportInitialize)(this.ctrlGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
