// Stand-in for DevExpress.Utils (DevExpress WinForms suite): appearances, display formats, super tooltips,
// behaviors and menu items, built on System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }

    /// <summary>
    /// This enum has no Near member, unlike the suite's HorzAlignment, which has Default, Near,
    /// Center and Far.
    /// </summary>
    public enum HorzAlignment { Default, Center, Far }

    public enum FormatType { None, Numeric, DateTime, Custom }

    /// <summary>How a value is shown as text.</summary>
    public class FormatInfo
    {
        public string FormatString { get; set; } = string.Empty;
        public FormatType FormatType { get; set; }

        internal string Format(object value)
        {
            if (value == null || value == DBNull.Value)
                return string.Empty;
            if (FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString) && value is IFormattable formattable)
                return formattable.ToString(FormatString, CultureInfo.CurrentCulture);
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    /// <summary>Font, colours and alignment; set on a control they are applied to it at once.</summary>
    public class AppearanceObject
    {
        private readonly Control m_owner;
        private Font m_font;
        private Color m_foreColor, m_backColor;

        public AppearanceObject() { }

        internal AppearanceObject(Control owner) { m_owner = owner; }

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public LinearGradientMode GradientMode { get; set; }
        public Image Image { get; set; }

        public Font Font
        {
            get { return m_font ?? m_owner?.Font; }
            set { m_font = value; Options.UseFont = true; if (m_owner != null) m_owner.Font = value; }
        }

        public Color ForeColor
        {
            get { return m_foreColor; }
            set { m_foreColor = value; Options.UseForeColor = true; if (m_owner != null) m_owner.ForeColor = value; }
        }

        public Color BackColor
        {
            get { return m_backColor; }
            set { m_backColor = value; Options.UseBackColor = true; if (m_owner != null) m_owner.BackColor = value; }
        }

        /// <summary>The back colour as drawn: a gradient is shown as the mean of its two colours.</summary>
        internal Color ShownBackColor
        {
            get
            {
                if (BackColor2.IsEmpty || m_backColor.IsEmpty)
                    return m_backColor;
                return Color.FromArgb((m_backColor.R + BackColor2.R) / 2, (m_backColor.G + BackColor2.G) / 2, (m_backColor.B + BackColor2.B) / 2);
            }
        }

        /// <summary>Applies the colours and font that were set to a grid cell style.</summary>
        internal void ApplyTo(DataGridViewCellStyle style)
        {
            if (Options.UseBackColor && !m_backColor.IsEmpty)
                style.BackColor = ShownBackColor;
            if (Options.UseForeColor && !m_foreColor.IsEmpty)
                style.ForeColor = m_foreColor;
            if (Options.UseFont && m_font != null)
                style.Font = m_font;
        }

        internal static DataGridViewContentAlignment ToAlignment(HorzAlignment alignment)
        {
            switch (alignment)
            {
                case HorzAlignment.Center: return DataGridViewContentAlignment.MiddleCenter;
                case HorzAlignment.Far: return DataGridViewContentAlignment.MiddleRight;
                default: return DataGridViewContentAlignment.MiddleLeft;
            }
        }
    }

    /// <summary>A collection of the suite's items (columns, buttons, pages, ...) that reports its changes.</summary>
    public class ItemCollection<T> : System.Collections.ObjectModel.Collection<T>
    {
        internal event Action Changed;

        public void AddRange(IEnumerable<T> items)
        {
            foreach (var item in items)
                Items.Add(item);
            Changed?.Invoke();
        }

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    public abstract class BaseToolTipItem
    {
        public string Text { get; set; }
    }

    public class ToolTipTitleItem : BaseToolTipItem { }

    public class ToolTipItem : BaseToolTipItem
    {
        public int LeftIndent { get; set; }
        public Image Image { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    /// <summary>A tooltip of several items (title, text), shown on hover as plain text.</summary>
    public class SuperToolTip
    {
        public List<BaseToolTipItem> Items { get; } = new List<BaseToolTipItem>();
        public DefaultBoolean AllowHtmlText { get; set; } = DefaultBoolean.Default;

        internal string GetText()
        {
            var text = string.Join(Environment.NewLine, Items.Select(i => (i.Text ?? string.Empty).Trim()));
            // This stub strips the tags and shows the text as a plain tooltip, whereas the suite
            // draws a formatted super tooltip and renders its HTML markup.
            return AllowHtmlText == DefaultBoolean.True ? Regex.Replace(text, "<[^>]+>", string.Empty) : text;
        }
    }

    /// <summary>Shows the tooltip text of a control (its ToolTip or SuperTip, read on each hover).</summary>
    internal static class ToolTipHelper
    {
        private static ToolTip s_toolTip;

        internal static void Attach(Control control, Func<string> text)
        {
            control.MouseEnter += (s, e) =>
            {
                if (s_toolTip == null)
                    s_toolTip = new ToolTip();
                s_toolTip.SetToolTip(control, text());
            };
        }

        internal static string TextOf(SuperToolTip superTip, string toolTip)
        {
            var text = superTip?.GetText();
            return string.IsNullOrEmpty(text) ? toolTip : text;
        }
    }
}

namespace DevExpress.Utils.Behaviors
{
    /// <summary>Holds behaviors attached to controls; the repo attaches none.</summary>
    public class BehaviorManager : Component, ISupportInitialize
    {
        public BehaviorManager(IContainer container) { container?.Add(this); }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.Utils.Menu
{
    /// <summary>A menu item shown in the grid's popup menus.</summary>
    public class DXMenuItem : IDisposable
    {
        public DXMenuItem(string caption) { Caption = caption; }

        internal string Caption { get; }
        public bool BeginGroup { get; set; }
        public event EventHandler Click;

        internal void PerformClick() { Click?.Invoke(this, EventArgs.Empty); }

        public void Dispose() { Click = null; }
    }

    public class DXPopupMenu : DXMenuItem
    {
        internal DXPopupMenu() : base(string.Empty) { }

        public List<DXMenuItem> Items { get; } = new List<DXMenuItem>();

        /// <summary>Shows the items as a context menu.</summary>
        internal void Show(Control control, Point location)
        {
            var strip = new ContextMenuStrip();
            foreach (var item in Items)
            {
                if (item.BeginGroup && strip.Items.Count > 0)
                    strip.Items.Add(new ToolStripSeparator());
                var menuItem = item;
                strip.Items.Add(item.Caption, null, (s, e) => menuItem.PerformClick());
            }
            strip.Show(control, location);
        }
    }
}
