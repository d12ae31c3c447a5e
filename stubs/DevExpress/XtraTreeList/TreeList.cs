// Stand-in for DevExpress.XtraTreeList (DevExpress WinForms suite): a tree of nodes shown in columns, with
// format conditions. It is drawn by the grid's DataGridView surface; the first shown column carries the tree.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.StyleFormatConditions;

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// Imitates the DevExpress TreeList on the grid's DataGridView canvas. AppendNode stores each
    /// node's cell values by column index. RefreshRows flattens the visible nodes of expanded
    /// branches into a sorted list that answers the canvas's per-row value requests. The first
    /// shown column prefixes indentation and a +/− marker, which a click or double-click toggles.
    /// Changes between BeginInit and EndInit do not rebuild the layout until the outermost EndInit.
    /// </summary>
    public enum ShowButtonModeEnum { Default, ShowForFocusedRow }

    /// <summary>
    /// Editable and PopulateServiceColumns are only stored here and nothing reads them, whereas in
    /// DevExpress a false Editable stops cell editing.
    /// </summary>
    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool PopulateServiceColumns { get; set; }
    }

    public class TreeListOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }

    /// <summary>
    /// ShowIndicator and ShowVertLines are ignored in this stub, unlike DevExpress, which hides the
    /// indicator column or vertical lines when they are false.
    /// </summary>
    public class TreeListOptionsView
    {
        public bool ShowIndicator { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
    }

    public class TreeList : BaseControl, ISupportInitialize
    {
        private const string IndentText = "      ";
        private readonly GridCanvas m_canvas;
        private readonly List<TreeListNode> m_lines = new List<TreeListNode>();
        private List<TreeListColumn> m_shown = new List<TreeListColumn>();
        private int m_initCount;

        public TreeList() : this(new GridCanvas()) { }

        private TreeList(GridCanvas canvas) : base(canvas)
        {
            m_canvas = canvas;
            Nodes = new TreeListNodes(this);
            Columns.Changed += RefreshLayout;
            canvas.CellValueNeeded += Canvas_CellValueNeeded;
            canvas.CellFormatting += Canvas_CellFormatting;
            canvas.CellMouseClick += Canvas_CellMouseClick;
            canvas.CellMouseDoubleClick += (s, e) => { if (e.RowIndex >= 0 && e.RowIndex < m_lines.Count) Toggle(m_lines[e.RowIndex]); };
            Size = new Size(400, 200);
        }

        public ItemCollection<TreeListColumn> Columns { get; } = new ItemCollection<TreeListColumn>();
        public TreeListNodes Nodes { get; }
        public ItemCollection<StyleFormatCondition> FormatConditions { get; } = new ItemCollection<StyleFormatCondition>();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        /// <summary>
        /// Nothing reads ParentFieldName in this stub, so nodes come only from AppendNode, not from
        /// a bound data source.
        /// </summary>
        public string ParentFieldName { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }

        /// <summary>Adds a node whose cell values (by column index) are nodeData (an object[]).</summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            var node = new TreeListNode(this, parentNode, nodeData as object[] ?? new[] { nodeData });
            (parentNode?.Nodes ?? Nodes).Add(node);
            return node;
        }

        public void ExpandAll()
        {
            SetExpanded(Nodes, true);
            RefreshRows();
        }

        public void CollapseAll()
        {
            SetExpanded(Nodes, false);
            RefreshRows();
        }

        private static void SetExpanded(TreeListNodes nodes, bool expanded)
        {
            foreach (var node in nodes)
            {
                node.ExpandedValue = expanded;
                SetExpanded(node.Nodes, expanded);
            }
        }

        public void BeginInit() { m_initCount++; }

        public void EndInit()
        {
            m_initCount--;
            RefreshLayout();
        }

        private void RefreshLayout()
        {
            if (m_initCount > 0)
                return;
            m_canvas.Columns.Clear();
            m_shown = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            foreach (var column in m_shown)
            {
                m_canvas.AddColumn(column.Caption, column.Width, column.OptionsColumn.FixedWidth, false,
                    column.AppearanceHeader.Options.UseTextOptions ? column.AppearanceHeader.TextOptions.HAlignment : HorzAlignment.Default,
                    column.AppearanceCell.Options.UseTextOptions ? column.AppearanceCell.TextOptions.HAlignment : HorzAlignment.Default);
            }
            RefreshRows();
        }

        /// <summary>Lists the visible nodes of the expanded branches, siblings sorted by the columns' SortOrder.</summary>
        internal void RefreshRows()
        {
            if (m_initCount > 0 || m_canvas.Columns.Count == 0)
                return;
            m_lines.Clear();
            AddLines(Nodes);
            m_canvas.RowCount = m_lines.Count;
            m_canvas.Invalidate();
        }

        private void AddLines(IEnumerable<TreeListNode> nodes)
        {
            var sorted = nodes;
            foreach (var column in Columns.Where(c => c.SortOrder != SortOrder.None).Reverse())
            {
                var index = Columns.IndexOf(column);
                sorted = column.SortOrder == SortOrder.Ascending
                    ? sorted.OrderBy(n => n.GetValue(index), Comparer<object>.Create(ValueComparer.Compare))
                    : sorted.OrderByDescending(n => n.GetValue(index), Comparer<object>.Create(ValueComparer.Compare));
            }
            foreach (var node in sorted.Where(n => n.Visible).ToList())
            {
                m_lines.Add(node);
                if (node.Expanded)
                    AddLines(node.Nodes);
            }
        }

        private string Prefix(TreeListNode node)
        {
            return string.Concat(Enumerable.Repeat(IndentText, node.Level)) + (node.HasChildren ? node.Expanded ? "−  " : "+  " : "    ");
        }

        private void Toggle(TreeListNode node)
        {
            if (node.HasChildren)
                node.Expanded = !node.Expanded;
        }

        private void Canvas_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex >= m_lines.Count)
                return;
            var node = m_lines[e.RowIndex];
            var value = Convert.ToString(node.GetValue(Columns.IndexOf(m_shown[e.ColumnIndex])));
            e.Value = e.ColumnIndex == 0 ? Prefix(node) + value : value;
        }

        private void Canvas_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= m_lines.Count)
                return;
            var node = m_lines[e.RowIndex];
            foreach (var condition in FormatConditions.Where(c => c.Column == m_shown[e.ColumnIndex] && c.IsFit(node.GetValue(Columns.IndexOf(c.Column)))))
                condition.Appearance.ApplyTo(e.CellStyle);
        }

        /// <summary>A click on the +/− before the first column's text opens or closes the node.</summary>
        private void Canvas_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= m_lines.Count || e.ColumnIndex != 0)
                return;
            var node = m_lines[e.RowIndex];
            if (e.X < TextRenderer.MeasureText(Prefix(node), m_canvas.Font).Width + 4)
                Toggle(node);
        }
    }
}

