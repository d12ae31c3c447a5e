namespace BrireDex.Win.UserControls.Settings
{
	partial class Pvs_Sign
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ZallaDor.Framework.Common.Security.CertificateInfo certificateInfo3 = new ZallaDor.Framework.Common.Security.CertificateInfo();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.ctrlCertificateData = new ZallaDor.Framework.Win.UserControls.Settings.CertificateData();
			this.ctrlUserNameLabel = new DevExpress.XtraEditors.LabelControl();
			this.ctrlUserName = new DevExpress.XtraEditors.TextEdit();
			this.ctrlPasswordLabel = new DevExpress.XtraEditors.LabelControl();
			this.ctrlPassword = new DevExpress.XtraEditors.TextEdit();
			this.ctrlSignType = new DevExpress.XtraEditors.RadioGroup();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ctrlUserName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlPassword.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlSignType.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// groupControl1
			// 
			this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupControl1.AppearanceCaption.Options.UseFont = true;
			this.groupControl1.Controls.Add(this.ctrlCertificateData);
			this.groupControl1.Controls.Add(this.ctrlUserNameLabel);
			this.groupControl1.Controls.Add(this.ctrlUserName);
			this.groupControl1.Controls.Add(this.ctrlPasswordLabel);
			this.groupControl1.Controls.Add(this.ctrlPassword);
			this.groupControl1.Controls.Add(this.ctrlSignType);
			this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupControl1.Location = new System.Drawing.Point(0, 0);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(480, 254);
			this.groupControl1.TabIndex = 0;
			this.groupControl1.Text = "Portál veřejné správy - Přihlašovací údaje";
			// 
			// ctrlCertificateData
			// 
			this.ctrlCertificateData.CertData = "";
			certificateInfo3.Data = null;
			certificateInfo3.Password = null;
			certificateInfo3.Type = ZallaDor.Framework.Common.Security.CertificateType.None;
			certificateInfo3.X509Certificate = null;
			this.ctrlCertificateData.Certificate = certificateInfo3;
			this.ctrlCertificateData.CertType = ZallaDor.Framework.Common.Security.CertificateType.File;
			this.ctrlCertificateData.DefaultExtension = "pfx";
			this.ctrlCertificateData.FileFilter = "Přihlašovací certifikát (*.pfx)|*.pfx|Všechny soubory (*.*)|*.*";
			this.ctrlCertificateData.Location = new System.Drawing.Point(18, 165);
			this.ctrlCertificateData.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ctrlCertificateData.MessageDescription = "Vyberte certifikát, kterým budete se budete přihlašovat.";
			this.ctrlCertificateData.MessageTitle = "Výběr přihlašovacího certifikátu";
			this.ctrlCertificateData.Name = "ctrlCertificateData";
			this.ctrlCertificateData.NeedsPrivateKey = true;
			this.ctrlCertificateData.Size = new System.Drawing.Size(446, 74);
			this.ctrlCertificateData.TabIndex = 5;
			this.ctrlCertificateData.Title = "Certifikát pro přihlašování";
			// 
			// ctrlUserNameLabel
			// 
			this.ctrlUserNameLabel.Location = new System.Drawing.Point(18, 106);
			this.ctrlUserNameLabel.Name = "ctrlUserNameLabel";
			this.ctrlUserNameLabel.Size = new System.Drawing.Size(90, 13);
			this.ctrlUserNameLabel.TabIndex = 1;
			this.ctrlUserNameLabel.Text = "&Uživatelské jméno:";
			// 
			// ctrlUserName
			// 
			this.ctrlUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ctrlUserName.Location = new System.Drawing.Point(122, 103);
			this.ctrlUserName.Name = "ctrlUserName";
			this.ctrlUserName.Size = new System.Drawing.Size(342, 20);
			this.ctrlUserName.TabIndex = 2;
			// 
			// ctrlPasswordLabel
			// 
			this.ctrlPasswordLabel.Location = new System.Drawing.Point(18, 132);
			this.ctrlPasswordLabel.Name = "ctrlPasswordLabel";
			this.ctrlPasswordLabel.Size = new System.Drawing.Size(30, 13);
			this.ctrlPasswordLabel.TabIndex = 3;
			this.ctrlPasswordLabel.Text = "&Heslo:";
			// 
			// ctrlPassword
			// 
			this.ctrlPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ctrlPassword.Location = new System.Drawing.Point(122, 129);
			this.ctrlPassword.Name = "ctrlPassword";
			this.ctrlPassword.Properties.PasswordChar = '●';
			this.ctrlPassword.Size = new System.Drawing.Size(342, 20);
			this.ctrlPassword.TabIndex = 4;
			// 
			// ctrlSignType
			// 
			this.ctrlSignType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ctrlSignType.EditValue = 1;
			this.ctrlSignType.Location = new System.Drawing.Point(18, 39);
			this.ctrlSignType.Name = "ctrlSignType";
			this.ctrlSignType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "&Jménem a heslem"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "&Certifikátem")});
			this.ctrlSignType.Size = new System.Drawing.Size(446, 50);
			this.ctrlSignType.TabIndex = 0;
			this.ctrlSignType.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ctrlSignType_EditValueChanging);
			// 
			// Pvs_Sign
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupControl1);
			this.Name = "Pvs_Sign";
			this.Size = new System.Drawing.Size(480, 254);
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ctrlUserName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlPassword.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlSignType.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.RadioGroup ctrlSignType;
		private ZallaDor.Framework.Win.UserControls.Settings.CertificateData ctrlCertificateData;
		private DevExpress.XtraEditors.LabelControl ctrlUserNameLabel;
		private DevExpress.XtraEditors.TextEdit ctrlUserName;
		private DevExpress.XtraEditors.LabelControl ctrlPasswordLabel;
		private DevExpress.XtraEditors.TextEdit ctrlPassword;
	}
}
