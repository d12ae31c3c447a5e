namespace BrireDex.Win
{
    partial class FormMessageInfoDetail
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMessageInfoDetail));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.ctrlOkay = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tpRequestForm = new DevExpress.XtraTab.XtraTabPage();
            this.ctrlFormView = new HtmlView.WebBrowser();
            this.tpRequestXml = new DevExpress.XtraTab.XtraTabPage();
            this.ctrlXmlView = new HtmlView.WebBrowser();
            this.tpResponse = new DevExpress.XtraTab.XtraTabPage();
            this.ctrlResponseView = new HtmlView.WebBrowser();
            this.panelControl_DZNPPrint = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_PHDZD = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_PDP = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_UkonceniRPDP = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_VznikRPDP = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_HlaseniHOLNP = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_TrvaniPTNP = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_UkonceniRPOP = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_VznikRPOP = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_AllDZNP = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.btnDZNPPreview = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl_TryDecrypt = new DevExpress.XtraEditors.PanelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.btnDZDPNDecrypt = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl_DZDPNPrint = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_AllDPN = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Vznik = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Ukonceni = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Trvani = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Zmena = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Storno = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.btnDZDPNPreview = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl_Attachments = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Zobrazit = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Save = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_AttachmentFileName = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.tpDetails = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.ctrlMessageStateText = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.ctrlExternalId = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.ctrlName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.ctrlInternalId = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.tpRequestForm.SuspendLayout();
            this.tpRequestXml.SuspendLayout();
            this.tpResponse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_DZNPPrint)).BeginInit();
            this.panelControl_DZNPPrint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_TryDecrypt)).BeginInit();
            this.panelControl_TryDecrypt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_DZDPNPrint)).BeginInit();
            this.panelControl_DZDPNPrint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Attachments)).BeginInit();
            this.panelControl_Attachments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlMessageStateText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlExternalId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlInternalId.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.ctrlOkay);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 488);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(830, 64);
            this.panelControl1.TabIndex = 3;
            // 
            // ctrlOkay
            // 
            this.ctrlOkay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlOkay.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ctrlOkay.Location = new System.Drawing.Point(698, 12);
            this.ctrlOkay.Name = "ctrlOkay";
            this.ctrlOkay.Size = new System.Drawing.Size(120, 40);
            this.ctrlOkay.TabIndex = 0;
            this.ctrlOkay.Text = "OK";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 157);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.tpRequestForm;
            this.xtraTabControl1.Size = new System.Drawing.Size(830, 331);
            this.xtraTabControl1.TabIndex = 4;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpRequestForm,
            this.tpRequestXml,
            this.tpResponse,
            this.tpDetails});
            // 
            // tpRequestForm
            // 
            this.tpRequestForm.Controls.Add(this.ctrlFormView);
            this.tpRequestForm.Name = "tpRequestForm";
            this.tpRequestForm.Size = new System.Drawing.Size(828, 306);
            this.tpRequestForm.Text = "Zpráva";
            // 
            // ctrlFormView
            // 
            this.ctrlFormView.AllowWebBrowserDrop = false;
            this.ctrlFormView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlFormView.Location = new System.Drawing.Point(0, 0);
            this.ctrlFormView.MinimumSize = new System.Drawing.Size(20, 20);
            this.ctrlFormView.Name = "ctrlFormView";
            this.ctrlFormView.ScriptErrorsSuppressed = true;
            this.ctrlFormView.Size = new System.Drawing.Size(828, 306);
            this.ctrlFormView.TabIndex = 3;
            // 
            // tpRequestXml
            // 
            this.tpRequestXml.Controls.Add(this.ctrlXmlView);
            this.tpRequestXml.Name = "tpRequestXml";
            this.tpRequestXml.Size = new System.Drawing.Size(828, 306);
            this.tpRequestXml.Text = "XML";
            // 
            // ctrlXmlView
            // 
            this.ctrlXmlView.AllowWebBrowserDrop = false;
            this.ctrlXmlView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlXmlView.Location = new System.Drawing.Point(0, 0);
            this.ctrlXmlView.MinimumSize = new System.Drawing.Size(20, 20);
            this.ctrlXmlView.Name = "ctrlXmlView";
            this.ctrlXmlView.ScriptErrorsSuppressed = true;
            this.ctrlXmlView.Size = new System.Drawing.Size(828, 306);
            this.ctrlXmlView.TabIndex = 2;
            // 
            // tpResponse
            // 
            this.tpResponse.Controls.Add(this.ctrlResponseView);
            this.tpResponse.Controls.Add(this.panelControl_DZNPPrint);
            this.tpResponse.Controls.Add(this.panelControl_TryDecrypt);
            this.tpResponse.Controls.Add(this.panelControl_DZDPNPrint);
            this.tpResponse.Controls.Add(this.panelControl_Attachments);
            this.tpResponse.Name = "tpResponse";
            this.tpResponse.Size = new System.Drawing.Size(828, 306);
            this.tpResponse.Text = "Odpověď";
            // 
            // ctrlResponseView
            // 
            this.ctrlResponseView.AllowWebBrowserDrop = false;
            this.ctrlResponseView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlResponseView.Location = new System.Drawing.Point(0, 153);
            this.ctrlResponseView.MinimumSize = new System.Drawing.Size(20, 20);
            this.ctrlResponseView.Name = "ctrlResponseView";
            this.ctrlResponseView.ScriptErrorsSuppressed = true;
            this.ctrlResponseView.Size = new System.Drawing.Size(828, 112);
            this.ctrlResponseView.TabIndex = 6;
            this.ctrlResponseView.Url = new System.Uri("https://www.vendor.example/empty.html", System.UriKind.Absolute);
            // 
            // panelControl_DZNPPrint
            // 
            this.panelControl_DZNPPrint.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl_DZNPPrint.Appearance.Options.UseBackColor = true;
            this.panelControl_DZNPPrint.Controls.Add(this.simpleButton_PHDZD);
            this.panelControl_DZNPPrint.Controls.Add(this.simpleButton_PDP);
            this.panelControl_DZNPPrint.Controls.Add(this.simpleButton_UkonceniRPDP);
            this.panelControl_DZNPPrint.Controls.Add(this.simpleButton_VznikRPDP);
            this.panelControl_DZNPPrint.Controls.Add(this.simpleButton_HlaseniHOLNP);
            this.panelControl_DZNPPrint.Controls.Add(this.simpleButton_TrvaniPTNP);
            this.panelControl_DZNPPrint.Controls.Add(this.simpleButton_UkonceniRPOP);
            this.panelControl_DZNPPrint.Controls.Add(this.simpleButton_VznikRPOP);
            this.panelControl_DZNPPrint.Controls.Add(this.simpleButton_AllDZNP);
            this.panelControl_DZNPPrint.Controls.Add(this.labelControl8);
            this.panelControl_DZNPPrint.Controls.Add(this.btnDZNPPreview);
            this.panelControl_DZNPPrint.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_DZNPPrint.Location = new System.Drawing.Point(0, 80);
            this.panelControl_DZNPPrint.Name = "panelControl_DZNPPrint";
            this.panelControl_DZNPPrint.Size = new System.Drawing.Size(828, 73);
            this.panelControl_DZNPPrint.TabIndex = 11;
            this.panelControl_DZNPPrint.Visible = false;
            // 
            // simpleButton_PHDZD
            // 
            this.simpleButton_PHDZD.Enabled = false;
            this.simpleButton_PHDZD.Location = new System.Drawing.Point(380, 38);
            this.simpleButton_PHDZD.Name = "simpleButton_PHDZD";
            this.simpleButton_PHDZD.Size = new System.Drawing.Size(100, 23);
            this.simpleButton_PHDZD.TabIndex = 19;
            this.simpleButton_PHDZD.Tag = "";
            this.simpleButton_PHDZD.Text = "PHDZD";
            this.simpleButton_PHDZD.ToolTip = "Potvrzení o hospitalizaci dítěte ze dravotních důvodů";
            this.simpleButton_PHDZD.Click += new System.EventHandler(this.simpleButton_PHDZD_Click);
            // 
            // simpleButton_PDP
            // 
            this.simpleButton_PDP.Enabled = false;
            this.simpleButton_PDP.Location = new System.Drawing.Point(380, 9);
            this.simpleButton_PDP.Name = "simpleButton_PDP";
            this.simpleButton_PDP.Size = new System.Drawing.Size(100, 23);
            this.simpleButton_PDP.TabIndex = 18;
            this.simpleButton_PDP.Tag = "";
            this.simpleButton_PDP.Text = "PDP";
            this.simpleButton_PDP.ToolTip = "Potvrzení o datu porodu";
            this.simpleButton_PDP.Click += new System.EventHandler(this.simpleButton_PDP_Click);
            // 
            // simpleButton_UkonceniRPDP
            // 
            this.simpleButton_UkonceniRPDP.Enabled = false;
            this.simpleButton_UkonceniRPDP.Location = new System.Drawing.Point(168, 38);
            this.simpleButton_UkonceniRPDP.Name = "simpleButton_UkonceniRPDP";
            this.simpleButton_UkonceniRPDP.Size = new System.Drawing.Size(100, 23);
            this.simpleButton_UkonceniRPDP.TabIndex = 17;
            this.simpleButton_UkonceniRPDP.Tag = "";
            this.simpleButton_UkonceniRPDP.Text = "Ukončení DL";
            this.simpleButton_UkonceniRPDP.ToolTip = "Rozhodnutí o potřebě dlouhodobého ošetřování/péče - Ukončení";
            this.simpleButton_UkonceniRPDP.Click += new System.EventHandler(this.simpleButton_UkonceniRPDP_Click);
            // 
            // simpleButton_VznikRPDP
            // 
            this.simpleButton_VznikRPDP.Enabled = false;
            this.simpleButton_VznikRPDP.Location = new System.Drawing.Point(168, 9);
            this.simpleButton_VznikRPDP.Name = "simpleButton_VznikRPDP";
            this.simpleButton_VznikRPDP.Size = new System.Drawing.Size(100, 23);
            this.simpleButton_VznikRPDP.TabIndex = 16;
            this.simpleButton_VznikRPDP.Tag = "";
            this.simpleButton_VznikRPDP.Text = "Vznik DL";
            this.simpleButton_VznikRPDP.ToolTip = "Rozhodnutí o potřebě dlouhodobého ošetřování/péče - Vznik";
            this.simpleButton_VznikRPDP.Click += new System.EventHandler(this.simpleButton_VznikRPDP_Click);
            // 
            // simpleButton_HlaseniHOLNP
            // 
            this.simpleButton_HlaseniHOLNP.Enabled = false;
            this.simpleButton_HlaseniHOLNP.Location = new System.Drawing.Point(274, 38);
            this.simpleButton_HlaseniHOLNP.Name = "simpleButton_HlaseniHOLNP";
            this.simpleButton_HlaseniHOLNP.Size = new System.Drawing.Size(100, 23);
            this.simpleButton_HlaseniHOLNP.TabIndex = 15;
            this.simpleButton_HlaseniHOLNP.Tag = "";
            this.simpleButton_HlaseniHOLNP.Text = "Hlášení OL";
            this.simpleButton_HlaseniHOLNP.ToolTip = "Hlášení ošetřujícího lékaře";
            this.simpleButton_HlaseniHOLNP.Click += new System.EventHandler(this.simpleButton_HlaseniHOLNP_Click);
            // 
            // simpleButton_TrvaniPTNP
            // 
            this.simpleButton_TrvaniPTNP.Enabled = false;
            this.simpleButton_TrvaniPTNP.Location = new System.Drawing.Point(274, 9);
            this.simpleButton_TrvaniPTNP.Name = "simpleButton_TrvaniPTNP";
            this.simpleButton_TrvaniPTNP.Size = new System.Drawing.Size(100, 23);
            this.simpleButton_TrvaniPTNP.TabIndex = 14;
            this.simpleButton_TrvaniPTNP.Tag = "";
            this.simpleButton_TrvaniPTNP.Text = "Trvání";
            this.simpleButton_TrvaniPTNP.ToolTip = "Potvrzení o trvání šetřovného";
            this.simpleButton_TrvaniPTNP.Click += new System.EventHandler(this.simpleButton_TrvaniPTNP_Click);
            // 
            // simpleButton_UkonceniRPOP
            // 
            this.simpleButton_UkonceniRPOP.Enabled = false;
            this.simpleButton_UkonceniRPOP.Location = new System.Drawing.Point(62, 38);
            this.simpleButton_UkonceniRPOP.Name = "simpleButton_UkonceniRPOP";
            this.simpleButton_UkonceniRPOP.Size = new System.Drawing.Size(100, 23);
            this.simpleButton_UkonceniRPOP.TabIndex = 13;
            this.simpleButton_UkonceniRPOP.Tag = "";
            this.simpleButton_UkonceniRPOP.Text = "Ukončení";
            this.simpleButton_UkonceniRPOP.ToolTip = "Rozhodnutí o potřebě ošetřování/péče - Ukončení";
            this.simpleButton_UkonceniRPOP.Click += new System.EventHandler(this.simpleButton_UkonceniRPOP_Click);
            // 
            // simpleButton_VznikRPOP
            // 
            this.simpleButton_VznikRPOP.Enabled = false;
            this.simpleButton_VznikRPOP.Location = new System.Drawing.Point(62, 9);
            this.simpleButton_VznikRPOP.Name = "simpleButton_VznikRPOP";
            this.simpleButton_VznikRPOP.Size = new System.Drawing.Size(100, 23);
            this.simpleButton_VznikRPOP.TabIndex = 12;
            this.simpleButton_VznikRPOP.Tag = "";
            this.simpleButton_VznikRPOP.Text = "Vznik";
            this.simpleButton_VznikRPOP.ToolTip = "Rozhodnutí o potřebě ošetřování/péče - Vznik";
            this.simpleButton_VznikRPOP.Click += new System.EventHandler(this.simpleButton_VznikRPOP_Click);
            // 
            // simpleButton_AllDZNP
            // 
            this.simpleButton_AllDZNP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_AllDZNP.Enabled = false;
            this.simpleButton_AllDZNP.Location = new System.Drawing.Point(596, 9);
            this.simpleButton_AllDZNP.Name = "simpleButton_AllDZNP";
            this.simpleButton_AllDZNP.Size = new System.Drawing.Size(142, 23);
            this.simpleButton_AllDZNP.TabIndex = 11;
            this.simpleButton_AllDZNP.Text = "Všechny notifikace";
            this.simpleButton_AllDZNP.Click += new System.EventHandler(this.simpleButton_AllDZNP_Click);
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelControl8.Appearance.Options.UseFont = true;
            this.labelControl8.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelControl8.Location = new System.Drawing.Point(2, 2);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Padding = new System.Windows.Forms.Padding(10);
            this.labelControl8.Size = new System.Drawing.Size(54, 36);
            this.labelControl8.TabIndex = 4;
            this.labelControl8.Text = "Tisky:";
            // 
            // btnDZNPPreview
            // 
            this.btnDZNPPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDZNPPreview.Enabled = false;
            this.btnDZNPPreview.Location = new System.Drawing.Point(744, 9);
            this.btnDZNPPreview.Name = "btnDZNPPreview";
            this.btnDZNPPreview.Size = new System.Drawing.Size(77, 23);
            this.btnDZNPPreview.TabIndex = 9;
            this.btnDZNPPreview.Text = "Přehled";
            this.btnDZNPPreview.Click += new System.EventHandler(this.btnDZNPPreview_Click);
            // 
            // panelControl_TryDecrypt
            // 
            this.panelControl_TryDecrypt.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl_TryDecrypt.Appearance.Options.UseBackColor = true;
            this.panelControl_TryDecrypt.Controls.Add(this.labelControl7);
            this.panelControl_TryDecrypt.Controls.Add(this.btnDZDPNDecrypt);
            this.panelControl_TryDecrypt.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl_TryDecrypt.Location = new System.Drawing.Point(0, 265);
            this.panelControl_TryDecrypt.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelControl_TryDecrypt.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl_TryDecrypt.Name = "panelControl_TryDecrypt";
            this.panelControl_TryDecrypt.Size = new System.Drawing.Size(828, 41);
            this.panelControl_TryDecrypt.TabIndex = 7;
            this.panelControl_TryDecrypt.Visible = false;
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelControl7.Appearance.Options.UseFont = true;
            this.labelControl7.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelControl7.Location = new System.Drawing.Point(3, 3);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Padding = new System.Windows.Forms.Padding(10);
            this.labelControl7.Size = new System.Drawing.Size(260, 36);
            this.labelControl7.TabIndex = 3;
            this.labelControl7.Text = "Můžete zkusit odpověď znovu dešifrovat...";
            // 
            // btnDZDPNDecrypt
            // 
            this.btnDZDPNDecrypt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDZDPNDecrypt.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 64, 0);
            this.btnDZDPNDecrypt.Appearance.Options.UseForeColor = true;
            this.btnDZDPNDecrypt.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btnDZDPNDecrypt.Location = new System.Drawing.Point(701, 10);
            this.btnDZDPNDecrypt.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.btnDZDPNDecrypt.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnDZDPNDecrypt.LookAndFeel.UseWindowsXPTheme = true;
            this.btnDZDPNDecrypt.Name = "btnDZDPNDecrypt";
            this.btnDZDPNDecrypt.Size = new System.Drawing.Size(120, 23);
            this.btnDZDPNDecrypt.TabIndex = 2;
            this.btnDZDPNDecrypt.Text = "Dešifrovat";
            this.btnDZDPNDecrypt.Click += new System.EventHandler(this.btnDZDPNDecrypt_Click);
            // 
            // panelControl_DZDPNPrint
            // 
            this.panelControl_DZDPNPrint.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl_DZDPNPrint.Appearance.Options.UseBackColor = true;
            this.panelControl_DZDPNPrint.Controls.Add(this.simpleButton_AllDPN);
            this.panelControl_DZDPNPrint.Controls.Add(this.simpleButton_Vznik);
            this.panelControl_DZDPNPrint.Controls.Add(this.simpleButton_Ukonceni);
            this.panelControl_DZDPNPrint.Controls.Add(this.simpleButton_Trvani);
            this.panelControl_DZDPNPrint.Controls.Add(this.simpleButton_Zmena);
            this.panelControl_DZDPNPrint.Controls.Add(this.simpleButton_Storno);
            this.panelControl_DZDPNPrint.Controls.Add(this.labelControl6);
            this.panelControl_DZDPNPrint.Controls.Add(this.btnDZDPNPreview);
            this.panelControl_DZDPNPrint.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_DZDPNPrint.Location = new System.Drawing.Point(0, 41);
            this.panelControl_DZDPNPrint.Name = "panelControl_DZDPNPrint";
            this.panelControl_DZDPNPrint.Size = new System.Drawing.Size(828, 39);
            this.panelControl_DZDPNPrint.TabIndex = 10;
            this.panelControl_DZDPNPrint.Visible = false;
            // 
            // simpleButton_AllDPN
            // 
            this.simpleButton_AllDPN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_AllDPN.Enabled = false;
            this.simpleButton_AllDPN.Location = new System.Drawing.Point(596, 9);
            this.simpleButton_AllDPN.Name = "simpleButton_AllDPN";
            this.simpleButton_AllDPN.Size = new System.Drawing.Size(142, 23);
            this.simpleButton_AllDPN.TabIndex = 11;
            this.simpleButton_AllDPN.Text = "Všechny notifikace o DPN";
            this.simpleButton_AllDPN.Click += new System.EventHandler(this.simpleButton_AllDPN_Click);
            // 
            // simpleButton_Vznik
            // 
            this.simpleButton_Vznik.Enabled = false;
            this.simpleButton_Vznik.Location = new System.Drawing.Point(62, 8);
            this.simpleButton_Vznik.Name = "simpleButton_Vznik";
            this.simpleButton_Vznik.Size = new System.Drawing.Size(100, 23);
            this.simpleButton_Vznik.TabIndex = 4;
            this.simpleButton_Vznik.Text = "Vznik DPN";
            this.simpleButton_Vznik.Click += new System.EventHandler(this.simpleButton_Vznik_Click);
            // 
            // simpleButton_Ukonceni
            // 
            this.simpleButton_Ukonceni.Enabled = false;
            this.simpleButton_Ukonceni.Location = new System.Drawing.Point(274, 8);
            this.simpleButton_Ukonceni.Name = "simpleButton_Ukonceni";
            this.simpleButton_Ukonceni.Size = new System.Drawing.Size(100, 23);
            this.simpleButton_Ukonceni.TabIndex = 6;
            this.simpleButton_Ukonceni.Text = "Ukončení DPN";
            this.simpleButton_Ukonceni.Click += new System.EventHandler(this.simpleButton_Ukonceni_Click);
            // 
            // simpleButton_Trvani
            // 
            this.simpleButton_Trvani.Enabled = false;
            this.simpleButton_Trvani.Location = new System.Drawing.Point(168, 8);
            this.simpleButton_Trvani.Name = "simpleButton_Trvani";
            this.simpleButton_Trvani.Size = new System.Drawing.Size(100, 23);
            this.simpleButton_Trvani.TabIndex = 5;
            this.simpleButton_Trvani.Text = "Trvání DPN";
            this.simpleButton_Trvani.Click += new System.EventHandler(this.simpleButton_Trvani_Click);
            // 
            // simpleButton_Zmena
            // 
            this.simpleButton_Zmena.Enabled = false;
            this.simpleButton_Zmena.Location = new System.Drawing.Point(380, 8);
            this.simpleButton_Zmena.Name = "simpleButton_Zmena";
            this.simpleButton_Zmena.Size = new System.Drawing.Size(100, 23);
            this.simpleButton_Zmena.TabIndex = 7;
            this.simpleButton_Zmena.Text = "Změna DPN";
            this.simpleButton_Zmena.Click += new System.EventHandler(this.simpleButton_Zmena_Click);
            // 
            // simpleButton_Storno
            // 
            this.simpleButton_Storno.Enabled = false;
            this.simpleButton_Storno.Location = new System.Drawing.Point(486, 8);
            this.simpleButton_Storno.Name = "simpleButton_Storno";
            this.simpleButton_Storno.Size = new System.Drawing.Size(100, 23);
            this.simpleButton_Storno.TabIndex = 8;
            this.simpleButton_Storno.Text = "Storno DPN";
            this.simpleButton_Storno.Click += new System.EventHandler(this.simpleButton_Storno_Click);
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelControl6.Location = new System.Drawing.Point(2, 2);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Padding = new System.Windows.Forms.Padding(10);
            this.labelControl6.Size = new System.Drawing.Size(54, 36);
            this.labelControl6.TabIndex = 4;
            this.labelControl6.Text = "Tisky:";
            // 
            // btnDZDPNPreview
            // 
            this.btnDZDPNPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDZDPNPreview.Enabled = false;
            this.btnDZDPNPreview.Location = new System.Drawing.Point(744, 9);
            this.btnDZDPNPreview.Name = "btnDZDPNPreview";
            this.btnDZDPNPreview.Size = new System.Drawing.Size(77, 23);
            this.btnDZDPNPreview.TabIndex = 9;
            this.btnDZDPNPreview.Text = "Přehled";
            this.btnDZDPNPreview.Click += new System.EventHandler(this.btnDZDPNPreview_Click);
            // 
            // panelControl_Attachments
            // 
            this.panelControl_Attachments.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl_Attachments.Appearance.Options.UseBackColor = true;
            this.panelControl_Attachments.Controls.Add(this.simpleButton_Zobrazit);
            this.panelControl_Attachments.Controls.Add(this.simpleButton_Save);
            this.panelControl_Attachments.Controls.Add(this.labelControl_AttachmentFileName);
            this.panelControl_Attachments.Controls.Add(this.labelControl5);
            this.panelControl_Attachments.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Attachments.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Attachments.Name = "panelControl_Attachments";
            this.panelControl_Attachments.Size = new System.Drawing.Size(828, 41);
            this.panelControl_Attachments.TabIndex = 3;
            this.panelControl_Attachments.Visible = false;
            // 
            // simpleButton_Zobrazit
            // 
            this.simpleButton_Zobrazit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Zobrazit.Location = new System.Drawing.Point(744, 8);
            this.simpleButton_Zobrazit.Name = "simpleButton_Zobrazit";
            this.simpleButton_Zobrazit.Size = new System.Drawing.Size(77, 23);
            this.simpleButton_Zobrazit.TabIndex = 3;
            this.simpleButton_Zobrazit.Text = "Zobrazit";
            this.simpleButton_Zobrazit.Click += new System.EventHandler(this.simpleButton_Zobrazit_Click);
            // 
            // simpleButton_Save
            // 
            this.simpleButton_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Save.Location = new System.Drawing.Point(661, 8);
            this.simpleButton_Save.Name = "simpleButton_Save";
            this.simpleButton_Save.Size = new System.Drawing.Size(77, 23);
            this.simpleButton_Save.TabIndex = 2;
            this.simpleButton_Save.Text = "Uložit";
            this.simpleButton_Save.Click += new System.EventHandler(this.simpleButton_Save_Click);
            // 
            // labelControl_AttachmentFileName
            // 
            this.labelControl_AttachmentFileName.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Underline);
            this.labelControl_AttachmentFileName.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labelControl_AttachmentFileName.Appearance.Options.UseFont = true;
            this.labelControl_AttachmentFileName.Appearance.Options.UseForeColor = true;
            this.labelControl_AttachmentFileName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelControl_AttachmentFileName.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelControl_AttachmentFileName.Location = new System.Drawing.Point(65, 2);
            this.labelControl_AttachmentFileName.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl_AttachmentFileName.Name = "labelControl_AttachmentFileName";
            this.labelControl_AttachmentFileName.Padding = new System.Windows.Forms.Padding(10);
            this.labelControl_AttachmentFileName.Size = new System.Drawing.Size(82, 36);
            this.labelControl_AttachmentFileName.TabIndex = 1;
            this.labelControl_AttachmentFileName.Text = "Příloha.pdf";
            this.labelControl_AttachmentFileName.ToolTip = "Zobrazit přílohu";
            this.labelControl_AttachmentFileName.Click += new System.EventHandler(this.labelControl_AttachmentFileName_Click);
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelControl5.Location = new System.Drawing.Point(2, 2);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Padding = new System.Windows.Forms.Padding(10);
            this.labelControl5.Size = new System.Drawing.Size(63, 36);
            this.labelControl5.TabIndex = 0;
            this.labelControl5.Text = "Přílohy:";
            // 
            // tpDetails
            // 
            this.tpDetails.Name = "tpDetails";
            this.tpDetails.PageVisible = false;
            this.tpDetails.Size = new System.Drawing.Size(828, 306);
            this.tpDetails.Text = "Podrobnosti";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.pictureBox1);
            this.panelControl2.Controls.Add(this.groupControl1);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(830, 157);
            this.panelControl2.TabIndex = 5;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = global::BrireDex.Win.Properties.Resources.envelop_72;
            this.pictureBox1.Location = new System.Drawing.Point(746, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(72, 72);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.ctrlMessageStateText);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.ctrlExternalId);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.ctrlName);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.ctrlInternalId);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Location = new System.Drawing.Point(5, 5);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(735, 136);
            this.groupControl1.TabIndex = 2;
            this.groupControl1.Text = "Základní informace";
            // 
            // ctrlMessageStateText
            // 
            this.ctrlMessageStateText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlMessageStateText.Location = new System.Drawing.Point(96, 105);
            this.ctrlMessageStateText.Name = "ctrlMessageStateText";
            this.ctrlMessageStateText.Properties.ReadOnly = true;
            this.ctrlMessageStateText.Size = new System.Drawing.Size(634, 20);
            this.ctrlMessageStateText.TabIndex = 1;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(13, 108);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(78, 13);
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = "Stav zpracování";
            // 
            // ctrlExternalId
            // 
            this.ctrlExternalId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlExternalId.Location = new System.Drawing.Point(96, 79);
            this.ctrlExternalId.Name = "ctrlExternalId";
            this.ctrlExternalId.Properties.ReadOnly = true;
            this.ctrlExternalId.Size = new System.Drawing.Size(634, 20);
            this.ctrlExternalId.TabIndex = 1;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(13, 82);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 13);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "Externí ID";
            // 
            // ctrlName
            // 
            this.ctrlName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlName.Location = new System.Drawing.Point(96, 53);
            this.ctrlName.Name = "ctrlName";
            this.ctrlName.Properties.ReadOnly = true;
            this.ctrlName.Size = new System.Drawing.Size(634, 20);
            this.ctrlName.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(13, 56);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(66, 13);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "Název zprávy";
            // 
            // ctrlInternalId
            // 
            this.ctrlInternalId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlInternalId.Location = new System.Drawing.Point(96, 27);
            this.ctrlInternalId.Name = "ctrlInternalId";
            this.ctrlInternalId.Properties.ReadOnly = true;
            this.ctrlInternalId.Size = new System.Drawing.Size(634, 20);
            this.ctrlInternalId.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(13, 30);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "ID Zprávy";
            // 
            // FormMessageInfoDetail
            // 
            this.AcceptButton = this.ctrlOkay;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ctrlOkay;
            this.ClientSize = new System.Drawing.Size(830, 552);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FormMessageInfoDetail.IconOptions.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(832, 500);
            this.Name = "FormMessageInfoDetail";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Detail zprávy";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMessageInfoDetail_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.tpRequestForm.ResumeLayout(false);
            this.tpRequestXml.ResumeLayout(false);
            this.tpResponse.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_DZNPPrint)).EndInit();
            this.panelControl_DZNPPrint.ResumeLayout(false);
            this.panelControl_DZNPPrint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_TryDecrypt)).EndInit();
            this.panelControl_TryDecrypt.ResumeLayout(false);
            this.panelControl_TryDecrypt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_DZDPNPrint)).EndInit();
            this.panelControl_DZDPNPrint.ResumeLayout(false);
            this.panelControl_DZDPNPrint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Attachments)).EndInit();
            this.panelControl_Attachments.ResumeLayout(false);
            this.panelControl_Attachments.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlMessageStateText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlExternalId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlInternalId.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton ctrlOkay;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tpResponse;
        private DevExpress.XtraTab.XtraTabPage tpRequestForm;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.TextEdit ctrlMessageStateText;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit ctrlExternalId;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit ctrlName;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit ctrlInternalId;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private HtmlView.WebBrowser ctrlFormView;
        private DevExpress.XtraTab.XtraTabPage tpRequestXml;
        private HtmlView.WebBrowser ctrlXmlView;
        private DevExpress.XtraTab.XtraTabPage tpDetails;
        private DevExpress.XtraEditors.PanelControl panelControl_Attachments;
        private DevExpress.XtraEditors.LabelControl labelControl_AttachmentFileName;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Zobrazit;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Save;
        private DevExpress.XtraEditors.PanelControl panelControl_DZDPNPrint;
        private DevExpress.XtraEditors.SimpleButton btnDZDPNPreview;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Vznik;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Ukonceni;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Trvani;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Zmena;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Storno;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.SimpleButton simpleButton_AllDPN;
        private HtmlView.WebBrowser ctrlResponseView;
        private DevExpress.XtraEditors.PanelControl panelControl_TryDecrypt;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.SimpleButton btnDZDPNDecrypt;
        private DevExpress.XtraEditors.PanelControl panelControl_DZNPPrint;
        private DevExpress.XtraEditors.SimpleButton simpleButton_AllDZNP;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.SimpleButton btnDZNPPreview;
        private DevExpress.XtraEditors.SimpleButton simpleButton_VznikRPOP;
        private DevExpress.XtraEditors.SimpleButton simpleButton_UkonceniRPOP;
        private DevExpress.XtraEditors.SimpleButton simpleButton_TrvaniPTNP;
        private DevExpress.XtraEditors.SimpleButton simpleButton_HlaseniHOLNP;
        private DevExpress.XtraEditors.SimpleButton simpleButton_UkonceniRPDP;
        private DevExpress.XtraEditors.SimpleButton simpleButton_VznikRPDP;
        private DevExpress.XtraEditors.SimpleButton simpleButton_PHDZD;
        private DevExpress.XtraEditors.SimpleButton simpleButton_PDP;
    }
}
