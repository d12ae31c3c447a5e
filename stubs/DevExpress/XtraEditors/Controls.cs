// Stand-in for DevExpress.XtraEditors.Controls and DevExpress.XtraEditors.Mask (DevExpress WinForms suite):
// editor buttons, items of the list editors, enums and event arguments of the editors.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Ellipsis, Combo, Delete }

    public enum BorderStyles { Default, NoBorder, Flat }

    public enum PopupBorderStyles { Default, NoBorder }

    public enum TextEditStyles { Standard, DisableTextEditor }

    public enum StyleIndeterminate { Unchecked, Grayed }

    /// <summary>A button shown at the right of a button editor.</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }

        public EditorButton(ButtonPredefines kind) { Kind = kind; }

        internal ButtonPredefines Kind { get; }

        internal string Glyph
        {
            get { return Kind == ButtonPredefines.Delete ? "×" : Kind == ButtonPredefines.Combo ? "▼" : "…"; }
        }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }

        public object Value { get; set; }
        public string Description { get; set; }
    }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
            ImageIndex = imageIndex;
        }

        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; }
    }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem(object value, string description, CheckState checkState)
        {
            Value = value;
            Description = description;
            CheckState = checkState;
        }

        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }

        public override string ToString() { return Description; }
    }

    /// <summary>
    /// The suite's ButtonPressedEventArgs carries the pressed EditorButton in its Button property.
    /// These arguments carry nothing, so a handler here cannot tell which button was clicked.
    /// </summary>
    public class ButtonPressedEventArgs : EventArgs
    {
        internal ButtonPressedEventArgs() { }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        internal ChangingEventArgs(object newValue) { NewValue = newValue; }

        public object NewValue { get; set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    /// <summary>
    /// The suite's ItemCheckEventArgs gives the item's Index and its new State. This stub gives
    /// neither, so a handler must read the items itself.
    /// </summary>
    public class ItemCheckEventArgs : EventArgs
    {
        internal ItemCheckEventArgs() { }
    }

    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, RegEx }

    public enum AutoCompleteType { Default, None, Optimistic }

    /// <summary>Input mask of a text editor; a RegEx mask refuses input that the expression does not match.</summary>
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = string.Empty;
        public AutoCompleteType AutoComplete { get; set; }
        public bool BeepOnError { get; set; }
        public char PlaceHolder { get; set; } = '_';
        public bool ShowPlaceHolders { get; set; } = true;
    }
}
