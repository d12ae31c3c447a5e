namespace BrireDex.Win.UserControls.Settings
{
    partial class Cssz_General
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
            ZallaDor.Framework.Common.Security.CertificateInfo certificateInfo1 = new ZallaDor.Framework.Common.Security.CertificateInfo();
            ZallaDor.Framework.Common.Security.CertificateInfo certificateInfo2 = new ZallaDor.Framework.Common.Security.CertificateInfo();
            ZallaDor.Framework.Common.Security.CertificateInfo certificateInfo3 = new ZallaDor.Framework.Common.Security.CertificateInfo();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelControl_Error = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Email = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_EmailNotifications = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ctrlDecryptCertificate = new ZallaDor.Framework.Win.UserControls.Settings.CertificateData();
            this.ctrlEncryptCertificate = new ZallaDor.Framework.Win.UserControls.Settings.CertificateData();
            this.ctrlSignCertificate = new ZallaDor.Framework.Win.UserControls.Settings.CertificateData();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Email.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_EmailNotifications.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.xtraScrollableControl1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(463, 466);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Česká správa sociálního zabezpečení";
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.groupBox1);
            this.xtraScrollableControl1.Controls.Add(this.ctrlDecryptCertificate);
            this.xtraScrollableControl1.Controls.Add(this.ctrlEncryptCertificate);
            this.xtraScrollableControl1.Controls.Add(this.ctrlSignCertificate);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(2, 23);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(459, 441);
            this.xtraScrollableControl1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelControl_Error);
            this.groupBox1.Controls.Add(this.labelControl2);
            this.groupBox1.Controls.Add(this.textEdit_Email);
            this.groupBox1.Controls.Add(this.checkEdit_EmailNotifications);
            this.groupBox1.Controls.Add(this.labelControl1);
            this.groupBox1.Location = new System.Drawing.Point(13, 259);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(435, 170);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Potvrzení do e-mailu";
            // 
            // labelControl_Error
            // 
            this.labelControl_Error.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl_Error.Appearance.Options.UseForeColor = true;
            this.labelControl_Error.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Error.Location = new System.Drawing.Point(100, 126);
            this.labelControl_Error.Name = "labelControl_Error";
            this.labelControl_Error.Size = new System.Drawing.Size(353, 14);
            this.labelControl_Error.TabIndex = 4;
            this.labelControl_Error.Text = "Zadaná e-mailová adresa není ve správném formátu.";
            this.labelControl_Error.Visible = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(61, 104);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(32, 13);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "e-mail:";
            // 
            // textEdit_Email
            // 
            this.textEdit_Email.Enabled = false;
            this.textEdit_Email.Location = new System.Drawing.Point(100, 101);
            this.textEdit_Email.Name = "textEdit_Email";
            this.textEdit_Email.Size = new System.Drawing.Size(301, 20);
            this.textEdit_Email.TabIndex = 2;
            this.textEdit_Email.EditValueChanged += new System.EventHandler(this.textEdit_Email_EditValueChanged);
            // 
            // checkEdit_EmailNotifications
            // 
            this.checkEdit_EmailNotifications.Location = new System.Drawing.Point(25, 72);
            this.checkEdit_EmailNotifications.Name = "checkEdit_EmailNotifications";
            this.checkEdit_EmailNotifications.Properties.Caption = "Ano chci dostávat potvrzovací zprávy do e-mailu";
            this.checkEdit_EmailNotifications.Size = new System.Drawing.Size(298, 20);
            this.checkEdit_EmailNotifications.TabIndex = 1;
            this.checkEdit_EmailNotifications.CheckedChanged += new System.EventHandler(this.checkEdit_EmailNotifications_CheckedChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.BackColor = System.Drawing.Color.White;
            this.labelControl1.Appearance.Options.UseBackColor = true;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl1.Location = new System.Drawing.Point(3, 17);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Padding = new System.Windows.Forms.Padding(6, 12, 6, 12);
            this.labelControl1.Size = new System.Drawing.Size(429, 37);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "ČSSZ umožňuje zasílání potvrzení výsledku zpracování vybraných dotazů do e-mailu.";
            // 
            // ctrlDecryptCertificate
            // 
            this.ctrlDecryptCertificate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlDecryptCertificate.AutoScroll = true;
            this.ctrlDecryptCertificate.CertData = "";
            certificateInfo1.Data = null;
            certificateInfo1.Password = null;
            certificateInfo1.Type = ZallaDor.Framework.Common.Security.CertificateType.None;
            certificateInfo1.X509Certificate = null;
            this.ctrlDecryptCertificate.Certificate = certificateInfo1;
            this.ctrlDecryptCertificate.CertType = ZallaDor.Framework.Common.Security.CertificateType.CurrentUserStorePrivate;
            this.ctrlDecryptCertificate.DefaultExtension = "cer";
            this.ctrlDecryptCertificate.FileFilter = "Šifrovací certifikát (*.cer)|*.cer|Všechny soubory (*.*)|*.*";
            this.ctrlDecryptCertificate.Location = new System.Drawing.Point(13, 84);
            this.ctrlDecryptCertificate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlDecryptCertificate.MessageDescription = "Vyberte certifikát pro dešifrování odpovědi ČSSZ.";
            this.ctrlDecryptCertificate.MessageTitle = "Výběr dešifrovacího certifikátu";
            this.ctrlDecryptCertificate.Name = "ctrlDecryptCertificate";
            this.ctrlDecryptCertificate.NeedsPrivateKey = true;
            this.ctrlDecryptCertificate.Padding = new System.Windows.Forms.Padding(3);
            this.ctrlDecryptCertificate.Size = new System.Drawing.Size(432, 80);
            this.ctrlDecryptCertificate.TabIndex = 3;
            this.ctrlDecryptCertificate.Title = "Dešifrovací certifikát pro odpovědi ČSSZ (komerční)";
            // 
            // ctrlEncryptCertificate
            // 
            this.ctrlEncryptCertificate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlEncryptCertificate.AutoScroll = true;
            this.ctrlEncryptCertificate.CertData = "";
            certificateInfo2.Data = null;
            certificateInfo2.Password = null;
            certificateInfo2.Type = ZallaDor.Framework.Common.Security.CertificateType.None;
            certificateInfo2.X509Certificate = null;
            this.ctrlEncryptCertificate.Certificate = certificateInfo2;
            this.ctrlEncryptCertificate.CertType = ZallaDor.Framework.Common.Security.CertificateType.CurrentUserStorePublic;
            this.ctrlEncryptCertificate.DefaultExtension = "cer";
            this.ctrlEncryptCertificate.FileFilter = "Šifrovací certifikát (*.cer)|*.cer|Všechny soubory (*.*)|*.*";
            this.ctrlEncryptCertificate.Location = new System.Drawing.Point(13, 172);
            this.ctrlEncryptCertificate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlEncryptCertificate.MessageDescription = "Vyberte certifikát, pomocé kterého budete šifrovat zprávy pro ČSSZ.";
            this.ctrlEncryptCertificate.MessageTitle = "Výběr šifrovacího certifikátu";
            this.ctrlEncryptCertificate.Name = "ctrlEncryptCertificate";
            this.ctrlEncryptCertificate.NeedsPrivateKey = false;
            this.ctrlEncryptCertificate.Padding = new System.Windows.Forms.Padding(3);
            this.ctrlEncryptCertificate.Size = new System.Drawing.Size(435, 80);
            this.ctrlEncryptCertificate.TabIndex = 0;
            this.ctrlEncryptCertificate.Title = "Šifrovací certifikát ČSSZ";
            // 
            // ctrlSignCertificate
            // 
            this.ctrlSignCertificate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlSignCertificate.CertData = "";
            certificateInfo3.Data = null;
            certificateInfo3.Password = null;
            certificateInfo3.Type = ZallaDor.Framework.Common.Security.CertificateType.None;
            certificateInfo3.X509Certificate = null;
            this.ctrlSignCertificate.Certificate = certificateInfo3;
            this.ctrlSignCertificate.CertType = ZallaDor.Framework.Common.Security.CertificateType.CurrentUserStorePrivate;
            this.ctrlSignCertificate.DefaultExtension = "pfx";
            this.ctrlSignCertificate.FileFilter = "Podpisový certifikát (*.pfx)|*.pfx|Všechny soubory (*.*)|*.*";
            this.ctrlSignCertificate.Location = new System.Drawing.Point(13, 0);
            this.ctrlSignCertificate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlSignCertificate.MessageDescription = "Vyberte certifikát, kterým budete podepisovat zprávy";
            this.ctrlSignCertificate.MessageTitle = "Výběr podpisového certifikátu";
            this.ctrlSignCertificate.Name = "ctrlSignCertificate";
            this.ctrlSignCertificate.NeedsPrivateKey = true;
            this.ctrlSignCertificate.Padding = new System.Windows.Forms.Padding(3);
            this.ctrlSignCertificate.Size = new System.Drawing.Size(432, 76);
            this.ctrlSignCertificate.TabIndex = 1;
            this.ctrlSignCertificate.Title = "Certifikát pro podepisování (kvalifikovaný)";
            // 
            // Cssz_General
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Name = "Cssz_General";
            this.Size = new System.Drawing.Size(463, 466);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.xtraScrollableControl1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Email.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_EmailNotifications.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private ZallaDor.Framework.Win.UserControls.Settings.CertificateData ctrlEncryptCertificate;
        private ZallaDor.Framework.Win.UserControls.Settings.CertificateData ctrlSignCertificate;
        private ZallaDor.Framework.Win.UserControls.Settings.CertificateData ctrlDecryptCertificate;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.LabelControl labelControl_Error;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit textEdit_Email;
        private DevExpress.XtraEditors.CheckEdit checkEdit_EmailNotifications;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
