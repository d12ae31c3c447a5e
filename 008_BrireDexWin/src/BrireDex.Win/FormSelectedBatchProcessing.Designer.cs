namespace BrireDex.Win
{
    partial class FormSelectedBatchProcessing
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSelectedBatchProcessing));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControlPollDescription = new DevExpress.XtraEditors.LabelControl();
            this.labelControlPollTime = new DevExpress.XtraEditors.LabelControl();
            this.cmdInterrupt = new DevExpress.XtraEditors.SimpleButton();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.ctrlReceived = new DevExpress.XtraEditors.LabelControl();
            this.ctrlCorrelationID = new DevExpress.XtraEditors.LabelControl();
            this.ctrlMessageType = new DevExpress.XtraEditors.LabelControl();
            this.ctrlProgressCurrent = new DevExpress.XtraEditors.ProgressBarControl();
            this.ctrlStateProcessing = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlProgressCurrent.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.labelControlPollDescription);
            this.panelControl1.Controls.Add(this.labelControlPollTime);
            this.panelControl1.Controls.Add(this.cmdInterrupt);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 182);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(464, 63);
            this.panelControl1.TabIndex = 1;
            // 
            // labelControlPollDescription
            // 
            this.labelControlPollDescription.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelControlPollDescription.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.labelControlPollDescription.Appearance.Options.UseFont = true;
            this.labelControlPollDescription.Appearance.Options.UseForeColor = true;
            this.labelControlPollDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlPollDescription.Location = new System.Drawing.Point(12, 27);
            this.labelControlPollDescription.Name = "labelControlPollDescription";
            this.labelControlPollDescription.Size = new System.Drawing.Size(213, 26);
            this.labelControlPollDescription.TabIndex = 2;
            this.labelControlPollDescription.Text = "Po uplynutí intervalu bude aplikace pokračovat v dotazování.";
            this.labelControlPollDescription.Visible = false;
            // 
            // labelControlPollTime
            // 
            this.labelControlPollTime.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControlPollTime.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.labelControlPollTime.Appearance.Options.UseFont = true;
            this.labelControlPollTime.Appearance.Options.UseForeColor = true;
            this.labelControlPollTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlPollTime.Location = new System.Drawing.Point(12, 8);
            this.labelControlPollTime.Name = "labelControlPollTime";
            this.labelControlPollTime.Size = new System.Drawing.Size(284, 13);
            this.labelControlPollTime.TabIndex = 1;
            this.labelControlPollTime.Text = "Portál vyžaduje čekat 0 sekund.";
            this.labelControlPollTime.Visible = false;
            // 
            // cmdInterrupt
            // 
            this.cmdInterrupt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdInterrupt.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdInterrupt.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdInterrupt.Location = new System.Drawing.Point(315, 12);
            this.cmdInterrupt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmdInterrupt.Name = "cmdInterrupt";
            this.cmdInterrupt.Size = new System.Drawing.Size(137, 40);
            this.cmdInterrupt.TabIndex = 0;
            this.cmdInterrupt.Text = "Přerušit";
            this.cmdInterrupt.Click += new System.EventHandler(this.cmdInterrupt_Click);
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.groupControl1);
            this.xtraScrollableControl1.Controls.Add(this.ctrlProgressCurrent);
            this.xtraScrollableControl1.Controls.Add(this.ctrlStateProcessing);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(464, 182);
            this.xtraScrollableControl1.TabIndex = 0;
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.ctrlReceived);
            this.groupControl1.Controls.Add(this.ctrlCorrelationID);
            this.groupControl1.Controls.Add(this.ctrlMessageType);
            this.groupControl1.Location = new System.Drawing.Point(13, 62);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(438, 107);
            this.groupControl1.TabIndex = 4;
            this.groupControl1.Text = "Zpracovávaná zpráva";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(15, 82);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(35, 13);
            this.labelControl6.TabIndex = 0;
            this.labelControl6.Text = "Přijata:";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(15, 62);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(65, 13);
            this.labelControl5.TabIndex = 0;
            this.labelControl5.Text = "ID transakce:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(15, 30);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(58, 13);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "Typ zprávy:";
            // 
            // ctrlReceived
            // 
            this.ctrlReceived.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlReceived.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.ctrlReceived.Location = new System.Drawing.Point(100, 82);
            this.ctrlReceived.Name = "ctrlReceived";
            this.ctrlReceived.Size = new System.Drawing.Size(333, 13);
            this.ctrlReceived.TabIndex = 3;
            this.ctrlReceived.Text = "* * * * * * *";
            // 
            // ctrlCorrelationID
            // 
            this.ctrlCorrelationID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlCorrelationID.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.ctrlCorrelationID.Location = new System.Drawing.Point(100, 62);
            this.ctrlCorrelationID.Name = "ctrlCorrelationID";
            this.ctrlCorrelationID.Size = new System.Drawing.Size(333, 13);
            this.ctrlCorrelationID.TabIndex = 2;
            this.ctrlCorrelationID.Text = "* * * * * * *";
            // 
            // ctrlMessageType
            // 
            this.ctrlMessageType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlMessageType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.ctrlMessageType.Location = new System.Drawing.Point(100, 30);
            this.ctrlMessageType.Name = "ctrlMessageType";
            this.ctrlMessageType.Size = new System.Drawing.Size(333, 13);
            this.ctrlMessageType.TabIndex = 1;
            this.ctrlMessageType.Text = "* * * * * * *";
            // 
            // ctrlProgressCurrent
            // 
            this.ctrlProgressCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlProgressCurrent.EditValue = 30;
            this.ctrlProgressCurrent.Location = new System.Drawing.Point(12, 38);
            this.ctrlProgressCurrent.Name = "ctrlProgressCurrent";
            this.ctrlProgressCurrent.Size = new System.Drawing.Size(439, 18);
            this.ctrlProgressCurrent.TabIndex = 1;
            // 
            // ctrlStateProcessing
            // 
            this.ctrlStateProcessing.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ctrlStateProcessing.Appearance.Options.UseFont = true;
            this.ctrlStateProcessing.Location = new System.Drawing.Point(13, 12);
            this.ctrlStateProcessing.Name = "ctrlStateProcessing";
            this.ctrlStateProcessing.Size = new System.Drawing.Size(148, 16);
            this.ctrlStateProcessing.TabIndex = 0;
            this.ctrlStateProcessing.Text = "Zpracovávám zprávu...";
            // 
            // FormSelectedBatchProcessing
            // 
            this.AcceptButton = this.cmdInterrupt;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 245);
            this.ControlBox = false;
            this.Controls.Add(this.xtraScrollableControl1);
            this.Controls.Add(this.panelControl1);
            this.Cursor = System.Windows.Forms.Cursors.AppStarting;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(480, 273);
            this.Name = "FormSelectedBatchProcessing";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Probíhá zpracování vybrané zprávy, čekejte prosím...";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlProgressCurrent.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private DevExpress.XtraEditors.ProgressBarControl ctrlProgressCurrent;
        private DevExpress.XtraEditors.LabelControl ctrlStateProcessing;
        private DevExpress.XtraEditors.SimpleButton cmdInterrupt;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl ctrlReceived;
        private DevExpress.XtraEditors.LabelControl ctrlCorrelationID;
        private DevExpress.XtraEditors.LabelControl ctrlMessageType;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControlPollDescription;
        private DevExpress.XtraEditors.LabelControl labelControlPollTime;
    }
}
