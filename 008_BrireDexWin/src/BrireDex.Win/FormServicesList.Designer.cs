namespace BrireDex.Win
{
    partial class FormServicesList
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition2 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormServicesList));
            this.colIsLicensed = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.treeList = new DevExpress.XtraTreeList.TreeList();
            this.colPartnerId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colIsAllowed = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colMessageType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.simpleButtonToggle = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.checkBox_ShowOnlyLicenced = new System.Windows.Forms.CheckBox();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_LicenceKeys = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.dataSet_Modules = new System.Data.DataSet();
            this.dataTable_LicenceKeys = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_LicenceKeys)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet_Modules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable_LicenceKeys)).BeginInit();
            this.SuspendLayout();
            // 
            // colIsLicensed
            // 
            this.colIsLicensed.AppearanceCell.Options.UseTextOptions = true;
            this.colIsLicensed.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colIsLicensed.AppearanceHeader.Options.UseTextOptions = true;
            this.colIsLicensed.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colIsLicensed.Caption = "Platná licence";
            this.colIsLicensed.FieldName = "Licencováno";
            this.colIsLicensed.Name = "colIsLicensed";
            this.colIsLicensed.OptionsColumn.FixedWidth = true;
            this.colIsLicensed.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.colIsLicensed.Visible = true;
            this.colIsLicensed.VisibleIndex = 1;
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonClose.Location = new System.Drawing.Point(375, 434);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new System.Drawing.Size(120, 40);
            this.simpleButtonClose.TabIndex = 2;
            this.simpleButtonClose.Text = "Zavřít";
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
            // 
            // treeList
            // 
            this.treeList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colPartnerId,
            this.colIsAllowed,
            this.colIsLicensed,
            this.colMessageType});
            this.treeList.Cursor = System.Windows.Forms.Cursors.Default;
            styleFormatCondition1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            styleFormatCondition1.Appearance.Options.UseForeColor = true;
            styleFormatCondition1.Column = this.colIsLicensed;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition1.Value1 = "ano";
            styleFormatCondition2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            styleFormatCondition2.Appearance.Options.UseForeColor = true;
            styleFormatCondition2.Column = this.colIsLicensed;
            styleFormatCondition2.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition2.Value1 = "ne";
            this.treeList.FormatConditions.AddRange(new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition[] {
            styleFormatCondition1,
            styleFormatCondition2});
            this.treeList.Location = new System.Drawing.Point(3, 3);
            this.treeList.Name = "treeList";
            this.treeList.OptionsBehavior.Editable = false;
            this.treeList.OptionsBehavior.PopulateServiceColumns = true;
            this.treeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList.OptionsView.ShowIndicator = false;
            this.treeList.OptionsView.ShowVertLines = false;
            this.treeList.ParentFieldName = "";
            this.treeList.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowForFocusedRow;
            this.treeList.Size = new System.Drawing.Size(492, 425);
            this.treeList.TabIndex = 0;
            // 
            // colPartnerId
            // 
            this.colPartnerId.AppearanceHeader.Options.UseTextOptions = true;
            this.colPartnerId.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPartnerId.Caption = "Partner / Popis služby (modulu)";
            this.colPartnerId.FieldName = "Partner / Popis služby";
            this.colPartnerId.Name = "colPartnerId";
            this.colPartnerId.OptionsColumn.AllowEdit = false;
            this.colPartnerId.OptionsColumn.ReadOnly = true;
            this.colPartnerId.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.colPartnerId.Visible = true;
            this.colPartnerId.VisibleIndex = 0;
            this.colPartnerId.Width = 295;
            // 
            // colIsAllowed
            // 
            this.colIsAllowed.AppearanceCell.Options.UseTextOptions = true;
            this.colIsAllowed.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colIsAllowed.AppearanceHeader.Options.UseTextOptions = true;
            this.colIsAllowed.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colIsAllowed.Caption = "Stav aktivace";
            this.colIsAllowed.FieldName = "Aktivní";
            this.colIsAllowed.Name = "colIsAllowed";
            this.colIsAllowed.OptionsColumn.FixedWidth = true;
            this.colIsAllowed.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // colMessageType
            // 
            this.colMessageType.Caption = "MessageType";
            this.colMessageType.FieldName = "MessageType";
            this.colMessageType.Name = "colMessageType";
            this.colMessageType.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            // 
            // simpleButtonToggle
            // 
            this.simpleButtonToggle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButtonToggle.Location = new System.Drawing.Point(3, 434);
            this.simpleButtonToggle.Name = "simpleButtonToggle";
            this.simpleButtonToggle.Size = new System.Drawing.Size(120, 40);
            this.simpleButtonToggle.TabIndex = 1;
            this.simpleButtonToggle.Text = "Rozbalit / Sbalit vše";
            this.simpleButtonToggle.Click += new System.EventHandler(this.simpleButtonToggle_Click);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(504, 502);
            this.xtraTabControl1.TabIndex = 3;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.checkBox_ShowOnlyLicenced);
            this.xtraTabPage1.Controls.Add(this.treeList);
            this.xtraTabPage1.Controls.Add(this.simpleButtonClose);
            this.xtraTabPage1.Controls.Add(this.simpleButtonToggle);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(499, 476);
            this.xtraTabPage1.Text = "Moduly";
            // 
            // checkBox_ShowOnlyLicenced
            // 
            this.checkBox_ShowOnlyLicenced.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBox_ShowOnlyLicenced.AutoSize = true;
            this.checkBox_ShowOnlyLicenced.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox_ShowOnlyLicenced.Location = new System.Drawing.Point(139, 451);
            this.checkBox_ShowOnlyLicenced.Name = "checkBox_ShowOnlyLicenced";
            this.checkBox_ShowOnlyLicenced.Size = new System.Drawing.Size(212, 17);
            this.checkBox_ShowOnlyLicenced.TabIndex = 6;
            this.checkBox_ShowOnlyLicenced.Text = "Zobrazit pouze moduly s platnou licencí";
            this.checkBox_ShowOnlyLicenced.UseVisualStyleBackColor = true;
            this.checkBox_ShowOnlyLicenced.CheckedChanged += new System.EventHandler(this.checkBox_ShowOnlyLicenced_CheckedChanged);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.gridControl_LicenceKeys);
            this.xtraTabPage2.Controls.Add(this.simpleButton1);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(499, 476);
            this.xtraTabPage2.Text = "Licenční klíče";
            // 
            // gridControl_LicenceKeys
            // 
            this.gridControl_LicenceKeys.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl_LicenceKeys.Location = new System.Drawing.Point(3, 3);
            this.gridControl_LicenceKeys.MainView = this.gridView1;
            this.gridControl_LicenceKeys.Name = "gridControl_LicenceKeys";
            this.gridControl_LicenceKeys.Size = new System.Drawing.Size(491, 421);
            this.gridControl_LicenceKeys.TabIndex = 4;
            this.gridControl_LicenceKeys.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControl_LicenceKeys.Click += new System.EventHandler(this.gridControl1_Click);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.gridView1.GridControl = this.gridControl_LicenceKeys;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.ReadOnly = true;
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowColumnResizing = false;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Produktový klíč";
            this.gridColumn1.FieldName = "ProductKey";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 150;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Licenční klíč";
            this.gridColumn2.FieldName = "LicenceKey";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 320;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton1.Location = new System.Drawing.Point(374, 430);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(120, 40);
            this.simpleButton1.TabIndex = 3;
            this.simpleButton1.Text = "Zavřít";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButtonClose_Click);
            // 
            // dataSet_Modules
            // 
            this.dataSet_Modules.DataSetName = "NewDataSet";
            this.dataSet_Modules.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable_LicenceKeys});
            // 
            // dataTable_LicenceKeys
            // 
            this.dataTable_LicenceKeys.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2});
            this.dataTable_LicenceKeys.TableName = "LicenceKeys";
            // 
            // dataColumn1
            // 
            this.dataColumn1.Caption = "Produktový klíč";
            this.dataColumn1.ColumnName = "ProductKey";
            // 
            // dataColumn2
            // 
            this.dataColumn2.Caption = "Licenční klíč";
            this.dataColumn2.ColumnName = "LicenceKey";
            // 
            // FormServicesList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonClose;
            this.ClientSize = new System.Drawing.Size(504, 502);
            this.Controls.Add(this.xtraTabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(320, 240);
            this.Name = "FormServicesList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Seznam služeb (modulů)";
            this.Load += new System.EventHandler(this.FormServicesList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_LicenceKeys)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet_Modules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable_LicenceKeys)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraTreeList.TreeList treeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colIsAllowed;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colMessageType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPartnerId;
        private DevExpress.XtraEditors.SimpleButton simpleButtonToggle;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colIsLicensed;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraGrid.GridControl gridControl_LicenceKeys;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private System.Data.DataSet dataSet_Modules;
        private System.Data.DataTable dataTable_LicenceKeys;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private System.Windows.Forms.CheckBox checkBox_ShowOnlyLicenced;
    }
}
