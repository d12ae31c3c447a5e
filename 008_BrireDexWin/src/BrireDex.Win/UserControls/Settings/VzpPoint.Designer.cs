namespace BrireDex.Win.UserControls.Settings
{
    partial class VzpPoint
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            ZallaDor.Framework.Common.Security.CertificateInfo certificateInfo1 = new ZallaDor.Framework.Common.Security.CertificateInfo();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.ctrlUid = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.cmdRestoreUrl = new DevExpress.XtraEditors.SimpleButton();
            this.ctrlUrl = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.ctrlCertificate = new ZallaDor.Framework.Win.UserControls.Settings.CertificateData();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlUid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlUrl.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.ctrlUid);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.cmdRestoreUrl);
            this.groupControl1.Controls.Add(this.ctrlCertificate);
            this.groupControl1.Controls.Add(this.ctrlUrl);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(470, 256);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "VZP Point - Obecná nastavení";
            // 
            // ctrlUid
            // 
            this.ctrlUid.Location = new System.Drawing.Point(17, 215);
            this.ctrlUid.Name = "ctrlUid";
            this.ctrlUid.Size = new System.Drawing.Size(438, 20);
            toolTipTitleItem1.Text = "Uživatelský identifikátor pro VZP Point.";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Zadejte <b>UID</b> přidělený při registraci na VZP Point.";
            superToolTip1.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.ctrlUid.SuperTip = superToolTip1;
            this.ctrlUid.TabIndex = 5;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(17, 196);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(315, 13);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = "Uživatelský identifikátor (UID přidělený při registraci na VZP Point)";
            // 
            // cmdRestoreUrl
            // 
            this.cmdRestoreUrl.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.cmdRestoreUrl.Image = global::BrireDex.Win.Properties.Resources.reload_16;
            this.cmdRestoreUrl.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.cmdRestoreUrl.Location = new System.Drawing.Point(431, 66);
            this.cmdRestoreUrl.Name = "cmdRestoreUrl";
            this.cmdRestoreUrl.Size = new System.Drawing.Size(24, 21);
            toolTipTitleItem2.Text = "Obnovit původní nastavení URL\r\n";
            toolTipItem2.Appearance.Image = global::BrireDex.Win.Properties.Resources.reload_16;
            toolTipItem2.Appearance.Options.UseImage = true;
            toolTipItem2.Image = global::BrireDex.Win.Properties.Resources.reload_16;
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Nastaví URL do původního stavu.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.cmdRestoreUrl.SuperTip = superToolTip2;
            this.cmdRestoreUrl.TabIndex = 2;
            this.cmdRestoreUrl.Click += new System.EventHandler(this.cmdRestoreUrl_Click);
            // 
            // ctrlUrl
            // 
            this.ctrlUrl.Location = new System.Drawing.Point(17, 67);
            this.ctrlUrl.Name = "ctrlUrl";
            this.ctrlUrl.Size = new System.Drawing.Size(421, 20);
            toolTipTitleItem3.Text = "URL pro komunikaci s B2B bránou VZP.";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "URL zadávejte bez názvu konkrétní služby a <b>včetně</b> případného koncového lomít" +
    "ka.";
            superToolTip3.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.ctrlUrl.SuperTip = superToolTip3;
            this.ctrlUrl.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(17, 48);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(96, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "URL pro komunikaci:";
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.Description = "Výběr složky/adresáře";
            this.folderBrowserDialog1.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // ctrlCertificate
            // 
            this.ctrlCertificate.CertData = "";
            certificateInfo1.Data = null;
            certificateInfo1.Password = null;
            certificateInfo1.Type = ZallaDor.Framework.Common.Security.CertificateType.None;
            certificateInfo1.X509Certificate = null;
            this.ctrlCertificate.Certificate = certificateInfo1;
            this.ctrlCertificate.CertType = ZallaDor.Framework.Common.Security.CertificateType.File;
            this.ctrlCertificate.DefaultExtension = "pfx";
            this.ctrlCertificate.FileFilter = "Podpisový certifikát (*.pfx)|*.pfx|Všechny soubory (*.*)|*.*";
            this.ctrlCertificate.Location = new System.Drawing.Point(17, 103);
            this.ctrlCertificate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlCertificate.MessageDescription = "Vyberte certifikát, pomocí kterého budete komunikovat s VZP";
            this.ctrlCertificate.MessageTitle = "Výběr certifikátu pro komunikaci";
            this.ctrlCertificate.Name = "ctrlCertificate";
            this.ctrlCertificate.NeedsPrivateKey = true;
            this.ctrlCertificate.Size = new System.Drawing.Size(438, 75);
            this.ctrlCertificate.TabIndex = 3;
            this.ctrlCertificate.Title = "Klientský certifikát pro komunikaci";
            // 
            // VzpPoint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Name = "VzpPoint";
            this.Size = new System.Drawing.Size(470, 256);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlUid.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlUrl.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.TextEdit ctrlUrl;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private ZallaDor.Framework.Win.UserControls.Settings.CertificateData ctrlCertificate;
        private DevExpress.XtraEditors.SimpleButton cmdRestoreUrl;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevExpress.XtraEditors.TextEdit ctrlUid;
        private DevExpress.XtraEditors.LabelControl labelControl2;
    }
}
