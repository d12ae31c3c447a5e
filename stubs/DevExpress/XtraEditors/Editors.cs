// Stand-in for the editors of DevExpress.XtraEditors (DevExpress WinForms suite). Each editor hosts the
// System.Windows.Forms control that does its job (TextBox, ComboBox, DateTimePicker, NumericUpDown, CheckBox,
// radio buttons, ProgressBar, CheckedListBox) and keeps its value in EditValue.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using ItemCheckEventArgs = DevExpress.XtraEditors.Controls.ItemCheckEventArgs;
using ItemCheckEventHandler = DevExpress.XtraEditors.Controls.ItemCheckEventHandler;

namespace DevExpress.XtraEditors
{
    /// <summary>A control that hosts one inner control and passes its input events on as its own.</summary>
    public class BaseControl : Control
    {
        internal BaseControl(Control inner)
        {
            SetStyle(ControlStyles.Selectable, false);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            Inner = inner;
            inner.Dock = DockStyle.Fill;
            Controls.Add(inner);
            inner.Click += (s, e) => OnClick(e);
            inner.DoubleClick += (s, e) => OnDoubleClick(e);
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
            ToolTipHelper.Attach(inner, () => ToolTipHelper.TextOf(SuperTip, ToolTip));
        }

        internal Control Inner { get; }

        public SuperToolTip SuperTip { get; set; }
        public string ToolTip { get; set; }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Inner.Focus();
        }

