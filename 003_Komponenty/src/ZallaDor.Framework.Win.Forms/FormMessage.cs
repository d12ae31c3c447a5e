/*
 * Shows a modal message dialog with a caption, icon, title, message and an optional detail area,
 * through three static ShowForm overloads. Each overload creates a fresh instance, fills its
 * controls, calls ShowDialog and disposes the form. When there is no detail text or stack trace,
 * the detail panel is hidden and its height is taken off the form. The exception overload can keep
 * the exception for a Detail button that opens a second dialog. The checkbox overload reads and
 * then rewrites the static DoNotShowNextTime flag, which ShowFormWithCB returns to its caller.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZallaDor.Framework.Win.Forms
{
    /// <summary>
    /// Summary description for FormMessage.
    /// </summary>
    public class FormMessage : DevExpress.XtraEditors.XtraForm
    {
        #region *** Properties ***

        /// <summary>
        /// Only the exception overload sets these two fields, and only when showDetail is true;
        /// cmdDetail_Click passes them to the detail dialog, and otherwise they stay null and
        /// false.
        /// </summary>
        private Exception m_ex = null;
        private bool m_showStack = false;

        /// <summary>
        /// One value shared by all calls: the checkbox overload uses it to preset the checkbox and
        /// overwrites it after the dialog closes.
        /// </summary>
        public static bool DoNotShowNextTime { get; set; }

        #endregion
        #region *** Component Designer generated code ***
        private System.ComponentModel.IContainer components;
        #endregion
        #region *** Variables ***
        private DevExpress.XtraEditors.PanelControl ctrlPanelMessage;
        private DevExpress.XtraEditors.LabelControl ctrlTitle;
        private System.Windows.Forms.PictureBox ctrlImage;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.XtraEditors.PanelControl ctrlPanelDetail;
        private DevExpress.XtraEditors.SimpleButton cmdClose;
        private DevExpress.XtraEditors.MemoEdit ctrlDetail;
        private DevExpress.XtraEditors.MemoEdit ctrlMessage;
        private DevExpress.XtraEditors.SimpleButton cmdDetail;
        private CheckBox checkBox_DoNotShowNextTime;
        #endregion
        #region *** Constructor/Destructor ***

        private FormMessage()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            if (this.ParentForm == null)
            {
                this.StartPosition = FormStartPosition.CenterScreen;
            }
        }
        #endregion
        #region *** FormMessage Methods ***

        /// <summary>
        /// The ex argument must not be null, because its Message is read unconditionally. showStack
        /// chooses between filling the inline panel with the stack trace and hiding that panel.
        /// showDetail controls whether the Detail button is shown and whether the exception is
        /// stored for it.
        /// </summary>
        internal static void ShowForm(string formTitle, Image icon, string title, Exception ex, bool showDetail, bool showStack)
        {
            using (FormMessage frm = new FormMessage())
            {
                frm.Text = formTitle;
                frm.ctrlImage.Image = icon;
                frm.cmdClose.Text = Properties.Resources.FormMessageClose;
                frm.cmdDetail.Text = Properties.Resources.FormMessageDetail;
                frm.ctrlTitle.Text = title;
                frm.ctrlMessage.Text = ex.Message;
                if (showStack)
                    frm.ctrlDetail.Text = ex.StackTrace;
                else
                {
                    frm.ctrlPanelDetail.Visible = false;
                    // This removes the hidden panel's height from the form, so a form 300 high
                    // with a 120-high panel becomes 180.
                    frm.Height -= frm.ctrlPanelDetail.Height;
                }
                if (showDetail)
                {
                    frm.cmdDetail.Visible = true;
                    frm.m_ex = ex;
                    frm.m_showStack = showStack;
                }
                else
                    frm.cmdDetail.Visible = false;

                frm.ShowDialog();
            }
        }

        /// <summary>
        /// This is the sized variant: x and y give the final width and height of the dialog.
        /// </summary>
        internal static void ShowForm(string formTitle, Image icon, string title, string message, string detail, int x, int y)
        {
            using (FormMessage frm = new FormMessage())
            {
                frm.Text = formTitle;
                frm.ctrlImage.Image = icon;
                frm.cmdClose.Text = Properties.Resources.FormMessageClose;
                frm.ctrlTitle.Text = title;
                frm.ctrlMessage.Text = message;
                if (String.IsNullOrEmpty(detail))
                {
                    frm.ctrlPanelDetail.Visible = false;
                    frm.Height -= frm.ctrlPanelDetail.Height;
                }
                else
                    frm.ctrlDetail.Text = detail;
                // The final height comes from y alone and replaces the height set above. It is y
                // when there is detail, or y minus the panel height when there is none, so y = 400
                // with a 120-high panel gives 280.
                frm.Height = String.IsNullOrEmpty(detail) ? y - frm.ctrlPanelDetail.Height : y;
                frm.Width = x;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// The checkbox is shown only when showDoNotShowNextTimeButton is true, and it then starts
        /// from the current value of the shared flag.
        /// </summary>
        internal static void ShowForm(string formTitle, Image icon, string title, string message, string detail, bool showDoNotShowNextTimeButton = false, string cbLabel = null)
        {
            using (FormMessage frm = new FormMessage())
            {
                if (showDoNotShowNextTimeButton)
                {
                   frm.checkBox_DoNotShowNextTime.Visible = showDoNotShowNextTimeButton;
                   frm.checkBox_DoNotShowNextTime.Checked = FormMessage.DoNotShowNextTime;
                }
                
                frm.Text = formTitle;
                frm.ctrlImage.Image = icon;
                frm.cmdClose.Text = Properties.Resources.FormMessageClose;
                frm.ctrlTitle.Text = title;
                frm.ctrlMessage.Text = message;

                // When cbLabel is null or empty, the checkbox keeps the label it got from the
                // resources.
                if (!string.IsNullOrEmpty(cbLabel))
                {
                    frm.checkBox_DoNotShowNextTime.Text = cbLabel;
                }

                if (String.IsNullOrEmpty(detail))
                {
                    frm.ctrlPanelDetail.Visible = false;
                    frm.Height -= frm.ctrlPanelDetail.Height;
                }
                else
                    frm.ctrlDetail.Text = detail;

                frm.ShowDialog();

                // The flag is recomputed after the dialog closes. Any call through this overload
                // with the checkbox off resets it to false, so a later ShowFormWithCB call starts
                // unchecked.
                FormMessage.DoNotShowNextTime = showDoNotShowNextTimeButton && frm.checkBox_DoNotShowNextTime.Checked;
            }
        }

        /// <summary>
        /// This always shows the checkbox and returns the user's final choice, read back from the
        /// shared flag.
        /// </summary>
        internal static bool ShowFormWithCB(string formTitle, Image icon, string title, string message, string detail, string cbLabel)
        {
            FormMessage.ShowForm(formTitle, icon, title, message, detail, true, cbLabel);
            return FormMessage.DoNotShowNextTime;
        }

        #endregion
        #region *** FormMessage events ***

        private void cmdDetail_Click(object sender, EventArgs e)
        {
            using (FormMessageDetail frmDetail = new FormMessageDetail(m_ex, m_showStack))
            {
                frmDetail.ShowDialog();
            }
        }
        #endregion
        #region *** Form events ***

        private void FormMessage_Load(object sender, System.EventArgs e)
        {
            this.TopMost = true;
        }
        private void FormMessage_Shown(object sender, EventArgs e)
        {
        }

        #endregion
        #region *** Dispose ***
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed cleanup is done here: components owns defaultLookAndFeel1, which
            // InitializeComponent created with it.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region *** Designer generated code ***
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
          this.components = new System.ComponentModel.Container();
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMessage));
          this.ctrlPanelMessage = new DevExpress.XtraEditors.PanelControl();
          this.ctrlMessage = new DevExpress.XtraEditors.MemoEdit();
          this.checkBox_DoNotShowNextTime = new System.Windows.Forms.CheckBox();
          this.ctrlTitle = new DevExpress.XtraEditors.LabelControl();
          this.ctrlImage = new System.Windows.Forms.PictureBox();
          this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
          this.ctrlPanelDetail = new DevExpress.XtraEditors.PanelControl();
          this.ctrlDetail = new DevExpress.XtraEditors.MemoEdit();
          this.cmdClose = new DevExpress.XtraEditors.SimpleButton();
          this.cmdDetail = new DevExpress.XtraEditors.SimpleButton();
          ((System.ComponentModel.ISupportInitialize)(this.ctrlPanelMessage)).BeginInit();
          this.ctrlPanelMessage.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.ctrlMessage.Properties)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.ctrlImage)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.ctrlPanelDetail)).BeginInit();
          this.ctrlPanelDetail.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.ctrlDetail.Properties)).BeginInit();
          this.SuspendLayout();
          // 
          // ctrlPanelMessage
          // 
          resources.ApplyResources(this.ctrlPanelMessage, "ctrlPanelMessage");
          this.ctrlPanelMessage.Controls.Add(this.ctrlMessage);
          this.ctrlPanelMessage.Controls.Add(this.checkBox_DoNotShowNextTime);
          this.ctrlPanelMessage.Controls.Add(this.ctrlTitle);
          this.ctrlPanelMessage.Controls.Add(this.ctrlImage);
          this.ctrlPanelMessage.Name = "ctrlPanelMessage";
          // 
          // ctrlMessage
          // 
          resources.ApplyResources(this.ctrlMessage, "ctrlMessage");
          this.ctrlMessage.Name = "ctrlMessage";
          this.ctrlMessage.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ctrlMessage.Properties.Appearance.BackColor")));
          this.ctrlMessage.Properties.Appearance.Options.UseBackColor = true;
          this.ctrlMessage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
          this.ctrlMessage.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
          // 
          // checkBox_DoNotShowNextTime
          // 
          resources.ApplyResources(this.checkBox_DoNotShowNextTime, "checkBox_DoNotShowNextTime");
          this.checkBox_DoNotShowNextTime.Name = "checkBox_DoNotShowNextTime";
          this.checkBox_DoNotShowNextTime.UseVisualStyleBackColor = true;
          // 
          // ctrlTitle
          // 
          this.ctrlTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ctrlTitle.Appearance.Font")));
          this.ctrlTitle.Appearance.Options.UseFont = true;
          resources.ApplyResources(this.ctrlTitle, "ctrlTitle");
          this.ctrlTitle.Name = "ctrlTitle";
          // 
          // ctrlImage
          // 
          resources.ApplyResources(this.ctrlImage, "ctrlImage");
          this.ctrlImage.Name = "ctrlImage";
          this.ctrlImage.TabStop = false;
          // 
          // defaultLookAndFeel1
          // 
          this.defaultLookAndFeel1.LookAndFeel.SkinName = "Blue";
          // 
          // ctrlPanelDetail
          // 
          resources.ApplyResources(this.ctrlPanelDetail, "ctrlPanelDetail");
          this.ctrlPanelDetail.Controls.Add(this.ctrlDetail);
          this.ctrlPanelDetail.Name = "ctrlPanelDetail";
          // 
          // ctrlDetail
          // 
          resources.ApplyResources(this.ctrlDetail, "ctrlDetail");
          this.ctrlDetail.Name = "ctrlDetail";
          this.ctrlDetail.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
          this.ctrlDetail.Properties.ReadOnly = true;
          this.ctrlDetail.TabStop = false;
          // 
          // cmdClose
          // 
          resources.ApplyResources(this.cmdClose, "cmdClose");
          this.cmdClose.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cmdClose.Appearance.Font")));
          this.cmdClose.Appearance.Options.UseFont = true;
          this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
          this.cmdClose.Name = "cmdClose";
          // 
          // cmdDetail
          // 
          resources.ApplyResources(this.cmdDetail, "cmdDetail");
          this.cmdDetail.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cmdDetail.Appearance.Font")));
          this.cmdDetail.Appearance.Options.UseFont = true;
          this.cmdDetail.DialogResult = System.Windows.Forms.DialogResult.None;
          this.cmdDetail.Name = "cmdDetail";
          this.cmdDetail.Click += new System.EventHandler(this.cmdDetail_Click);
          // 
          // FormMessage
          // 
          this.AcceptButton = this.cmdClose;
          this.Appearance.Options.UseFont = true;
          resources.ApplyResources(this, "$this");
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.CancelButton = this.cmdClose;
          this.ControlBox = false;
          this.Controls.Add(this.cmdDetail);
          this.Controls.Add(this.cmdClose);
          this.Controls.Add(this.ctrlPanelDetail);
          this.Controls.Add(this.ctrlPanelMessage);
          this.MaximizeBox = false;
          this.MinimizeBox = false;
          this.Name = "FormMessage";
          this.ShowInTaskbar = false;
          this.TopMost = true;
          this.Load += new System.EventHandler(this.FormMessage_Load);
          this.Shown += new System.EventHandler(this.FormMessage_Shown);
          ((System.ComponentModel.ISupportInitialize)(this.ctrlPanelMessage)).EndInit();
          this.ctrlPanelMessage.ResumeLayout(false);
          this.ctrlPanelMessage.PerformLayout();
          ((System.ComponentModel.ISupportInitialize)(this.ctrlMessage.Properties)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.ctrlImage)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.ctrlPanelDetail)).EndInit();
          this.ctrlPanelDetail.ResumeLayout(false);
          ((System.ComponentModel.ISupportInitialize)(this.ctrlDetail.Properties)).EndInit();
          this.ResumeLayout(false);

        }
        #endregion
    }
}
