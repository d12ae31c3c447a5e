// Stand-in for DevExpress.XtraEditors.Repository (DevExpress WinForms suite): the settings ("Properties") of the
// editors. A setting changed on an editor's Properties is applied to that editor at once.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        private AppearanceObject m_appearance;
        private bool m_readOnly;

        /// <summary>The editor whose settings these are (none for the grid's repository items).</summary>
        internal BaseEdit OwnerEdit { get; set; }

        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;

        public AppearanceObject Appearance
        {
            get { return m_appearance ?? (m_appearance = new AppearanceObject(OwnerEdit)); }
        }

        public bool ReadOnly
        {
            get { return m_readOnly; }
            set { m_readOnly = value; Changed(); }
        }

        /// <summary>Raised by the grid's in-place editors made from this item; the sender is the editor.</summary>
        public event EventHandler Modified;
        public event EventHandler Leave;

        internal void RaiseModified(object editor) { Modified?.Invoke(editor, EventArgs.Empty); }
        internal void RaiseLeave(object editor) { Leave?.Invoke(editor, EventArgs.Empty); }

        /// <summary>
        /// BeginInit does nothing in this stub, so each setting changed between BeginInit and
        /// EndInit still reaches the owner editor at once, and EndInit applies them all again. In
        /// DevExpress, such changes are held until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { Changed(); }

        internal void Changed() { OwnerEdit?.ApplyProperties(); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int m_maxLength;
        private char m_passwordChar;

        public int MaxLength { get { return m_maxLength; } set { m_maxLength = value; Changed(); } }
        public char PasswordChar { get { return m_passwordChar; } set { m_passwordChar = value; Changed(); } }
        public MaskProperties Mask { get; } = new MaskProperties();
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        private ScrollBars m_scrollBars = ScrollBars.Vertical;
        private BorderStyles m_borderStyle;

        public ScrollBars ScrollBars { get { return m_scrollBars; } set { m_scrollBars = value; Changed(); } }
        public BorderStyles BorderStyle { get { return m_borderStyle; } set { m_borderStyle = value; Changed(); } }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles m_textEditStyle;

        public RepositoryItemButtonEdit() { Buttons.Changed += Changed; }

        public ItemCollection<EditorButton> Buttons { get; } = new ItemCollection<EditorButton>();
        public TextEditStyles TextEditStyle { get { return m_textEditStyle; } set { m_textEditStyle = value; Changed(); } }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox() { Items.Changed += Changed; }

        public ItemCollection<object> Items { get; } = new ItemCollection<object>();
    }

    /// <summary>Shows a value by the image and text of its item (used as a grid column's editor).</summary>
    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public new ItemCollection<ImageComboBoxItem> Items { get; } = new ItemCollection<ImageComboBoxItem>();
        public ImageList SmallImages { get; set; }
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        private DateTime m_minValue, m_maxValue;

        public DateTime MinValue { get { return m_minValue; } set { m_minValue = value; Changed(); } }
        public DateTime MaxValue { get { return m_maxValue; } set { m_maxValue = value; Changed(); } }
        public PopupBorderStyles PopupBorderStyle { get; set; }
        public RepositoryItemButtonEdit CalendarTimeProperties { get; } = new RepositoryItemButtonEdit();
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private decimal m_increment = 1, m_maxValue;
        private bool m_isFloatValue = true;

        public decimal Increment { get { return m_increment; } set { m_increment = value; Changed(); } }
        public decimal MaxValue { get { return m_maxValue; } set { m_maxValue = value; Changed(); } }
        public bool IsFloatValue { get { return m_isFloatValue; } set { m_isFloatValue = value; Changed(); } }
        public FormatInfo EditFormat { get; } = new FormatInfo();
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string m_caption = string.Empty;
        private bool m_autoWidth;

        public string Caption { get { return m_caption; } set { m_caption = value; Changed(); } }
        public bool AutoWidth { get { return m_autoWidth; } set { m_autoWidth = value; Changed(); } }
        public StyleIndeterminate NullStyle { get; set; }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items.Changed += Changed; }

        public ItemCollection<RadioGroupItem> Items { get; } = new ItemCollection<RadioGroupItem>();
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        private int m_maximum = 100;

        public int Maximum { get { return m_maximum; } set { m_maximum = value; Changed(); } }
    }
}
