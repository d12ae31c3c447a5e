/*
 * Builds Cssz DZDPN query messages from a notification interval plus a typed VS and/or checked
 * predefined VS values. The constructor fills the dates and the predefined list from CsszSettings.
 * The DateTimeChanged handler keeps the To editor's bounds in step with From. cmdOkay_Click checks
 * IsValid, loads the certificate lazily through DecryptCertificate, then calls CreateNewMessage
 * for each VS. CreateNewMessage picks GetDataModel or GetDataModelV2 from the version radio group
 * and adds a ReadyToSend MessageInfo to the shared data context, and one SaveChanges persists them
 * all before the parent form closes.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ZallaDor.Framework.Common.Security;
using BrireDex.Business;
using BrireDex.Business.Partners.Cssz;
using BrireDex.Business.Model;
using BrireDex.Business.Model.Data;
using BrireDex.Business.Utility;
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using ZallaDor.Framework.Common;
using AppContext = BrireDex.Business.AppContext;

namespace BrireDex.Win.UserControls.Partners
{
    /// <summary>
    /// Both the missing-certificate path and a successful submit close ParentForm, so the control
    /// must be hosted on a form.
    /// </summary>
    public class CsszDZDPNAddNew : XtraUserControl
    {
        /// <summary>
        /// Caches the exported certificate bytes. It stays null until a lookup succeeds, so
        /// DecryptCertificate retries on every access while no certificate is configured or the
        /// lookup throws.
        /// </summary>
        private byte[] m_DecryptCertificate = null;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.TextEdit textEdit_VS;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControlVSList;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlVS;
        private DevExpress.XtraEditors.DateEdit dateEdit_NotifikaceDo;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit dateEdit_NotifikaceOd;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton cmdOkay;
        private DevExpress.XtraEditors.CheckEdit checkEdit_UsePredefinedVS;
        private DevExpress.XtraEditors.RadioGroup radioGroupVersion;

        /// <summary>
        /// Re-evaluated on every read rather than cached, so it always reflects the current editor
        /// contents.
        /// </summary>
        public bool IsValid
        {
            get { return IsDataModelValid(); }
        }

        public byte[] DecryptCertificate
        {
            get
            {
                if (m_DecryptCertificate == null)
                {
                    try
                    {
                        m_DecryptCertificate = GetDecryptCertificate();
                    }
                    catch (Exception)
                    {
                        //Bez certifikatu nelze provést ostatní operace...      
                    }
                }
                // Null here means no usable certificate, and cmdOkay_Click relies on that to stop
                // before any message is built.
                return m_DecryptCertificate;
            }
        }

        private bool IsDataModelValid()
        {
            // Checks only that the dates are present. Their range limits sit on the editors'
            // MinValue and MaxValue.
            return ValidateVS(this.textEdit_VS.Text) &&
                   !String.IsNullOrEmpty(this.dateEdit_NotifikaceOd.Text) &&
                   !String.IsNullOrEmpty(this.dateEdit_NotifikaceDo.Text);
        }

        private bool ValidateVS(string text)
        {
            // Accepts 1 to 10 digits, e.g. "12345", or, whatever the text, a ticked predefined box
            // with at least one checked list item. An empty text therefore passes when the list
            // supplies a VS.
            return (Regex.Match(text, @"^\d{1,10}$").Success || (this.checkEdit_UsePredefinedVS.Checked && this.checkedListBoxControlVS.CheckedItems.Count > 0));
        }

        public CsszDZDPNAddNew()
        {
            InitializeComponent();

            // The default interval is the last 30 days up to today, both at midnight, and From may
            // not go past today.
            this.dateEdit_NotifikaceOd.DateTime = DateTime.Now.Date.AddDays(-30);
            this.dateEdit_NotifikaceDo.DateTime = DateTime.Now.Date;
            this.dateEdit_NotifikaceOd.Properties.MaxValue = this.dateEdit_NotifikaceDo.DateTime;

            // These bounds are set after the DateTime assignments above, so they override any the
            // DateTimeChanged handler applied when From was assigned. To starts limited to the
            // range from From to today.
            this.dateEdit_NotifikaceDo.Properties.MinValue = this.dateEdit_NotifikaceOd.DateTime;
            this.dateEdit_NotifikaceDo.Properties.MaxValue = this.dateEdit_NotifikaceDo.DateTime;

            // Entries are separated by "|@|" and each is "value|#|label" with both parts required.
            // For example, "111|#|A|@|222|#|B" gives items with values "111" and "222", shown as
            // "111 - A" and "222 - B", all pre-checked.
            if (!string.IsNullOrEmpty(CsszSettings.DZDPNVS))
            {
                // Drops any designer-time items so only configured entries remain.
                this.checkedListBoxControlVS.Items.Clear();
                foreach (var item in CsszSettings.DZDPNVS.Split(new string[] {"|@|"}, StringSplitOptions.RemoveEmptyEntries))
                {
                    var parsed = item.Split(new string[] { "|#|" }, StringSplitOptions.None);
                    this.checkedListBoxControlVS.Items.Add(new CheckedListBoxItem(parsed[0], $"{parsed[0]} - {parsed[1]}", CheckState.Checked));
                }
            }
            else
            {
                // With no configured list, the panel is hidden and the control shrinks to 140
                // pixels high. The predefined box stays ticked, but with an empty list ValidateVS
                // then needs a typed VS and the submit loop adds nothing.
                this.panelControlVSList.Visible = false;
                this.Size = new System.Drawing.Size(this.Size.Width, 140);
            }
        }

        /// <summary>
        /// The order matters: validation first, then the certificate check, then message creation,
        /// so no message is built without SifrovaciCertifikat.
        /// </summary>
        private void cmdOkay_Click(object sender, EventArgs e)
        {
            if (IsValid)
            {
                // When the certificate cannot be read, the form closes without saving anything.
                if (this.DecryptCertificate == null)
                {
                    MessageBox.Show(this.ParentForm,
                              $"{"Není nastaven dešifrovací certifikát."}{Environment.NewLine}Vyberte prosím požadovaný certifikát v {Environment.NewLine}Nastavení-VREP>ČSSZ>DZDPN.",
                               "Nepodařilo se vytvořit zprávu",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Warning);
                    LogManager.Error("CsszDZDPNAddNew: ", new Exception("Není nastaven dešifrovací certifikát."));
                    ParentForm.Close();
                    return;
                }

                // A typed VS and the checked predefined values are all processed, so one click can
                // add several messages. An empty text skips straight to the list.
                if (!string.IsNullOrEmpty(this.textEdit_VS.Text))
                {
                    this.CreateNewMessage(this.textEdit_VS.Text, this.radioGroupVersion.EditValue.ToString());
                }

                if (this.checkEdit_UsePredefinedVS.Checked)
                {
                    foreach (CheckedListBoxItem item in this.checkedListBoxControlVS.Items)
                    {
                        // Walks Items rather than CheckedItems and filters on CheckState, sending
                        // each checked entry's Value, the part before "|#|".
                        if (item.CheckState == CheckState.Checked)
                        {
                            this.CreateNewMessage(item.Value as string, this.radioGroupVersion.EditValue.ToString());
                        }
                    }
                }

                // One SaveChanges persists every MessageInfo added during this click.
                AppContext.DataContext.SaveChanges();
                this.ParentForm.Close();
            }
            else
            {
                // Invalid input keeps the form open and puts the cursor back in the VS field.
                this.textEdit_VS.Focus();
                this.textEdit_VS.SelectAll();
                MessageBox.Show(this.ParentForm, "Vyplňte prosím požadované údaje.", "Chyba vyplnění", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Version "2" selects the EPOv2 model, and any other value (the radio group also offers 1)
        /// selects the EPO model. Exactly one of dm and dm2 ends up non-null, and that choice
        /// drives MessageType, Body and CompanyVS.
        /// </summary>
        private void CreateNewMessage(string vs, string version)
        {
            var messageID = DataHelper.GetNewIdentifier();

            EPO.DzdpnType dm = null;
            EPOv2.DzdpnType dm2 = null;

            if (version == "2")
            {
                dm2 = GetDataModelV2(messageID, vs, dateEdit_NotifikaceOd.DateTime.Date, dateEdit_NotifikaceDo.DateTime.Date);
            }
            else
            {
                dm = GetDataModel(messageID, vs, dateEdit_NotifikaceOd.DateTime.Date, dateEdit_NotifikaceDo.DateTime.Date);
            }

            var messageInfo = new MessageInfo
            {
                Id = messageID,
                MessageSource = MessageSource.ManualInput,
                Name = "Dotaz na DZDPN",
                Received = DateTime.Now,
                MessageState = MessageState.New,
                MessageType = dm2 != null ? MessageType.CSSZ_DZDPN20V2 : MessageType.CSSZ_DZDPN20, 
                Partner = Partner.Cssz,
                Body = dm2 != null ? DataHelper.Serialize(dm2) : DataHelper.Serialize(dm)
            };
            // The state text is set for New, a blank detail is added, and then the state moves to
            // ReadyToSend with its text set again. The stored message therefore starts as
            // ReadyToSend.
            messageInfo.SetMessageStateText(messageInfo.Text);
            messageInfo.AddMessageDetail("");

            messageInfo.MessageState = MessageState.ReadyToSend;
            messageInfo.SetMessageStateText(messageInfo.Text);

            // The PVS record gets its own fresh identifier, separate from messageID, and copies
            // the VS from whichever model was built.
            messageInfo.PvsMessageInfo = new PvsMessageInfo
            {
                Id = DataHelper.GetNewIdentifier(),
                CompanyVS = dm2 != null ? dm2.Zamestnavatel.VS: dm.Zamestnavatel.VS
            };

            // The message is only added to the context here; cmdOkay_Click saves it.
            messageInfo.OwnerId = User.Current.Id;
            AppContext.DataContext.MessageInfos.Add(messageInfo);
        }

        /// <summary>
        /// Builds the version 1 request with schema version "2020.0". The product version comes
        /// from the entry assembly and the certificate from the cached DecryptCertificate.
        /// </summary>
        private EPO.DzdpnType GetDataModel(Guid messageID, string vs, DateTime datumOd, DateTime datumDo)
        {
            var dm = new EPO.DzdpnType
            {
                verze = "2020.0",
                VENDOR = new EPO.DzdpnTypeVENDOR
                {
                    productName = "BrireDex",
                    productVersion = AssemblyHelper.GetEntryAssemblyVersion().ToString()
                },
                Zamestnavatel = new EPO.ZamestnavatelType
                {
                    VS = vs
                },
                IntervalNotifikaci = new EPO.IntervalNotifikaciType
                {
                    DatumOd = datumOd,
                    DatumDo = datumDo
                },
                SifrovaciCertifikat = this.DecryptCertificate
            };

            // SENDER is added only when notifications are enabled and an address is set; otherwise
            // it stays null.
            if (CsszSettings.DZDPNSendEmailNotification && !string.IsNullOrEmpty(CsszSettings.DZDPNNotificationEmail))
            {
                dm.SENDER = new EPO.DzdpnTypeSENDER
                {
                    EmailNotifikace = CsszSettings.DZDPNNotificationEmail,
                    ISDSreport = "1"
                };
            }

            return dm;
        }


        /// <summary>
        /// Mirrors GetDataModel field for field but uses EPOv2 types and schema version "2020.1".
        /// </summary>
        private EPOv2.DzdpnType GetDataModelV2(Guid messageID, string vs, DateTime datumOd, DateTime datumDo)
        {
            var dm = new EPOv2.DzdpnType
            {
                verze = "2020.1",
                VENDOR = new EPOv2.DzdpnTypeVENDOR
                {
                    productName = "BrireDex",
                    productVersion = AssemblyHelper.GetEntryAssemblyVersion().ToString()
                },
                Zamestnavatel = new EPOv2.ZamestnavatelType
                {
                    VS = vs
                },
                IntervalNotifikaci = new EPOv2.IntervalNotifikaciType
                {
                    DatumOd = datumOd,
                    DatumDo = datumDo
                },
                SifrovaciCertifikat = this.DecryptCertificate
            };

            if (CsszSettings.DZDPNSendEmailNotification && !string.IsNullOrEmpty(CsszSettings.DZDPNNotificationEmail))
            {
                dm.SENDER = new EPOv2.DzdpnTypeSENDER
                {
                    EmailNotifikace = CsszSettings.DZDPNNotificationEmail,
                    ISDSreport = "1"                    
                };
            }

            return dm;
        }

        /// <summary>
        /// X509ContentType.Cert exports the public certificate in DER form without the private key.
        /// The method returns null when no certificate is configured, and exceptions from
        /// CsszSettings reach DecryptCertificate, which swallows them.
        /// </summary>
        private byte[] GetDecryptCertificate()
        {
            var cert = CsszSettings.DecryptCertificate;
            if (cert.X509Certificate == null)
            {
                return null;
            }
            return cert.X509Certificate.Export(X509ContentType.Cert);            
        }

        /// <summary>
        /// Sets the error text only when the editor is empty and never sets e.Cancel, so focus can
        /// still leave the editor.
        /// </summary>
        private void DateEdit_NotifikaceOd_Validating(object sender, CancelEventArgs e)
        {
            BaseEdit edit = (BaseEdit)sender;
            if (String.IsNullOrEmpty(edit.Text))
            {
                edit.ErrorText = "Vyplňte prosím počáteční datum";
            }
        }

        private void DateEdit_NotifikaceDo_Validating(object sender, CancelEventArgs e)
        {
            BaseEdit edit = (BaseEdit)sender;
            if (String.IsNullOrEmpty(edit.Text))
            {
                edit.ErrorText = "Vyplňte prosím konečné datum";
            }
        }

        /// <summary>
        /// Unlike the date handlers, this clears ErrorText when ValidateVS passes, so a corrected
        /// value no longer shows the error.
        /// </summary>
        private void TextEdit_VS_Validating(object sender, CancelEventArgs e)
        {
            BaseEdit edit = (BaseEdit)sender;
            if (!ValidateVS(edit.Text))
            {
                edit.ErrorText = "Vyplňte prosím správný variabilní symbol";
            }
            else
            {
                edit.ErrorText = null;
            }
        }

        private void CsszDZDPNAddNew_Load(object sender, EventArgs e)
        {
            this.textEdit_VS.Focus();
        }

        private void checkedListBoxControlVS_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            this.IsDataModelValid();
        }

        /// <summary>
        /// Keeps To within From to From plus 30 days; for example, From on day D allows To from D
        /// through D+30.
        /// </summary>
        private void dateEdit_NotifikaceOd_DateTimeChanged(object sender, EventArgs e)
        {
            this.dateEdit_NotifikaceDo.Properties.MinValue = this.dateEdit_NotifikaceOd.DateTime;
            this.dateEdit_NotifikaceDo.Properties.MaxValue = this.dateEdit_NotifikaceOd.DateTime.AddDays(30);
        }

        /// <summary>
        /// ValidateVS and the submit loop also test this box, so unticking it makes the list's
        /// checked items count for nothing.
        /// </summary>
        private void checkEdit_UsePredefinedVS_CheckedChanged(object sender, EventArgs e)
        {
            this.checkedListBoxControlVS.Enabled = this.checkEdit_UsePredefinedVS.Checked;
        }

        /// <summary>
        /// Disposes designer-owned components such as behaviorManager1 before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The constructor overwrites the dates set here. radioGroupVersion defaults to 2,
        /// checkEdit_UsePredefinedVS defaults to ticked, and textEdit_VS uses a digits-only mask.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textEdit_VS = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.dateEdit_NotifikaceDo = new DevExpress.XtraEditors.DateEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit_NotifikaceOd = new DevExpress.XtraEditors.DateEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.panelControlVSList = new DevExpress.XtraEditors.PanelControl();
            this.checkedListBoxControlVS = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.cmdOkay = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit_UsePredefinedVS = new DevExpress.XtraEditors.CheckEdit();
            this.radioGroupVersion = new DevExpress.XtraEditors.RadioGroup();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_VS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_NotifikaceDo.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_NotifikaceDo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_NotifikaceOd.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_NotifikaceOd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlVSList)).BeginInit();
            this.panelControlVSList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlVS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_UsePredefinedVS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupVersion.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // textEdit_VS
            // 
            this.textEdit_VS.EditValue = "";
            this.textEdit_VS.Location = new System.Drawing.Point(547, 76);
            this.textEdit_VS.Margin = new System.Windows.Forms.Padding(5, 7, 5, 7);
            this.textEdit_VS.Name = "textEdit_VS";
            this.textEdit_VS.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textEdit_VS.Properties.Appearance.Options.UseFont = true;
            this.textEdit_VS.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.None;
            this.textEdit_VS.Properties.Mask.BeepOnError = true;
            this.textEdit_VS.Properties.Mask.EditMask = "\\d{1,20}";
            this.textEdit_VS.Properties.Mask.PlaceHolder = '0';
            this.textEdit_VS.Properties.Mask.ShowPlaceHolders = false;
            this.textEdit_VS.Properties.MaxLength = 40;
            this.textEdit_VS.Size = new System.Drawing.Size(444, 38);
            this.textEdit_VS.TabIndex = 1;
            this.textEdit_VS.Validating += new System.ComponentModel.CancelEventHandler(this.TextEdit_VS_Validating);
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(544, 40);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(5, 7, 5, 7);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(394, 31);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "Variabilní symbol zaměstnavatele:";
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.dateEdit_NotifikaceDo);
            this.panelControl2.Controls.Add(this.labelControl1);
            this.panelControl2.Controls.Add(this.dateEdit_NotifikaceOd);
            this.panelControl2.Controls.Add(this.labelControl2);
            this.panelControl2.Controls.Add(this.labelControl3);
            this.panelControl2.Controls.Add(this.textEdit_VS);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1019, 206);
            this.panelControl2.TabIndex = 12;
            // 
            // dateEdit_NotifikaceDo
            // 
            this.dateEdit_NotifikaceDo.EditValue = new System.DateTime(2019, 10, 21, 18, 23, 9, 0);
            this.dateEdit_NotifikaceDo.Location = new System.Drawing.Point(264, 76);
            this.dateEdit_NotifikaceDo.Margin = new System.Windows.Forms.Padding(5, 7, 5, 7);
            this.dateEdit_NotifikaceDo.Name = "dateEdit_NotifikaceDo";
            this.dateEdit_NotifikaceDo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dateEdit_NotifikaceDo.Properties.Appearance.Options.UseFont = true;
            this.dateEdit_NotifikaceDo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_NotifikaceDo.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit_NotifikaceDo.Size = new System.Drawing.Size(211, 38);
            this.dateEdit_NotifikaceDo.TabIndex = 16;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(261, 40);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5, 7, 5, 7);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(158, 31);
            this.labelControl1.TabIndex = 18;
            this.labelControl1.Text = "Notifikace do:";
            // 
            // dateEdit_NotifikaceOd
            // 
            this.dateEdit_NotifikaceOd.EditValue = new System.DateTime(2019, 10, 21, 18, 23, 9, 0);
            this.dateEdit_NotifikaceOd.Location = new System.Drawing.Point(29, 76);
            this.dateEdit_NotifikaceOd.Margin = new System.Windows.Forms.Padding(5, 7, 5, 7);
            this.dateEdit_NotifikaceOd.Name = "dateEdit_NotifikaceOd";
            this.dateEdit_NotifikaceOd.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dateEdit_NotifikaceOd.Properties.Appearance.Options.UseFont = true;
            this.dateEdit_NotifikaceOd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_NotifikaceOd.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit_NotifikaceOd.Properties.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.NoBorder;
            this.dateEdit_NotifikaceOd.Size = new System.Drawing.Size(211, 38);
            this.dateEdit_NotifikaceOd.TabIndex = 15;
            this.dateEdit_NotifikaceOd.DateTimeChanged += new System.EventHandler(this.dateEdit_NotifikaceOd_DateTimeChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(26, 40);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5, 7, 5, 7);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(158, 31);
            this.labelControl2.TabIndex = 17;
            this.labelControl2.Text = "Notifikace od:";
            // 
            // panelControlVSList
            // 
            this.panelControlVSList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlVSList.Controls.Add(this.checkEdit_UsePredefinedVS);
            this.panelControlVSList.Controls.Add(this.checkedListBoxControlVS);
            this.panelControlVSList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlVSList.Location = new System.Drawing.Point(0, 206);
            this.panelControlVSList.Name = "panelControlVSList";
            this.panelControlVSList.Size = new System.Drawing.Size(1019, 433);
            this.panelControlVSList.TabIndex = 1;
            // 
            // checkedListBoxControlVS
            // 
            this.checkedListBoxControlVS.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedListBoxControlVS.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkedListBoxControlVS.Location = new System.Drawing.Point(26, 61);
            this.checkedListBoxControlVS.Name = "checkedListBoxControlVS";
            this.checkedListBoxControlVS.Size = new System.Drawing.Size(968, 338);
            this.checkedListBoxControlVS.TabIndex = 11;
            this.checkedListBoxControlVS.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxControlVS_ItemCheck);
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.radioGroupVersion);
            this.panelControl1.Controls.Add(this.cmdOkay);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 639);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1019, 121);
            this.panelControl1.TabIndex = 14;
            // 
            // cmdOkay
            // 
            this.cmdOkay.Location = new System.Drawing.Point(608, 35);
            this.cmdOkay.Margin = new System.Windows.Forms.Padding(5, 7, 5, 7);
            this.cmdOkay.Name = "cmdOkay";
            this.cmdOkay.Size = new System.Drawing.Size(386, 53);
            this.cmdOkay.TabIndex = 12;
            this.cmdOkay.Text = "Vložit nový požadavek";
            this.cmdOkay.Click += new System.EventHandler(this.cmdOkay_Click);
            // 
            // checkEdit_UsePredefinedVS
            // 
            this.checkEdit_UsePredefinedVS.EditValue = true;
            this.checkEdit_UsePredefinedVS.Location = new System.Drawing.Point(29, 21);
            this.checkEdit_UsePredefinedVS.Name = "checkEdit_UsePredefinedVS";
            this.checkEdit_UsePredefinedVS.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.checkEdit_UsePredefinedVS.Properties.Appearance.Options.UseFont = true;
            this.checkEdit_UsePredefinedVS.Properties.AutoWidth = true;
            this.checkEdit_UsePredefinedVS.Properties.Caption = " Přednastavené variabilní symboly:";
            this.checkEdit_UsePredefinedVS.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
            this.checkEdit_UsePredefinedVS.Size = new System.Drawing.Size(405, 34);
            this.checkEdit_UsePredefinedVS.TabIndex = 13;
            this.checkEdit_UsePredefinedVS.CheckedChanged += new System.EventHandler(this.checkEdit_UsePredefinedVS_CheckedChanged);
            // 
            // radioGroupVersion
            // 
            this.radioGroupVersion.EditValue = 2;
            this.radioGroupVersion.Location = new System.Drawing.Point(296, 40);
            this.radioGroupVersion.Name = "radioGroupVersion";
            this.radioGroupVersion.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroupVersion.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroupVersion.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Verze 1"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Verze 2")});
            this.radioGroupVersion.Size = new System.Drawing.Size(285, 48);
            this.radioGroupVersion.TabIndex = 19;
            // 
            // CsszDZDPNAddNew
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panelControlVSList);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.panelControl2);
            this.Margin = new System.Windows.Forms.Padding(5, 7, 5, 7);
            this.Name = "CsszDZDPNAddNew";
            this.Size = new System.Drawing.Size(1019, 760);
            this.Load += new System.EventHandler(this.CsszDZDPNAddNew_Load);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_VS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_NotifikaceDo.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_NotifikaceDo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_NotifikaceOd.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_NotifikaceOd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlVSList)).EndInit();
            this.panelControlVSList.ResumeLayout(false);
            this.panelControlVSList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlVS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_UsePredefinedVS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupVersion.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
