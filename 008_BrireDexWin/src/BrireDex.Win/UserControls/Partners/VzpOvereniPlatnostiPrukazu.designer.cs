namespace BrireDex.Win.UserControls.Partners
{
    partial class VzpOvereniPlatnostiPrukazu
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton cmdOkay;
        private DevExpress.XtraEditors.TextEdit ctrlCisloPrukazu;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.DateEdit ctrlKDatu;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl ctrlResult4;
        private DevExpress.XtraEditors.LabelControl ctrlResult3;
        private DevExpress.XtraEditors.LabelControl ctrlResult2;
        private DevExpress.XtraEditors.LabelControl ctrlResult1;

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
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.ctrlKDatu = new DevExpress.XtraEditors.DateEdit();
            this.cmdOkay = new DevExpress.XtraEditors.SimpleButton();
            this.ctrlCisloPrukazu = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.ctrlResult4 = new DevExpress.XtraEditors.LabelControl();
            this.ctrlResult3 = new DevExpress.XtraEditors.LabelControl();
            this.ctrlResult2 = new DevExpress.XtraEditors.LabelControl();
            this.ctrlResult1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlKDatu.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlKDatu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlCisloPrukazu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.ctrlKDatu);
            this.groupControl1.Controls.Add(this.cmdOkay);
            this.groupControl1.Controls.Add(this.ctrlCisloPrukazu);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Location = new System.Drawing.Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(414, 123);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Ověření platnosti průkazu pojištěnce";
            // 
            // ctrlKDatu
            // 
            this.ctrlKDatu.EditValue = new System.DateTime(2010, 10, 14, 18, 23, 9, 0);
            this.ctrlKDatu.Location = new System.Drawing.Point(59, 81);
            this.ctrlKDatu.Name = "ctrlKDatu";
            this.ctrlKDatu.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ctrlKDatu.Properties.Appearance.Options.UseFont = true;
            this.ctrlKDatu.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.ctrlKDatu.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ctrlKDatu.Size = new System.Drawing.Size(141, 22);
            this.ctrlKDatu.TabIndex = 3;
            // 
            // cmdOkay
            // 
            this.cmdOkay.Enabled = false;
            this.cmdOkay.Location = new System.Drawing.Point(206, 76);
            this.cmdOkay.Name = "cmdOkay";
            this.cmdOkay.Size = new System.Drawing.Size(80, 27);
            this.cmdOkay.TabIndex = 4;
            this.cmdOkay.Text = "Odeslat dotaz";
            this.cmdOkay.Click += new System.EventHandler(this.cmdOkay_Click);
            // 
            // ctrlCisloPrukazu
            // 
            this.ctrlCisloPrukazu.EditValue = "";
            this.ctrlCisloPrukazu.Location = new System.Drawing.Point(12, 56);
            this.ctrlCisloPrukazu.Name = "ctrlCisloPrukazu";
            this.ctrlCisloPrukazu.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ctrlCisloPrukazu.Properties.Appearance.Options.UseFont = true;
            this.ctrlCisloPrukazu.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Optimistic;
            this.ctrlCisloPrukazu.Properties.Mask.BeepOnError = true;
            this.ctrlCisloPrukazu.Properties.Mask.EditMask = "\\d{1,20}";
            this.ctrlCisloPrukazu.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.ctrlCisloPrukazu.Properties.Mask.PlaceHolder = '0';
            this.ctrlCisloPrukazu.Properties.Mask.ShowPlaceHolders = false;
            this.ctrlCisloPrukazu.Size = new System.Drawing.Size(188, 22);
            this.ctrlCisloPrukazu.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(12, 84);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(41, 16);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "K datu:";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(12, 40);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(188, 16);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Zadejte číslo průkazu pojištěnce:";
            // 
            // groupControl2
            // 
            this.groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl2.AppearanceCaption.Options.UseFont = true;
            this.groupControl2.Controls.Add(this.ctrlResult4);
            this.groupControl2.Controls.Add(this.ctrlResult3);
            this.groupControl2.Controls.Add(this.ctrlResult2);
            this.groupControl2.Controls.Add(this.ctrlResult1);
            this.groupControl2.Location = new System.Drawing.Point(4, 132);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(413, 137);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.Text = "Platnost průkazu";
            // 
            // ctrlResult4
            // 
            this.ctrlResult4.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ctrlResult4.Appearance.Options.UseFont = true;
            this.ctrlResult4.Location = new System.Drawing.Point(12, 107);
            this.ctrlResult4.Name = "ctrlResult4";
            this.ctrlResult4.Size = new System.Drawing.Size(32, 16);
            this.ctrlResult4.TabIndex = 9;
            this.ctrlResult4.Text = "* * *";
            // 
            // ctrlResult3
            // 
            this.ctrlResult3.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ctrlResult3.Appearance.Options.UseFont = true;
            this.ctrlResult3.Location = new System.Drawing.Point(12, 84);
            this.ctrlResult3.Name = "ctrlResult3";
            this.ctrlResult3.Size = new System.Drawing.Size(32, 16);
            this.ctrlResult3.TabIndex = 10;
            this.ctrlResult3.Text = "* * *";
            // 
            // ctrlResult2
            // 
            this.ctrlResult2.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ctrlResult2.Appearance.Options.UseFont = true;
            this.ctrlResult2.Location = new System.Drawing.Point(12, 61);
            this.ctrlResult2.Name = "ctrlResult2";
            this.ctrlResult2.Size = new System.Drawing.Size(32, 16);
            this.ctrlResult2.TabIndex = 7;
            this.ctrlResult2.Text = "* * *";
            // 
            // ctrlResult1
            // 
            this.ctrlResult1.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ctrlResult1.Appearance.Options.UseFont = true;
            this.ctrlResult1.Location = new System.Drawing.Point(12, 38);
            this.ctrlResult1.Name = "ctrlResult1";
            this.ctrlResult1.Size = new System.Drawing.Size(32, 16);
            this.ctrlResult1.TabIndex = 8;
            this.ctrlResult1.Text = "* * *";
            // 
            // VzpOvereniPlatnostiPrukazu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Name = "VzpOvereniPlatnostiPrukazu";
            this.Size = new System.Drawing.Size(420, 273);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlKDatu.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlKDatu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlCisloPrukazu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
