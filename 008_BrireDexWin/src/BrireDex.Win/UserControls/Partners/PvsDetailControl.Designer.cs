namespace BrireDex.Win.UserControls.Partners
{
    partial class PvsDetailControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.ctrlGrid = new DevExpress.XtraGrid.GridControl();
            this.ctrlGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCorrelationID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colResponseType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEndPoint = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colErrorType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colErrorNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colErrorText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBody = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ctrlEndPoint = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.ctrlCorrelationID = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.ctrlCompanyICO = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.ctrlCompanyVS = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlEndPoint.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlCorrelationID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlCompanyICO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlCompanyVS.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlGrid
            // 
            this.ctrlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlGrid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(6);
            this.ctrlGrid.Location = new System.Drawing.Point(0, 271);
            this.ctrlGrid.MainView = this.ctrlGridView;
            this.ctrlGrid.Margin = new System.Windows.Forms.Padding(6);
            this.ctrlGrid.Name = "ctrlGrid";
            this.ctrlGrid.Size = new System.Drawing.Size(1134, 439);
            this.ctrlGrid.TabIndex = 1;
            this.ctrlGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ctrlGridView});
            this.ctrlGrid.DoubleClick += new System.EventHandler(this.ctrlGrid_DoubleClick);
            // 
            // ctrlGridView
            // 
            this.ctrlGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCorrelationID,
            this.colResponseType,
            this.colEndPoint,
            this.colErrorType,
            this.colErrorNumber,
            this.colErrorText,
            this.colBody});
            this.ctrlGridView.GridControl = this.ctrlGrid;
            this.ctrlGridView.Name = "ctrlGridView";
            this.ctrlGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.ctrlGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.ctrlGridView.OptionsBehavior.Editable = false;
            this.ctrlGridView.OptionsBehavior.ReadOnly = true;
            this.ctrlGridView.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.ctrlGridView.OptionsView.ShowGroupPanel = false;
            this.ctrlGridView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.ctrlGridView_RowCellClick);
            // 
            // colCorrelationID
            // 
            this.colCorrelationID.Caption = "ID Transakce";
            this.colCorrelationID.FieldName = "CorrelationID";
            this.colCorrelationID.Name = "colCorrelationID";
            // 
            // colResponseType
            // 
            this.colResponseType.Caption = "Odpověď";
            this.colResponseType.FieldName = "ResponseTypeStr";
            this.colResponseType.Name = "colResponseType";
            this.colResponseType.OptionsColumn.AllowEdit = false;
            this.colResponseType.OptionsColumn.AllowFocus = false;
            this.colResponseType.OptionsColumn.FixedWidth = true;
            this.colResponseType.OptionsColumn.ReadOnly = true;
            this.colResponseType.Visible = true;
            this.colResponseType.VisibleIndex = 0;
            this.colResponseType.Width = 120;
            // 
            // colEndPoint
            // 
            this.colEndPoint.Caption = "Koncový bod";
            this.colEndPoint.FieldName = "ResponseEndPoint";
            this.colEndPoint.Name = "colEndPoint";
            // 
            // colErrorType
            // 
            this.colErrorType.Caption = "Typ chyby";
            this.colErrorType.FieldName = "ErrorTypeStr";
            this.colErrorType.Name = "colErrorType";
            this.colErrorType.OptionsColumn.AllowEdit = false;
            this.colErrorType.OptionsColumn.AllowFocus = false;
            this.colErrorType.OptionsColumn.FixedWidth = true;
            this.colErrorType.OptionsColumn.ReadOnly = true;
            this.colErrorType.Visible = true;
            this.colErrorType.VisibleIndex = 1;
            this.colErrorType.Width = 120;
            // 
            // colErrorNumber
            // 
            this.colErrorNumber.Caption = "Kód chyby";
            this.colErrorNumber.FieldName = "ErrorNumber";
            this.colErrorNumber.Name = "colErrorNumber";
            this.colErrorNumber.OptionsColumn.AllowEdit = false;
            this.colErrorNumber.OptionsColumn.AllowFocus = false;
            this.colErrorNumber.OptionsColumn.FixedWidth = true;
            this.colErrorNumber.OptionsColumn.ReadOnly = true;
            this.colErrorNumber.Visible = true;
            this.colErrorNumber.VisibleIndex = 2;
            this.colErrorNumber.Width = 60;
            // 
            // colErrorText
            // 
            this.colErrorText.Caption = "Text chyby";
            this.colErrorText.FieldName = "ErrorText";
            this.colErrorText.Name = "colErrorText";
            this.colErrorText.Visible = true;
            this.colErrorText.VisibleIndex = 3;
            this.colErrorText.Width = 246;
            // 
            // colBody
            // 
            this.colBody.Caption = "Tělo zprávy";
            this.colBody.FieldName = "Body";
            this.colBody.Name = "colBody";
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.pictureBox1);
            this.groupControl1.Controls.Add(this.ctrlEndPoint);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.ctrlCorrelationID);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.ctrlCompanyICO);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.ctrlCompanyVS);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Margin = new System.Windows.Forms.Padding(6);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(1134, 271);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Podrobnosti o zprávě PVS";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = global::BrireDex.Win.Properties.Resources.pvs;
            this.pictureBox1.Location = new System.Drawing.Point(1026, 60);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(39, 39);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // ctrlEndPoint
            // 
            this.ctrlEndPoint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlEndPoint.Location = new System.Drawing.Point(184, 210);
            this.ctrlEndPoint.Margin = new System.Windows.Forms.Padding(6);
            this.ctrlEndPoint.Name = "ctrlEndPoint";
            this.ctrlEndPoint.Properties.ReadOnly = true;
            this.ctrlEndPoint.Size = new System.Drawing.Size(778, 34);
            this.ctrlEndPoint.TabIndex = 7;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(18, 215);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(6);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(125, 25);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "Koncový bod:";
            // 
            // ctrlCorrelationID
            // 
            this.ctrlCorrelationID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlCorrelationID.Location = new System.Drawing.Point(184, 160);
            this.ctrlCorrelationID.Margin = new System.Windows.Forms.Padding(6);
            this.ctrlCorrelationID.Name = "ctrlCorrelationID";
            this.ctrlCorrelationID.Properties.ReadOnly = true;
            this.ctrlCorrelationID.Size = new System.Drawing.Size(778, 34);
            this.ctrlCorrelationID.TabIndex = 5;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(18, 165);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(6);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(125, 25);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "ID transakce:";
            // 
            // ctrlCompanyICO
            // 
            this.ctrlCompanyICO.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlCompanyICO.Location = new System.Drawing.Point(184, 110);
            this.ctrlCompanyICO.Margin = new System.Windows.Forms.Padding(6);
            this.ctrlCompanyICO.Name = "ctrlCompanyICO";
            this.ctrlCompanyICO.Properties.ReadOnly = true;
            this.ctrlCompanyICO.Size = new System.Drawing.Size(778, 34);
            this.ctrlCompanyICO.TabIndex = 3;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(18, 115);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(6);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(28, 25);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "IČ:";
            // 
            // ctrlCompanyVS
            // 
            this.ctrlCompanyVS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlCompanyVS.Location = new System.Drawing.Point(184, 60);
            this.ctrlCompanyVS.Margin = new System.Windows.Forms.Padding(6);
            this.ctrlCompanyVS.Name = "ctrlCompanyVS";
            this.ctrlCompanyVS.Properties.ReadOnly = true;
            this.ctrlCompanyVS.Size = new System.Drawing.Size(778, 34);
            this.ctrlCompanyVS.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(18, 65);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(6);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(32, 25);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "VS:";
            // 
            // PvsDetailControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctrlGrid);
            this.Controls.Add(this.groupControl1);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "PvsDetailControl";
            this.Size = new System.Drawing.Size(1134, 710);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlEndPoint.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlCorrelationID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlCompanyICO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlCompanyVS.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl ctrlGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView ctrlGridView;
        private DevExpress.XtraGrid.Columns.GridColumn colCorrelationID;
        private DevExpress.XtraGrid.Columns.GridColumn colBody;
        private DevExpress.XtraGrid.Columns.GridColumn colResponseType;
        private DevExpress.XtraGrid.Columns.GridColumn colEndPoint;
        private DevExpress.XtraGrid.Columns.GridColumn colErrorType;
        private DevExpress.XtraGrid.Columns.GridColumn colErrorNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colErrorText;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.TextEdit ctrlCorrelationID;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit ctrlCompanyICO;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit ctrlCompanyVS;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit ctrlEndPoint;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
