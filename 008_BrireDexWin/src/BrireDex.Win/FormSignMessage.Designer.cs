namespace BrireDex.Win
{
    partial class FormSignMessage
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSignMessage));
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.ctrlChannelType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ctrlChannelTypeLabel = new DevExpress.XtraEditors.LabelControl();
            this.ctrlCertificateInfo = new DevExpress.XtraEditors.LabelControl();
            this.ctrlRemember = new DevExpress.XtraEditors.CheckEdit();
            this.cmdCertificateSelect = new DevExpress.XtraEditors.SimpleButton();
            this.ctrlCertificateFingerPrint = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.cmdSign = new DevExpress.XtraEditors.SimpleButton();
            this.cmdCancel = new DevExpress.XtraEditors.SimpleButton();
            this.tpSource = new DevExpress.XtraTab.XtraTabPage();
            this.ctrlMessageSourceXml = new HtmlView.WebBrowser();
            this.tpFormView = new DevExpress.XtraTab.XtraTabPage();
            this.ctrlMessage = new HtmlView.WebBrowser();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ctrlPartner = new DevExpress.XtraEditors.TextEdit();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.ctrlTyp = new DevExpress.XtraEditors.TextEdit();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlChannelType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlRemember.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlCertificateFingerPrint.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            this.tpSource.SuspendLayout();
            this.tpFormView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlPartner.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlTyp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.ctrlChannelType);
            this.groupControl2.Controls.Add(this.ctrlChannelTypeLabel);
            this.groupControl2.Controls.Add(this.ctrlCertificateInfo);
            this.groupControl2.Controls.Add(this.ctrlRemember);
            this.groupControl2.Controls.Add(this.cmdCertificateSelect);
            this.groupControl2.Controls.Add(this.ctrlCertificateFingerPrint);
            this.groupControl2.Controls.Add(this.label1);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupControl2.Location = new System.Drawing.Point(0, 416);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(689, 109);
            this.groupControl2.TabIndex = 0;
            this.groupControl2.Text = "Výběr certifikátu";
            // 
            // ctrlChannelType
            // 
            this.ctrlChannelType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlChannelType.Location = new System.Drawing.Point(579, 84);
            this.ctrlChannelType.Name = "ctrlChannelType";
            this.ctrlChannelType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ctrlChannelType.Properties.Items.AddRange(new object[] {
            "PVS",
            "VREP 1",
            "VREP 2"});
            this.ctrlChannelType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ctrlChannelType.Size = new System.Drawing.Size(74, 20);
            this.ctrlChannelType.TabIndex = 10;
            // 
            // ctrlChannelTypeLabel
            // 
            this.ctrlChannelTypeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlChannelTypeLabel.Appearance.Options.UseTextOptions = true;
            this.ctrlChannelTypeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ctrlChannelTypeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.ctrlChannelTypeLabel.Location = new System.Drawing.Point(363, 87);
            this.ctrlChannelTypeLabel.Name = "ctrlChannelTypeLabel";
            this.ctrlChannelTypeLabel.Size = new System.Drawing.Size(203, 13);
            this.ctrlChannelTypeLabel.TabIndex = 9;
            this.ctrlChannelTypeLabel.Text = "Odeslat zprávu prostřednictvím";
            // 
            // ctrlCertificateInfo
            // 
            this.ctrlCertificateInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ctrlCertificateInfo.Location = new System.Drawing.Point(79, 62);
            this.ctrlCertificateInfo.Name = "ctrlCertificateInfo";
            this.ctrlCertificateInfo.Size = new System.Drawing.Size(382, 16);
            this.ctrlCertificateInfo.TabIndex = 1;
            this.ctrlCertificateInfo.Text = "* * *";
            // 
            // ctrlRemember
            // 
            this.ctrlRemember.Location = new System.Drawing.Point(79, 85);
            this.ctrlRemember.Name = "ctrlRemember";
            this.ctrlRemember.Properties.Caption = "Uložit i pro další zprávy tohoto partnera";
            this.ctrlRemember.Size = new System.Drawing.Size(253, 19);
            this.ctrlRemember.TabIndex = 2;
            // 
            // cmdCertificateSelect
            // 
            this.cmdCertificateSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCertificateSelect.Location = new System.Drawing.Point(591, 66);
            this.cmdCertificateSelect.Name = "cmdCertificateSelect";
            this.cmdCertificateSelect.Size = new System.Drawing.Size(86, 34);
            this.cmdCertificateSelect.TabIndex = 7;
            this.cmdCertificateSelect.Text = "Výběr certifikátu";
            this.cmdCertificateSelect.Visible = false;
            // 
            // ctrlCertificateFingerPrint
            // 
            this.ctrlCertificateFingerPrint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlCertificateFingerPrint.Location = new System.Drawing.Point(79, 36);
            this.ctrlCertificateFingerPrint.Name = "ctrlCertificateFingerPrint";
            this.ctrlCertificateFingerPrint.Properties.ReadOnly = true;
            this.ctrlCertificateFingerPrint.Size = new System.Drawing.Size(587, 20);
            this.ctrlCertificateFingerPrint.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Otisk:";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.cmdSign);
            this.panelControl2.Controls.Add(this.cmdCancel);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(0, 525);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(689, 60);
            this.panelControl2.TabIndex = 6;
            // 
            // cmdSign
            // 
            this.cmdSign.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSign.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdSign.Enabled = false;
            this.cmdSign.Location = new System.Drawing.Point(415, 14);
            this.cmdSign.Name = "cmdSign";
            this.cmdSign.Size = new System.Drawing.Size(128, 34);
            this.cmdSign.TabIndex = 0;
            this.cmdSign.Text = "Podepsat";
            this.cmdSign.Click += new System.EventHandler(this.cmdSign_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(549, 14);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(128, 34);
            this.cmdCancel.TabIndex = 1;
            this.cmdCancel.Text = "Storno";
            // 
            // tpSource
            // 
            this.tpSource.Controls.Add(this.ctrlMessageSourceXml);
            this.tpSource.Name = "tpSource";
            this.tpSource.Size = new System.Drawing.Size(684, 300);
            this.tpSource.Text = "XML";
            // 
            // ctrlMessageSourceXml
            // 
            this.ctrlMessageSourceXml.AllowWebBrowserDrop = false;
            this.ctrlMessageSourceXml.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlMessageSourceXml.Location = new System.Drawing.Point(0, 0);
            this.ctrlMessageSourceXml.MinimumSize = new System.Drawing.Size(20, 20);
            this.ctrlMessageSourceXml.Name = "ctrlMessageSourceXml";
            this.ctrlMessageSourceXml.ScriptErrorsSuppressed = true;
            this.ctrlMessageSourceXml.Size = new System.Drawing.Size(684, 300);
            this.ctrlMessageSourceXml.TabIndex = 0;
            // 
            // tpFormView
            // 
            this.tpFormView.Controls.Add(this.ctrlMessage);
            this.tpFormView.Name = "tpFormView";
            this.tpFormView.Size = new System.Drawing.Size(684, 300);
            this.tpFormView.Text = "Podrobnosti o zprávě";
            // 
            // ctrlMessage
            // 
            this.ctrlMessage.AllowWebBrowserDrop = false;
            this.ctrlMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlMessage.Location = new System.Drawing.Point(0, 0);
            this.ctrlMessage.MinimumSize = new System.Drawing.Size(20, 20);
            this.ctrlMessage.Name = "ctrlMessage";
            this.ctrlMessage.ScriptErrorsSuppressed = true;
            this.ctrlMessage.Size = new System.Drawing.Size(684, 300);
            this.ctrlMessage.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(12, 16);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(46, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Partner:";
            // 
            // ctrlPartner
            // 
            this.ctrlPartner.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlPartner.Location = new System.Drawing.Point(97, 13);
            this.ctrlPartner.Name = "ctrlPartner";
            this.ctrlPartner.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.ctrlPartner.Properties.Appearance.Options.UseFont = true;
            this.ctrlPartner.Properties.ReadOnly = true;
            this.ctrlPartner.Size = new System.Drawing.Size(489, 20);
            this.ctrlPartner.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = global::BrireDex.Win.Properties.Resources.certificate_72;
            this.pictureBox1.Location = new System.Drawing.Point(600, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(72, 72);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(12, 48);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(58, 13);
            this.labelControl4.TabIndex = 2;
            this.labelControl4.Text = "Typ zprávy:";
            // 
            // ctrlTyp
            // 
            this.ctrlTyp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlTyp.Location = new System.Drawing.Point(97, 45);
            this.ctrlTyp.Name = "ctrlTyp";
            this.ctrlTyp.Properties.ReadOnly = true;
            this.ctrlTyp.Size = new System.Drawing.Size(489, 20);
            this.ctrlTyp.TabIndex = 3;
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 90);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.tpFormView;
            this.tabControl.Size = new System.Drawing.Size(689, 326);
            this.tabControl.TabIndex = 0;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpFormView,
            this.tpSource});
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.ctrlTyp);
            this.panelControl1.Controls.Add(this.ctrlPartner);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.pictureBox1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(689, 90);
            this.panelControl1.TabIndex = 7;
            // 
            // FormSignMessage
            // 
            this.AcceptButton = this.cmdSign;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(689, 585);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.panelControl2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(380, 380);
            this.Name = "FormSignMessage";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "BrireDex - Podpis zprávy";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSignMessage_FormClosed);
            this.Load += new System.EventHandler(this.FormSignMessage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlChannelType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlRemember.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlCertificateFingerPrint.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.tpSource.ResumeLayout(false);
            this.tpFormView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlPartner.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlTyp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton cmdSign;
        private DevExpress.XtraEditors.SimpleButton cmdCancel;
        private DevExpress.XtraEditors.SimpleButton cmdCertificateSelect;
        private DevExpress.XtraEditors.TextEdit ctrlCertificateFingerPrint;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.CheckEdit ctrlRemember;
        private DevExpress.XtraEditors.LabelControl ctrlCertificateInfo;
        private DevExpress.XtraTab.XtraTabPage tpSource;
        private HtmlView.WebBrowser ctrlMessageSourceXml;
        private DevExpress.XtraTab.XtraTabPage tpFormView;
        private HtmlView.WebBrowser ctrlMessage;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit ctrlPartner;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit ctrlTyp;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl ctrlChannelTypeLabel;
        private DevExpress.XtraEditors.ComboBoxEdit ctrlChannelType;
    }
}
