// Stand-in for the forms, panels, labels, buttons and message box of DevExpress.XtraEditors (DevExpress
// WinForms suite), built on Form, UserControl, Panel, Label and Button.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Vertical }

    public enum ImageLocation { Default, MiddleLeft }

    public class FormIconOptions
    {
        private readonly Form m_form;

        internal FormIconOptions(Form form) { m_form = form; }

        public Icon Icon
        {
            get { return m_form.Icon; }
            set { m_form.Icon = value; }
        }
    }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            IconOptions = new FormIconOptions(this);
            Appearance = new AppearanceObject(this);
        }

        public FormIconOptions IconOptions { get; }
        public AppearanceObject Appearance { get; }
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl() { Appearance = new AppearanceObject(this); }

        public AppearanceObject Appearance { get; }
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            // This stub uses the standard Windows Forms MessageBox, not the suite's skinned
            // XtraMessageBox dialog.
            return MessageBox.Show(text, caption, buttons);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }
    }

    /// <summary>A label; by default it sizes itself to its text, Vertical wraps the text at its width.</summary>
    public class LabelControl : Label
    {
        private LabelAutoSizeMode m_autoSizeMode;

        public LabelControl()
        {
            AutoSize = true;
            Appearance = new AppearanceObject(this);
            ToolTipHelper.Attach(this, () => ToolTipHelper.TextOf(SuperTip, ToolTip));
        }

        public AppearanceObject Appearance { get; }
        public SuperToolTip SuperTip { get; set; }
        public string ToolTip { get; set; }

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return m_autoSizeMode; }
            set
            {
                m_autoSizeMode = value;
                AutoSize = value == LabelAutoSizeMode.Default;
                FitHeight();
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (Appearance.Options.UseTextOptions)
                TextAlign = (ContentAlignment)(int)AppearanceObject.ToAlignment(Appearance.TextOptions.HAlignment);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            FitHeight();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            FitHeight();
        }

        private void FitHeight()
        {
            if (m_autoSizeMode == LabelAutoSizeMode.Vertical && Width > 0)
                Height = TextRenderer.MeasureText(Text, Font, new Size(Width, 0), TextFormatFlags.WordBreak).Height + Padding.Vertical;
        }
    }

    public class SimpleButton : Button
    {
        private BorderStyles m_buttonStyle;
        private ImageLocation m_imageLocation;

        public SimpleButton()
        {
            Appearance = new AppearanceObject(this);
            ToolTipHelper.Attach(this, () => ToolTipHelper.TextOf(SuperTip, ToolTip));
        }

        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public SuperToolTip SuperTip { get; set; }
        public string ToolTip { get; set; }

        public BorderStyles ButtonStyle
        {
            get { return m_buttonStyle; }
            set { m_buttonStyle = value; FlatStyle = value == BorderStyles.Flat ? FlatStyle.Flat : FlatStyle.Standard; }
        }

        public ImageLocation ImageLocation
        {
            get { return m_imageLocation; }
            // Every value, Default included, puts the image left of the text in this stub. The
            // suite places the image where the chosen ImageLocation says.
            set
            {
                m_imageLocation = value;
                ImageAlign = ContentAlignment.MiddleLeft;
                TextImageRelation = TextImageRelation.ImageBeforeText;
            }
        }
    }

    /// <summary>A panel with a single border by default (none with BorderStyles.NoBorder).</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles m_borderStyle;

        public PanelControl()
        {
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public new BorderStyles BorderStyle
        {
            get { return m_borderStyle; }
            set
            {
                m_borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A panel with its Text in a caption bar at the top.</summary>
    public class GroupControl : PanelControl
    {
        private const int CaptionHeight = 20;

        public GroupControl()
        {
            Padding = new Padding(2, CaptionHeight + 2, 2, 2);
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var caption = new Rectangle(0, 0, ClientSize.Width, CaptionHeight);
            e.Graphics.FillRectangle(SystemBrushes.ControlDark, caption);
            var font = AppearanceCaption.Options.UseFont ? AppearanceCaption.Font : Font;
            // Only AppearanceCaption's font is used. The caption back and text colours are fixed
            // system colours here, unlike the suite, which applies AppearanceCaption's colours.
            TextRenderer.DrawText(e.Graphics, Text, font, new Rectangle(4, 0, caption.Width - 8, CaptionHeight), SystemColors.ControlLightLight,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }
    }

    public class XtraScrollableControl : Panel
    {
        public XtraScrollableControl() { AutoScroll = true; }
    }
}
