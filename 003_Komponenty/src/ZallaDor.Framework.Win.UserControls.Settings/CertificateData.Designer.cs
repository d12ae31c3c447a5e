namespace ZallaDor.Framework.Win.UserControls.Settings
{
    partial class CertificateData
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
            this.ctrlCertificateData = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ctrlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlCertificateData.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlTitle
            // 
            this.ctrlTitle.Controls.Add(this.ctrlCertificateName);
            this.ctrlTitle.Controls.Add(this.ctrlCertificateData);
            this.ctrlTitle.Controls.Add(this.labelControl1);
            this.ctrlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTitle.Location = new System.Drawing.Point(0, 0);
            this.ctrlTitle.Name = "ctrlTitle";
            this.ctrlTitle.Size = new System.Drawing.Size(440, 89);
            this.ctrlTitle.TabIndex = 0;
            this.ctrlTitle.TabStop = false;
            this.ctrlTitle.Text = "* * *";
            // 
            // ctrlCertificateName
            // 
            this.ctrlCertificateName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlCertificateName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ctrlCertificateName.Location = new System.Drawing.Point(77, 57);
            this.ctrlCertificateName.Name = "ctrlCertificateName";
            this.ctrlCertificateName.Size = new System.Drawing.Size(336, 15);
            this.ctrlCertificateName.TabIndex = 3;
            this.ctrlCertificateName.Text = "* * *";
            // 
            // ctrlCertificateData
            // 
            this.ctrlCertificateData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlCertificateData.Location = new System.Drawing.Point(77, 31);
            this.ctrlCertificateData.Name = "ctrlCertificateData";
            this.ctrlCertificateData.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ctrlCertificateData.Size = new System.Drawing.Size(336, 20);
            this.ctrlCertificateData.TabIndex = 2;
            this.ctrlCertificateData.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ctrlCertificateData_ButtonClick);
            this.ctrlCertificateData.Modified += new System.EventHandler(this.ctrlCertificateData_Modified);
            this.ctrlCertificateData.Click += new System.EventHandler(this.ctrlCertificateData_Click);
            this.ctrlCertificateData.Leave += new System.EventHandler(this.ctrlCertificateData_Modified);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(13, 34);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "&Certifikát:";
            // 
            // CertificateData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctrlTitle);
            this.Name = "CertificateData";
            this.Size = new System.Drawing.Size(440, 89);
            this.ctrlTitle.ResumeLayout(false);
            this.ctrlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlCertificateData.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox ctrlTitle;
        private DevExpress.XtraEditors.ButtonEdit ctrlCertificateData;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl ctrlCertificateName;
    }
}