        protected override void OnTabStopChanged(EventArgs e)
        {
            base.OnTabStopChanged(e);
            Inner.TabStop = TabStop;
        }
    }

    /// <summary>Base of the editors: the value (EditValue), its events, the settings (Properties) and the error text.</summary>
    public class BaseEdit : BaseControl
    {
        private object m_editValue;
        private bool m_pushing;
        private ErrorProvider m_errorProvider;
        private string m_errorText;

        internal BaseEdit(RepositoryItem properties, Control inner) : base(inner)
        {
            Properties = properties;
            properties.OwnerEdit = this;
            Size = new Size(100, 20);
        }

        public RepositoryItem Properties { get; }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event EventHandler Modified;

        public object EditValue
        {
            get { return m_editValue; }
            set { ChangeValue(value, false); }
        }

        public override string Text
        {
            get { return Convert.ToString(m_editValue); }
            set { EditValue = value; }
        }

        /// <summary>The error shown by an icon beside the editor; empty hides it.</summary>
        public string ErrorText
        {
            get { return m_errorText; }
            set
            {
                m_errorText = value;
                if (m_errorProvider == null)
                    m_errorProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
                m_errorProvider.SetError(this, value ?? string.Empty);
            }
        }

        /// <summary>Sets the value; a change the user made may be refused by EditValueChanging.</summary>
        internal bool ChangeValue(object value, bool byUser)
        {
            if (Equals(value, m_editValue))
                return true;
            var args = new ChangingEventArgs(value);
            EditValueChanging?.Invoke(this, args);
            if (args.Cancel)
            {
                Push(ShowValue);
                return false;
            }
            m_editValue = args.NewValue;
            if (!byUser)
                Push(ShowValue);
            OnEditValueChanged();
            if (byUser)
                Modified?.Invoke(this, EventArgs.Empty);
            return true;
        }

        /// <summary>True while the inner control is changed by the editor itself.</summary>
        internal bool Pushing
        {
            get { return m_pushing; }
        }

        /// <summary>Called by the inner control when the user changed it.</summary>
        internal void UserChanged(object value)
        {
            if (!m_pushing)
                ChangeValue(value, true);
        }

        /// <summary>Runs a change of the inner control that must not count as the user's.</summary>
        internal void Push(Action action)
        {
            var pushing = m_pushing;
            m_pushing = true;
            try { action(); }
            finally { m_pushing = pushing; }
        }

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Shows EditValue in the inner control.</summary>
        internal virtual void ShowValue() { }

        /// <summary>Applies the Properties to the inner control.</summary>
        internal virtual void ApplyProperties() { }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            if (Inner is TextBoxBase && BackColor.A == 255)
                Inner.BackColor = BackColor;
        }
    }

    public class TextEdit : BaseEdit
    {
        private readonly TextBox m_textBox;
        private string m_validText = string.Empty;

        public TextEdit() : this(new RepositoryItemTextEdit(), new TextBox()) { }

        internal TextEdit(RepositoryItemTextEdit properties, TextBox textBox) : base(properties, textBox)
        {
            m_textBox = textBox;
            textBox.TextChanged += TextBox_TextChanged;
        }

        public new RepositoryItemTextEdit Properties
        {
            get { return (RepositoryItemTextEdit)base.Properties; }
        }

        public override string Text
        {
            get { return m_textBox.Text; }
            set { EditValue = value; }
        }

        public void SelectAll() { m_textBox.SelectAll(); }

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            if (Pushing)
                return;
            var mask = Properties.Mask;
            // The suite's RegEx mask accepts a partial entry that could still grow into a match,
            // and it honours PlaceHolder and AutoComplete. Here each change must match the whole
            // expression, or the text goes back to the last text that matched; the placeholder and
            // auto-complete settings are never read.
            if (mask.MaskType == MaskType.RegEx && m_textBox.Text.Length > 0
                && !Regex.IsMatch(m_textBox.Text, "^(?:" + mask.EditMask + ")$"))
            {
                if (mask.BeepOnError)
                    SystemSounds.Beep.Play();
                Push(() => m_textBox.Text = m_validText);
                m_textBox.SelectionStart = m_validText.Length;
                return;
            }
            m_validText = m_textBox.Text;
            UserChanged(m_textBox.Text);
        }

        internal override void ShowValue()
        {
            m_textBox.Text = m_validText = Convert.ToString(EditValue);
        }

        internal override void ApplyProperties()
        {
            m_textBox.ReadOnly = Properties.ReadOnly;
            // In the suite, a MaxLength of 0 means no limit. Here it becomes 32767, the TextBox
            // default, so longer text is cut off.
            m_textBox.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
            m_textBox.PasswordChar = Properties.PasswordChar;
        }
    }

    public class MemoEdit : TextEdit
    {
        private readonly TextBox m_textBox;

        public MemoEdit() : this(new TextBox { Multiline = true, AcceptsReturn = true }) { }

        private MemoEdit(TextBox textBox) : base(new RepositoryItemMemoEdit(), textBox)
        {
            m_textBox = textBox;
            ApplyProperties();
        }

        public new RepositoryItemMemoEdit Properties
        {
            get { return (RepositoryItemMemoEdit)base.Properties; }
        }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            m_textBox.ScrollBars = Properties.ScrollBars;
            m_textBox.BorderStyle = Properties.BorderStyle == BorderStyles.NoBorder ? BorderStyle.None : BorderStyle.Fixed3D;
        }
    }

    /// <summary>A text editor with buttons at its right that raise ButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        private readonly TextBox m_textBox;
        private readonly Panel m_buttons = new Panel { Dock = DockStyle.Right, Width = 0 };

        public ButtonEdit() : this(new TextBox()) { }

        private ButtonEdit(TextBox textBox) : base(new RepositoryItemButtonEdit(), textBox)
        {
            m_textBox = textBox;
            Controls.Add(m_buttons);
        }

        public new RepositoryItemButtonEdit Properties
        {
            get { return (RepositoryItemButtonEdit)base.Properties; }
        }

        public event ButtonPressedEventHandler ButtonClick;

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            m_textBox.ReadOnly = Properties.ReadOnly || Properties.TextEditStyle == TextEditStyles.DisableTextEditor;
            m_buttons.Controls.Clear();
            foreach (var editorButton in Properties.Buttons.Reverse())
            {
                var button = new Button { Text = editorButton.Glyph, Dock = DockStyle.Left, Width = 22, TabStop = false };
                button.Click += (s, e) => ButtonClick?.Invoke(this, new ButtonPressedEventArgs());
                m_buttons.Controls.Add(button);
            }
            m_buttons.Width = 22 * Properties.Buttons.Count;
        }
    }

    public class ComboBoxEdit : BaseEdit
    {
        private readonly ComboBox m_comboBox;

        public ComboBoxEdit() : this(new ComboBox()) { }

        private ComboBoxEdit(ComboBox comboBox) : base(new RepositoryItemComboBox(), comboBox)
        {
            m_comboBox = comboBox;
            comboBox.SelectedIndexChanged += (s, e) => { if (comboBox.SelectedIndex >= 0) UserChanged(comboBox.SelectedItem); };
            comboBox.TextChanged += (s, e) => { if (comboBox.SelectedIndex < 0) UserChanged(comboBox.Text); };
        }

        public new RepositoryItemComboBox Properties
        {
            get { return (RepositoryItemComboBox)base.Properties; }
        }

        public int SelectedIndex
        {
            get { return Properties.Items.IndexOf(EditValue); }
            set { EditValue = value >= 0 ? Properties.Items[value] : null; }
        }

        public object SelectedItem
        {
            get { return SelectedIndex >= 0 ? EditValue : null; }
        }

        public override string Text
        {
            get { return m_comboBox.Text; }
            set { EditValue = value; }
        }

        internal override void ShowValue()
        {
            m_comboBox.SelectedIndex = SelectedIndex;
            if (SelectedIndex < 0 && m_comboBox.DropDownStyle != ComboBoxStyle.DropDownList)
                m_comboBox.Text = Convert.ToString(EditValue);
        }

        internal override void ApplyProperties()
        {
            Push(() =>
            {
                m_comboBox.DropDownStyle = Properties.TextEditStyle == TextEditStyles.DisableTextEditor ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
                // ReadOnly disables and greys the whole combo box here, while the suite's
                // read-only editor stays enabled and only refuses changes.
                m_comboBox.Enabled = !Properties.ReadOnly;
                m_comboBox.Items.Clear();
                m_comboBox.Items.AddRange(Properties.Items.ToArray());
                ShowValue();
            });
        }
    }

    public class DateEdit : BaseEdit
    {
        private readonly DateTimePicker m_picker;

        public DateEdit() : this(new DateTimePicker { Format = DateTimePickerFormat.Short }) { }

        private DateEdit(DateTimePicker picker) : base(new RepositoryItemDateEdit(), picker)
        {
            m_picker = picker;
            picker.ValueChanged += (s, e) =>
            {
                if (Pushing)
                    return;
                picker.Format = DateTimePickerFormat.Short;
                UserChanged(picker.Value);
            };
        }

        public new RepositoryItemDateEdit Properties
        {
            get { return (RepositoryItemDateEdit)base.Properties; }
        }

        public event EventHandler DateTimeChanged;

        public DateTime DateTime
        {
            get { return EditValue is DateTime value ? value : DateTime.MinValue; }
            set { EditValue = value; }
        }

        public override string Text
        {
            get { return EditValue is DateTime value ? value.ToString("d") : string.Empty; }
            set { EditValue = string.IsNullOrEmpty(value) ? (object)null : DateTime.Parse(value); }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            DateTimeChanged?.Invoke(this, EventArgs.Empty);
        }

        internal override void ShowValue()
        {
            if (EditValue is DateTime value)
            {
                m_picker.Format = DateTimePickerFormat.Short;
                m_picker.Value = value < m_picker.MinDate ? m_picker.MinDate : value > m_picker.MaxDate ? m_picker.MaxDate : value;
            }
            else
            {
                m_picker.Format = DateTimePickerFormat.Custom;
                m_picker.CustomFormat = " ";
            }
        }

        /// <summary>MinValue and MaxValue bound the calendar; DateTime.MinValue means no bound.</summary>
        internal override void ApplyProperties()
        {
            Push(() =>
            {
                var min = Properties.MinValue > DateTimePicker.MinimumDateTime ? Properties.MinValue : DateTimePicker.MinimumDateTime;
                var max = Properties.MaxValue > DateTimePicker.MinimumDateTime ? Properties.MaxValue : DateTimePicker.MaximumDateTime;
                m_picker.MaxDate = DateTimePicker.MaximumDateTime;
                m_picker.MinDate = min;
                m_picker.MaxDate = max < min ? min : max;
                // As with the combo box, ReadOnly disables the picker here, while the suite keeps
                // a read-only editor enabled.
                m_picker.Enabled = !Properties.ReadOnly;
                ShowValue();
            });
        }
    }

    public class SpinEdit : BaseEdit
    {
        private readonly NumericUpDown m_upDown;

        public SpinEdit() : this(new NumericUpDown()) { }

        private SpinEdit(NumericUpDown upDown) : base(new RepositoryItemSpinEdit(), upDown)
        {
            m_upDown = upDown;
            upDown.ValueChanged += (s, e) => UserChanged(upDown.Value);
            EditValue = 0m;
        }

        public new RepositoryItemSpinEdit Properties
        {
            get { return (RepositoryItemSpinEdit)base.Properties; }
        }

        public decimal Value
        {
            get { return Convert.ToDecimal(EditValue ?? 0m); }
            set { EditValue = value; }
        }

        internal override void ShowValue()
        {
            m_upDown.Value = Math.Max(m_upDown.Minimum, Math.Min(m_upDown.Maximum, Value));
        }

        /// <summary>A MaxValue of 0 means no upper bound, as in the suite.</summary>
        internal override void ApplyProperties()
        {
            Push(() =>
            {
                // The lower bound is fixed at 0, so a negative EditValue is shown as 0. The
                // suite's SpinEdit instead takes its MinValue, and leaves the value unbounded when
                // MinValue and MaxValue are both 0.
                m_upDown.Minimum = 0;
                m_upDown.Maximum = Properties.MaxValue > 0 ? Properties.MaxValue : decimal.MaxValue;
                m_upDown.Increment = Properties.Increment;
                m_upDown.DecimalPlaces = Properties.IsFloatValue ? 2 : 0;
                m_upDown.ReadOnly = Properties.ReadOnly;
                ShowValue();
            });
        }
    }

    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox m_checkBox;

        public CheckEdit() : this(new CheckBox()) { }

        private CheckEdit(CheckBox checkBox) : base(new RepositoryItemCheckEdit(), checkBox)
        {
            m_checkBox = checkBox;
            checkBox.CheckedChanged += (s, e) => UserChanged(checkBox.Checked);
            EditValue = false;
        }

        public new RepositoryItemCheckEdit Properties
        {
            get { return (RepositoryItemCheckEdit)base.Properties; }
        }

        public event EventHandler CheckedChanged;

        public bool Checked
        {
            get { return EditValue is bool value && value; }
            set { EditValue = value; }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
        }

        internal override void ShowValue()
        {
            m_checkBox.Checked = Checked;
        }

        internal override void ApplyProperties()
        {
            m_checkBox.Text = Properties.Caption;
            m_checkBox.AutoCheck = !Properties.ReadOnly;
            if (Properties.AutoWidth)
                Width = m_checkBox.PreferredSize.Width;
        }
    }

    /// <summary>Radio buttons, one per item; EditValue is the value of the checked item.</summary>
    public class RadioGroup : BaseEdit
    {
        private readonly Panel m_panel;
        private readonly List<RadioButton> m_buttons = new List<RadioButton>();

        public RadioGroup() : this(new Panel()) { }

        private RadioGroup(Panel panel) : base(new RepositoryItemRadioGroup(), panel)
        {
            m_panel = panel;
            panel.Resize += (s, e) => LayoutButtons();
        }

        public new RepositoryItemRadioGroup Properties
        {
            get { return (RepositoryItemRadioGroup)base.Properties; }
        }

        internal override void ShowValue()
        {
            for (var i = 0; i < m_buttons.Count; i++)
                m_buttons[i].Checked = Equals(Properties.Items[i].Value, EditValue);
        }

        internal override void ApplyProperties()
        {
            Push(() =>
            {
                m_panel.Controls.Clear();
                m_buttons.Clear();
                foreach (var item in Properties.Items)
                {
                    var value = item.Value;
                    var button = new RadioButton { Text = item.Description, AutoCheck = !Properties.ReadOnly };
                    button.CheckedChanged += (s, e) => { if (button.Checked) UserChanged(value); };
                    m_buttons.Add(button);
                    m_panel.Controls.Add(button);
                }
                LayoutButtons();
                ShowValue();
            });
        }

        /// <summary>Items share the space: one column when it is high enough, one row otherwise.</summary>
        private void LayoutButtons()
        {
            var count = m_buttons.Count;
            if (count == 0)
                return;
            var size = m_panel.ClientSize;
            var vertical = size.Height >= count * 20;
            for (var i = 0; i < count; i++)
            {
                m_buttons[i].Bounds = vertical
                    ? new Rectangle(4, i * size.Height / count, size.Width - 4, size.Height / count)
                    : new Rectangle(4 + i * size.Width / count, 0, size.Width / count - 4, size.Height);
            }
        }
    }

    public class ProgressBarControl : BaseEdit
    {
        private readonly ProgressBar m_progressBar;

        public ProgressBarControl() : this(new ProgressBar()) { }

        private ProgressBarControl(ProgressBar progressBar) : base(new RepositoryItemProgressBar(), progressBar)
        {
            m_progressBar = progressBar;
            EditValue = 0;
        }

        public new RepositoryItemProgressBar Properties
        {
            get { return (RepositoryItemProgressBar)base.Properties; }
        }

        public int Position
        {
            get { return Convert.ToInt32(EditValue ?? 0); }
            set { EditValue = value; }
        }

        internal override void ShowValue()
        {
            m_progressBar.Value = Math.Max(m_progressBar.Minimum, Math.Min(m_progressBar.Maximum, Position));
        }

        internal override void ApplyProperties()
        {
            // Only Maximum is applied. The suite's progress bar also takes a Minimum from its
            // properties, while here the ProgressBar keeps its own minimum of 0.
            m_progressBar.Maximum = Properties.Maximum;
            ShowValue();
        }
    }

    /// <summary>A list of items with check boxes; ItemCheck is raised after an item's state changed.</summary>
    public class CheckedListBoxControl : BaseControl, ISupportInitialize
    {
        private readonly CheckedListBox m_listBox;
        private bool m_filling;

        public CheckedListBoxControl() : this(new CheckedListBox { CheckOnClick = true }) { }

        private CheckedListBoxControl(CheckedListBox listBox) : base(listBox)
        {
            m_listBox = listBox;
            Items.Changed += FillList;
            listBox.ItemCheck += ListBox_ItemCheck;
        }

        public ItemCollection<CheckedListBoxItem> Items { get; } = new ItemCollection<CheckedListBoxItem>();

        public List<CheckedListBoxItem> CheckedItems
        {
            get { return Items.Where(i => i.CheckState == CheckState.Checked).ToList(); }
        }

        public event ItemCheckEventHandler ItemCheck;

        /// <summary>
        /// Both are empty here, so the list is refilled on every change of Items. In the suite,
        /// changes made between BeginInit and EndInit are held back until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        private void FillList()
        {
            m_filling = true;
            m_listBox.Items.Clear();
            foreach (var item in Items)
                m_listBox.Items.Add(item, item.CheckState);
            m_filling = false;
        }

        private void ListBox_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            if (m_filling)
                return;
            Items[e.Index].CheckState = e.NewValue;
            ItemCheck?.Invoke(this, new ItemCheckEventArgs());
        }
    }
}
