namespace ZallaDor.Framework.Win.UserControls.Settings
{
    partial class CertificateDataFull
    {
        private System.ComponentModel.IContainer components;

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
            this.ctrlTitle = new System.Windows.Forms.GroupBox();
            this.ctrlCertificateName = new DevExpress.XtraEditors.LabelControl();
            this.ctrlPasswordLabel = new DevExpress.XtraEditors.LabelControl();
            this.ctrlPassword = new DevExpress.XtraEditors.TextEdit();
            this.ctrlCertificateDataFull = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ctrlCertificateType = new DevExpress.XtraEditors.RadioGroup();
            this.ctrlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlCertificateDataFull.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlCertificateType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlTitle
            // 
            this.ctrlTitle.Controls.Add(this.ctrlCertificateName);
            this.ctrlTitle.Controls.Add(this.ctrlPasswordLabel);
            this.ctrlTitle.Controls.Add(this.ctrlPassword);
            this.ctrlTitle.Controls.Add(this.ctrlCertificateDataFull);
            this.ctrlTitle.Controls.Add(this.labelControl1);
            this.ctrlTitle.Controls.Add(this.ctrlCertificateType);
            this.ctrlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTitle.Location = new System.Drawing.Point(0, 0);
            this.ctrlTitle.Name = "ctrlTitle";
            this.ctrlTitle.Size = new System.Drawing.Size(440, 162);
            this.ctrlTitle.TabIndex = 0;
            this.ctrlTitle.TabStop = false;
            this.ctrlTitle.Text = "* * *";
            // 
            // ctrlCertificateName
            // 
            this.ctrlCertificateName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlCertificateName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ctrlCertificateName.Location = new System.Drawing.Point(84, 106);
            this.ctrlCertificateName.Name = "ctrlCertificateName";
            this.ctrlCertificateName.Size = new System.Drawing.Size(336, 15);
            this.ctrlCertificateName.TabIndex = 3;
            this.ctrlCertificateName.Text = "* * *";
            // 
            // ctrlPasswordLabel
            // 
            this.ctrlPasswordLabel.Location = new System.Drawing.Point(20, 129);
            this.ctrlPasswordLabel.Name = "ctrlPasswordLabel";
            this.ctrlPasswordLabel.Size = new System.Drawing.Size(30, 13);
            this.ctrlPasswordLabel.TabIndex = 4;
            this.ctrlPasswordLabel.Text = "&Heslo:";
            // 
            // ctrlPassword
            // 
            this.ctrlPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlPassword.Location = new System.Drawing.Point(84, 128);
            this.ctrlPassword.Name = "ctrlPassword";
            this.ctrlPassword.Properties.PasswordChar = '●';
            this.ctrlPassword.Size = new System.Drawing.Size(339, 20);
            this.ctrlPassword.TabIndex = 5;
            this.ctrlPassword.Modified += new System.EventHandler(this.ctrlPassword_Modified);
            this.ctrlPassword.Leave += new System.EventHandler(this.ctrlPassword_Modified);
            // 
            // ctrlCertificateDataFull
            // 
            this.ctrlCertificateDataFull.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlCertificateDataFull.Location = new System.Drawing.Point(84, 80);
            this.ctrlCertificateDataFull.Name = "ctrlCertificateDataFull";
            this.ctrlCertificateDataFull.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ctrlCertificateDataFull.Size = new System.Drawing.Size(336, 20);
            this.ctrlCertificateDataFull.TabIndex = 2;
            this.ctrlCertificateDataFull.Modified += new System.EventHandler(this.ctrlCertificateDataFull_Modified);
            this.ctrlCertificateDataFull.Click += new System.EventHandler(this.ctrlCertificateDataFull_Click);
            this.ctrlCertificateDataFull.Leave += new System.EventHandler(this.ctrlCertificateDataFull_Modified);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(20, 83);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "&Certifikát:";
            // 
            // ctrlCertificateType
            // 
            this.ctrlCertificateType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlCertificateType.EditValue = 2;
            this.ctrlCertificateType.Location = new System.Drawing.Point(16, 21);
            this.ctrlCertificateType.Name = "ctrlCertificateType";
            this.ctrlCertificateType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "&Systémové úložiště (doporučeno)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "S&oubor (*.pfx, *.cer, *.der)")});
            this.ctrlCertificateType.Size = new System.Drawing.Size(407, 50);
            this.ctrlCertificateType.TabIndex = 0;
            this.ctrlCertificateType.EditValueChanged += new System.EventHandler(this.ctrlCertificateType_EditValueChanged);
            // 
            // CertificateDataFull
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctrlTitle);
            this.Name = "CertificateDataFull";
            this.Size = new System.Drawing.Size(440, 162);
            this.ctrlTitle.ResumeLayout(false);
            this.ctrlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlCertificateDataFull.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlCertificateType.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox ctrlTitle;
        private DevExpress.XtraEditors.RadioGroup ctrlCertificateType;
        private DevExpress.XtraEditors.LabelControl ctrlPasswordLabel;
        private DevExpress.XtraEditors.TextEdit ctrlPassword;
        private DevExpress.XtraEditors.ButtonEdit ctrlCertificateDataFull;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl ctrlCertificateName;
    }
}
