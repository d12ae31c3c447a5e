namespace BrireDex.Win.Forms.Settings
{
    partial class FormSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.ctrlTree = new System.Windows.Forms.TreeView();
            this.ctrlPanelPage = new DevExpress.XtraEditors.PanelControl();
            this.ctrlCaption = new DevExpress.XtraEditors.LabelControl();
            this.ctrlPanelButtons = new DevExpress.XtraEditors.PanelControl();
            this.cmdOk = new DevExpress.XtraEditors.SimpleButton();
            this.cmdCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlPanelPage)).BeginInit();
            this.ctrlPanelPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlPanelButtons)).BeginInit();
            this.ctrlPanelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctrlTree
            // 
            this.ctrlTree.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlTree.HideSelection = false;
            this.ctrlTree.Location = new System.Drawing.Point(0, 0);
            this.ctrlTree.Name = "ctrlTree";
            this.ctrlTree.Size = new System.Drawing.Size(220, 520);
            this.ctrlTree.TabIndex = 0;
            this.ctrlTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ctrlTree_AfterSelect);
            // 
            // ctrlPanelPage
            // 
            this.ctrlPanelPage.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.ctrlPanelPage.Controls.Add(this.ctrlCaption);
            this.ctrlPanelPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlPanelPage.Location = new System.Drawing.Point(220, 0);
            this.ctrlPanelPage.Name = "ctrlPanelPage";
            this.ctrlPanelPage.Size = new System.Drawing.Size(500, 520);
            this.ctrlPanelPage.TabIndex = 1;
            // 
            // ctrlCaption
            // 
            this.ctrlCaption.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.ctrlCaption.Appearance.Options.UseFont = true;
            this.ctrlCaption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ctrlCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlCaption.Location = new System.Drawing.Point(0, 0);
            this.ctrlCaption.Name = "ctrlCaption";
            this.ctrlCaption.Padding = new System.Windows.Forms.Padding(8, 6, 0, 0);
            this.ctrlCaption.Size = new System.Drawing.Size(500, 30);
            this.ctrlCaption.TabIndex = 0;
            // 
            // ctrlPanelButtons
            // 
            this.ctrlPanelButtons.Controls.Add(this.cmdOk);
            this.ctrlPanelButtons.Controls.Add(this.cmdCancel);
            this.ctrlPanelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ctrlPanelButtons.Location = new System.Drawing.Point(0, 520);
            this.ctrlPanelButtons.Name = "ctrlPanelButtons";
            this.ctrlPanelButtons.Size = new System.Drawing.Size(720, 40);
            this.ctrlPanelButtons.TabIndex = 2;
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOk.Location = new System.Drawing.Point(542, 8);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(80, 24);
            this.cmdOk.TabIndex = 0;
            this.cmdOk.Text = "OK";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(630, 8);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(80, 24);
            this.cmdCancel.TabIndex = 1;
            this.cmdCancel.Text = "Storno";
            // 
            // FormSettings
            // 
            this.AcceptButton = this.cmdOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(720, 560);
            this.Controls.Add(this.ctrlPanelPage);
            this.Controls.Add(this.ctrlTree);
            this.Controls.Add(this.ctrlPanelButtons);
            this.MinimizeBox = false;
            this.Name = "FormSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nastavení";
            ((System.ComponentModel.ISupportInitialize)(this.ctrlPanelPage)).EndInit();
            this.ctrlPanelPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlPanelButtons)).EndInit();
            this.ctrlPanelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView ctrlTree;
        private DevExpress.XtraEditors.PanelControl ctrlPanelPage;
        private DevExpress.XtraEditors.LabelControl ctrlCaption;
        private DevExpress.XtraEditors.PanelControl ctrlPanelButtons;
        private DevExpress.XtraEditors.SimpleButton cmdOk;
        private DevExpress.XtraEditors.SimpleButton cmdCancel;
    }
}
