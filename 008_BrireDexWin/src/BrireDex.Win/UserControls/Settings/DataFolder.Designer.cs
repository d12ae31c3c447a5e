namespace BrireDex.Win.UserControls.Settings
{
    partial class DataFolder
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
        /// Method for register events handler. Do not modify contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctrlAuto = new DevExpress.XtraEditors.CheckEdit();
            this.groupBoxAuto = new System.Windows.Forms.GroupBox();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.ctrlInterval = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ctrlAutoPath = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.groupBoxManual = new System.Windows.Forms.GroupBox();
            this.ctrlManualDelete = new DevExpress.XtraEditors.CheckEdit();
            this.ctrlManualPath = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider();
            this.ctrlArchive = new DevExpress.XtraEditors.CheckEdit();
            this.groupBoxArchive = new System.Windows.Forms.GroupBox();
            this.ctrlArchivePath = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlAuto.Properties)).BeginInit();
            this.groupBoxAuto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlAutoPath.Properties)).BeginInit();
            this.groupBoxManual.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlManualDelete.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlManualPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlArchive.Properties)).BeginInit();
            this.groupBoxArchive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlArchivePath.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlAuto
            // 
            this.ctrlAuto.Location = new System.Drawing.Point(14, -1);
            this.ctrlAuto.Name = "ctrlAuto";
            this.ctrlAuto.Properties.Caption = "Automaticky načítat datové věty";
            this.ctrlAuto.Size = new System.Drawing.Size(183, 18);
            this.ctrlAuto.TabIndex = 8;
            this.ctrlAuto.CheckedChanged += new System.EventHandler(this.ctrlAuto_CheckedChanged);
            // 
            // groupBoxAuto
            // 
            this.groupBoxAuto.Controls.Add(this.labelControl4);
            this.groupBoxAuto.Controls.Add(this.labelControl2);
            this.groupBoxAuto.Controls.Add(this.ctrlInterval);
            this.groupBoxAuto.Controls.Add(this.labelControl1);
            this.groupBoxAuto.Controls.Add(this.ctrlAutoPath);
            this.groupBoxAuto.Controls.Add(this.labelControl3);
            this.groupBoxAuto.Enabled = false;
            this.groupBoxAuto.Location = new System.Drawing.Point(3, 3);
            this.groupBoxAuto.Name = "groupBoxAuto";
            this.groupBoxAuto.Size = new System.Drawing.Size(394, 157);
            this.groupBoxAuto.TabIndex = 7;
            this.groupBoxAuto.TabStop = false;
            // 
            // labelControl4
            // 
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl4.Location = new System.Drawing.Point(25, 98);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(347, 39);
            this.labelControl4.TabIndex = 5;
            this.labelControl4.Text = "Pokud nastavíte časový interval na hodnotu \"0\", vybraná složka se nebude kontrolo" +
    "vat automaticky na pozadí, ale až po stisknutí tlačítka \"Načíst\" (vhodné pro pomalé" +
    " počítače).";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(25, 78);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(52, 13);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = "Poznámka:";
            // 
            // ctrlInterval
            // 
            this.ctrlInterval.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ctrlInterval.Location = new System.Drawing.Point(295, 45);
            this.ctrlInterval.Name = "ctrlInterval";
            this.ctrlInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ctrlInterval.Properties.EditFormat.FormatString = "0";
            this.ctrlInterval.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ctrlInterval.Properties.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.ctrlInterval.Properties.IsFloatValue = false;
            this.ctrlInterval.Properties.Mask.EditMask = "N00";
            this.ctrlInterval.Properties.MaxLength = 4;
            this.ctrlInterval.Properties.MaxValue = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.ctrlInterval.Size = new System.Drawing.Size(77, 20);
            this.ctrlInterval.TabIndex = 3;
            this.ctrlInterval.EditValueChanged += new System.EventHandler(this.ctrlInterval_EditValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(25, 48);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(208, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Časový interval pro kontrolu složky (v sec):";
            // 
            // ctrlAutoPath
            // 
            this.ctrlAutoPath.Location = new System.Drawing.Point(102, 19);
            this.ctrlAutoPath.Name = "ctrlAutoPath";
            this.ctrlAutoPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ctrlAutoPath.Size = new System.Drawing.Size(270, 20);
            this.ctrlAutoPath.TabIndex = 1;
            this.ctrlAutoPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ctrlAutoPath_ButtonClick);
            this.ctrlAutoPath.EditValueChanged += new System.EventHandler(this.ctrlAutoPath_EditValueChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(25, 22);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 13);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "Ze složky:";
            // 
            // groupBoxManual
            // 
            this.groupBoxManual.Controls.Add(this.ctrlManualDelete);
            this.groupBoxManual.Controls.Add(this.ctrlManualPath);
            this.groupBoxManual.Controls.Add(this.labelControl5);
            this.groupBoxManual.Location = new System.Drawing.Point(3, 167);
            this.groupBoxManual.Name = "groupBoxManual";
            this.groupBoxManual.Size = new System.Drawing.Size(394, 94);
            this.groupBoxManual.TabIndex = 9;
            this.groupBoxManual.TabStop = false;
            this.groupBoxManual.Text = "Manuální načítání";
            // 
            // ctrlManualDelete
            // 
            this.ctrlManualDelete.Location = new System.Drawing.Point(100, 57);
            this.ctrlManualDelete.Name = "ctrlManualDelete";
            this.ctrlManualDelete.Properties.Caption = "Po načtení datové věty vymazat zdrojový soyubor";
            this.ctrlManualDelete.Size = new System.Drawing.Size(272, 18);
            this.ctrlManualDelete.TabIndex = 4;
            this.ctrlManualDelete.CheckedChanged += new System.EventHandler(this.ctrlManualPath_EditValueChanged);
            // 
            // ctrlManualPath
            // 
            this.ctrlManualPath.Location = new System.Drawing.Point(102, 20);
            this.ctrlManualPath.Name = "ctrlManualPath";
            this.ctrlManualPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ctrlManualPath.Size = new System.Drawing.Size(270, 20);
            this.ctrlManualPath.TabIndex = 3;
            this.ctrlManualPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ctrlManualPath_ButtonClick);
            this.ctrlManualPath.EditValueChanged += new System.EventHandler(this.ctrlManualPath_EditValueChanged);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(25, 23);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(48, 13);
            this.labelControl5.TabIndex = 2;
            this.labelControl5.Text = "Ze složky:";
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // ctrlArchive
            // 
            this.ctrlArchive.Location = new System.Drawing.Point(14, 267);
            this.ctrlArchive.Name = "ctrlArchive";
            this.ctrlArchive.Properties.Caption = "Archivovat zdojové soubory";
            this.ctrlArchive.Size = new System.Drawing.Size(161, 18);
            this.ctrlArchive.TabIndex = 11;
            this.ctrlArchive.CheckedChanged += new System.EventHandler(this.ctrlArchive_CheckedChanged);
            // 
            // groupBoxArchive
            // 
            this.groupBoxArchive.Controls.Add(this.ctrlArchivePath);
            this.groupBoxArchive.Controls.Add(this.labelControl9);
            this.groupBoxArchive.Enabled = false;
            this.groupBoxArchive.Location = new System.Drawing.Point(3, 271);
            this.groupBoxArchive.Name = "groupBoxArchive";
            this.groupBoxArchive.Size = new System.Drawing.Size(394, 63);
            this.groupBoxArchive.TabIndex = 10;
            this.groupBoxArchive.TabStop = false;
            // 
            // ctrlArchivePath
            // 
            this.ctrlArchivePath.Location = new System.Drawing.Point(102, 19);
            this.ctrlArchivePath.Name = "ctrlArchivePath";
            this.ctrlArchivePath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ctrlArchivePath.Size = new System.Drawing.Size(270, 20);
            this.ctrlArchivePath.TabIndex = 1;
            this.ctrlArchivePath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ctrlArchivePath_ButtonClick);
            this.ctrlArchivePath.EditValueChanged += new System.EventHandler(this.ctrlArchivePath_EditValueChanged);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(25, 22);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(49, 13);
            this.labelControl9.TabIndex = 0;
            this.labelControl9.Text = "Do složky:";
            // 
            // DataFolder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctrlArchive);
            this.Controls.Add(this.groupBoxArchive);
            this.Controls.Add(this.groupBoxManual);
            this.Controls.Add(this.ctrlAuto);
            this.Controls.Add(this.groupBoxAuto);
            this.Name = "DataFolder";
            this.Size = new System.Drawing.Size(400, 341);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlAuto.Properties)).EndInit();
            this.groupBoxAuto.ResumeLayout(false);
            this.groupBoxAuto.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlAutoPath.Properties)).EndInit();
            this.groupBoxManual.ResumeLayout(false);
            this.groupBoxManual.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlManualDelete.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlManualPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlArchive.Properties)).EndInit();
            this.groupBoxArchive.ResumeLayout(false);
            this.groupBoxArchive.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlArchivePath.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit ctrlAuto;
        private System.Windows.Forms.GroupBox groupBoxAuto;
        private DevExpress.XtraEditors.SpinEdit ctrlInterval;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ButtonEdit ctrlAutoPath;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.GroupBox groupBoxManual;
        private DevExpress.XtraEditors.ButtonEdit ctrlManualPath;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private DevExpress.XtraEditors.CheckEdit ctrlManualDelete;
        private DevExpress.XtraEditors.CheckEdit ctrlArchive;
        private System.Windows.Forms.GroupBox groupBoxArchive;
        private DevExpress.XtraEditors.ButtonEdit ctrlArchivePath;
        private DevExpress.XtraEditors.LabelControl labelControl9;
    }
}