namespace DevExpress.XtraTreeList.Data
{
    public enum UnboundColumnType { Bound, String }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn
    {
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; } = 75;
        public SortOrder SortOrder { get; set; }
        public Data.UnboundColumnType UnboundType { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNodes : ItemCollection<TreeListNode>
    {
        internal TreeListNodes(TreeList tree) { Changed += tree.RefreshRows; }
    }

    public class TreeListNode
    {
        private readonly TreeList m_tree;
        private readonly object[] m_values;
        private bool m_visible = true, m_expanded;

        internal TreeListNode(TreeList tree, TreeListNode parent, object[] values)
        {
            m_tree = tree;
            ParentNode = parent;
            m_values = values;
            Nodes = new TreeListNodes(tree);
        }

        internal TreeListNode ParentNode { get; }
        public TreeListNodes Nodes { get; }

        public bool HasChildren
        {
            get { return Nodes.Count > 0; }
        }

        internal int Level
        {
            get { return ParentNode == null ? 0 : ParentNode.Level + 1; }
        }

        public bool Visible
        {
            get { return m_visible; }
            set { m_visible = value; m_tree.RefreshRows(); }
        }

        /// <summary>
        /// Expanded is internal here, unlike the public DevExpress property, so outside code can
        /// only open branches with ExpandAll or by clicking.
        /// </summary>
        internal bool Expanded
        {
            get { return m_expanded; }
            set { m_expanded = value; m_tree.RefreshRows(); }
        }

        internal bool ExpandedValue
        {
            set { m_expanded = value; }
        }

        /// <summary>The value of the cell in the column of that index; null when the node has none.</summary>
        public object GetValue(int columnIndex)
        {
            return columnIndex >= 0 && columnIndex < m_values.Length ? m_values[columnIndex] : null;
        }
    }
}

namespace DevExpress.XtraTreeList.StyleFormatConditions
{
    /// <summary>Gives its appearance to the cells of Column whose value meets Condition with Value1.</summary>
    public class StyleFormatCondition
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public TreeListColumn Column { get; set; }
        public FormatConditionEnum Condition { get; set; }
        public object Value1 { get; set; }

        internal bool IsFit(object value)
        {
            // Only the Equal condition ever matches in this stub; DevExpress also evaluates
            // conditions such as Between, Greater and Less.
            return Condition == FormatConditionEnum.Equal && ValueComparer.Compare(value, Value1) == 0;
        }
    }
}
