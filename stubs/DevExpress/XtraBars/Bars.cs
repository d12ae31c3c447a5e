// Stand-in for DevExpress.XtraBars (DevExpress WinForms suite): a bar manager whose visible bars are shown as
// tool strips in its dock controls; a click on a button raises the item's ItemClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Top }

    public class BarManager : Component, ISupportInitialize
    {
        private int m_initCount;

        public BarManager(IContainer container)
        {
            container?.Add(this);
            Bars.Changed += UpdateBars;
            DockControls.Changed += UpdateBars;
        }

        public ItemCollection<Bar> Bars { get; } = new ItemCollection<Bar>();
        public ItemCollection<BarDockControl> DockControls { get; } = new ItemCollection<BarDockControl>();
        public ItemCollection<BarItem> Items { get; } = new ItemCollection<BarItem>();
        public Control Form { get; set; }
        public int MaxItemId { get; set; }

        public void BeginInit() { m_initCount++; }

        public void EndInit()
        {
            m_initCount--;
            UpdateBars();
        }

        /// <summary>Shows the visible bars docked at the top in the top dock control.</summary>
        internal void UpdateBars()
        {
            if (m_initCount > 0)
                return;
            foreach (var bar in Bars)
                bar.Manager = this;
            foreach (var dockControl in DockControls)
                dockControl.Show(Bars.Where(b => b.Visible && b.DockStyle == BarDockStyle.Top && dockControl.Dock == DockStyle.Top));
        }
    }

    public class OptionsBar
    {
        public bool AllowRename { get; set; }
    }

    public class Bar
    {
        private bool m_visible = true;

        internal BarManager Manager { get; set; }

        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public OptionsBar OptionsBar { get; } = new OptionsBar();
        public ItemCollection<LinkPersistInfo> LinksPersistInfo { get; } = new ItemCollection<LinkPersistInfo>();

        public bool Visible
        {
            get { return m_visible; }
            set { m_visible = value; Manager?.UpdateBars(); }
        }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    /// <summary>A command of the bars; its tool strip button shows Caption, LargeGlyph and Hint.</summary>
    public class BarItem : Component
    {
        private string m_caption, m_hint;
        private bool m_enabled = true;
        private Image m_largeGlyph;

        internal ToolStripButton Button { get; }

        public BarItem()
        {
            Button = new ToolStripButton { TextImageRelation = TextImageRelation.ImageAboveText, ImageScaling = ToolStripItemImageScaling.None };
            Button.Click += (s, e) => ItemClick?.Invoke(this, new ItemClickEventArgs());
        }

        public string Name { get; set; }
        public int Id { get; set; }
        public event ItemClickEventHandler ItemClick;

        public string Caption
        {
            get { return m_caption; }
            set { m_caption = value; Button.Text = value; }
        }

        public string Hint
        {
            get { return m_hint; }
            set { m_hint = value; Button.ToolTipText = value; }
        }

        public bool Enabled
        {
            get { return m_enabled; }
            set { m_enabled = value; Button.Enabled = value; }
        }

        public Image LargeGlyph
        {
            get { return m_largeGlyph; }
            set { m_largeGlyph = value; Button.Image = value; }
        }
    }

    public class BarLargeButtonItem : BarItem { }

    public class ItemClickEventArgs : EventArgs
    {
        internal ItemClickEventArgs() { }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>The strip at a side of the form that holds the bars docked there; empty, it takes no room and is hidden
    /// (Mono fails to paint a tool strip of no height).</summary>
    public class BarDockControl : Control
    {
        private readonly ToolStrip m_strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, Visible = false };

        public BarDockControl() { Controls.Add(m_strip); }

        public BarManager Manager { get; set; }

        internal void Show(IEnumerable<Bar> bars)
        {
            m_strip.Items.Clear();
            foreach (var link in bars.SelectMany(b => b.LinksPersistInfo))
            {
                if (link.BeginGroup && m_strip.Items.Count > 0)
                    m_strip.Items.Add(new ToolStripSeparator());
                m_strip.Items.Add(link.Item.Button);
            }
            m_strip.Visible = m_strip.Items.Count > 0;
            // the height from the buttons: the strip's PreferredSize leaves out buttons it laid out into the overflow at height 0
            if (Dock == DockStyle.Top)
                Height = m_strip.Items.Count == 0 ? 0 : m_strip.Items.Cast<ToolStripItem>().Max(i => i.GetPreferredSize(Size.Empty).Height + i.Margin.Vertical) + m_strip.Padding.Vertical + 2;
        }
    }
}
