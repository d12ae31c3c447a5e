// Stand-in for DevExpress.XtraGrid.Views and DevExpress.XtraGrid.Menu (DevExpress WinForms suite): the grid
// view shows the rows of its grid's DataSource in its columns, sorted and grouped by SortInfo/GroupCount, with
// format rules, unbound columns (CustomUnboundColumnData), a detail level, in-place text editing, a column menu,
// a focused row and its layout saved to and restored from XML.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        private int m_initCount;

        public GridControl GridControl { get; set; }
        public string Name { get; set; }

        internal bool Initializing
        {
            get { return m_initCount > 0 || (GridControl?.Initializing ?? false); }
        }

        public void BeginInit() { m_initCount++; }

        public void EndInit()
        {
            m_initCount--;
            (this as Grid.GridView)?.Attach();
        }
    }

    /// <summary>
    /// These arguments carry no row handles in this stub. DevExpress gives PrevFocusedRowHandle and
    /// FocusedRowHandle here, so a handler in this stub has to read the view's FocusedRowHandle
    /// itself.
    /// </summary>
    public class FocusedRowChangedEventArgs : EventArgs
    {
        internal FocusedRowChangedEventArgs() { }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    /// <summary>Asks for the value of an unbound column in a row (IsGetData).</summary>
    public class CustomColumnDataEventArgs : EventArgs
    {
        /// <summary>
        /// In this stub the arguments name no column and no list index, and the view raises them
        /// only to read a value: IsGetData is always true and no write ever happens. DevExpress
        /// also passes Column and ListSourceRowIndex and raises the event with IsSetData when an
        /// unbound cell is edited.
        /// </summary>
        internal CustomColumnDataEventArgs(object row, bool isGetData)
        {
            Row = row;
            IsGetData = isGetData;
        }

        public object Row { get; }
        public bool IsGetData { get; }
        public object Value { get; set; }
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);
}

namespace DevExpress.XtraGrid.Menu
{
    public class GridViewMenu : DXPopupMenu
    {
        internal GridViewMenu() { }
    }

    /// <summary>The menu of a column header.</summary>
    public class GridViewColumnMenu : GridViewMenu
    {
        internal GridViewColumnMenu() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Only AutoExpandAllGroups, Editable and ReadOnly are read in this stub. AllowAddRows and
    /// AllowDeleteRows have no effect here, unlike DevExpress, where they allow or block adding and
    /// deleting rows.
    /// </summary>
    public class GridOptionsBehavior
    {
        public DefaultBoolean AllowAddRows { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowDeleteRows { get; set; } = DefaultBoolean.Default;
        public bool AutoExpandAllGroups { get; set; }
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    /// <summary>
    /// AllowFilter and AllowQuickHideColumns are not read in this stub, and the view has no
    /// filtering at all. The other four take effect only when the columns are rebuilt or a header
    /// is clicked.
    /// </summary>
    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }

    public class GridOptionsDetail
    {
        public bool ShowDetailTabs { get; set; } = true;
    }

    public class GridOptionsFilter
    {
        public bool UseNewCustomFilterDialog { get; set; }
    }

    public class OptionsLayoutGrid
    {
        public string LayoutVersion { get; set; } = string.Empty;
    }

    /// <summary>
    /// Only MultiSelect is read, and only when the columns are rebuilt. Focused-cell appearance and
    /// inverted selection are not applied in this stub, unlike DevExpress.
    /// </summary>
    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool InvertSelection { get; set; }
        public bool MultiSelect { get; set; }
    }

    /// <summary>
    /// Only ColumnAutoWidth, ShowColumnHeaders and ShowDetailButtons are read, and only when the
    /// layout or the data is rebuilt. No group panel, auto filter row or group-button option has
    /// any effect in this stub, unlike DevExpress, which shows those parts and applies option
    /// changes at once.
    /// </summary>
    public class GridOptionsView
    {
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowChildrenInGroupPanel { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowGroupExpandCollapseButtons { get; set; } = true;
        public bool ShowGroupPanel { get; set; } = true;
    }

    public class GridViewAppearances
    {
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
    }

    /// <summary>
    /// In this stub the handler gets only the button, click count, point and Column. DevExpress
    /// also gives the clicked RowHandle and CellValue.
    /// </summary>
    public class RowCellClickEventArgs : MouseEventArgs
    {
        internal RowCellClickEventArgs(MouseButtons button, int clicks, int x, int y, GridColumn column)
            : base(button, clicks, x, y, 0)
        {
            Column = column;
        }

        public GridColumn Column { get; }
    }

    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    /// <summary>
    /// In this stub only the menu is passed, and the view raises ShowGridMenu just for a column
    /// header's menu. DevExpress also passes the menu type and hit info, and raises the event for
    /// row, group panel and other menus too.
    /// </summary>
    public class GridMenuEventArgs : EventArgs
    {
        internal GridMenuEventArgs(GridViewMenu menu) { Menu = menu; }

        public GridViewMenu Menu { get; }
    }

    public delegate void GridMenuEventHandler(object sender, GridMenuEventArgs e);

    public class GridView : BaseView
    {
        #region Rows as shown

        private const int InvalidRowHandle = int.MinValue;
        private const int Indent = 18;

        /// <summary>A group row: the rows from First (a data row handle) of equal value in Column.</summary>
        private sealed class GroupRow
        {
            public int Handle, Level, First, Count;
            public GridColumn Column;
            public object Value;
            public string Key;
            public bool Expanded;
            public GroupRow Parent;
            public readonly List<GroupRow> Children = new List<GroupRow>();
        }

        /// <summary>A line of the grid: a data row, a group row (negative handle) or a line of a data row's detail.</summary>
        private sealed class ViewRow
        {
            public int Handle, Level;
            public string Detail;
            public List<GridFormatRule> Rules;
        }

        private IList m_list = new object[0];
        private PropertyDescriptorCollection m_props = PropertyDescriptorCollection.Empty;
        private int[] m_order = new int[0];
        private readonly List<GroupRow> m_groups = new List<GroupRow>();
        private readonly List<GroupRow> m_topGroups = new List<GroupRow>();
        private readonly List<ViewRow> m_rows = new List<ViewRow>();
        private List<GridColumn> m_shown = new List<GridColumn>();
        private readonly Dictionary<string, bool> m_expanded = new Dictionary<string, bool>();
        private readonly HashSet<object> m_openDetails = new HashSet<object>();
        private GridLevelNode m_detail;
        private PropertyDescriptor m_detailProperty;
        private GridCanvas m_canvas;
        private int m_focused = InvalidRowHandle;
        private int m_groupCount;
        private bool m_building, m_suspended;

        #endregion

        public GridView()
        {
            Columns.Changed += () =>
            {
                foreach (var column in Columns)
                    column.View = this;
                RefreshLayout();
            };
            SortInfo.Changed += RefreshLayout;
        }

        #region Settings

        public ItemCollection<GridColumn> Columns { get; } = new ItemCollection<GridColumn>();
        public ItemCollection<GridColumnSortInfo> SortInfo { get; } = new ItemCollection<GridColumnSortInfo>();
        public ItemCollection<GridFormatRule> FormatRules { get; } = new ItemCollection<GridFormatRule>();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public OptionsLayoutGrid OptionsLayout { get; } = new OptionsLayoutGrid();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public string GroupPanelText { get; set; }
        public string ChildGridLevelName { get; set; }

        /// <summary>How many of the first SortInfo columns group the rows.</summary>
        public int GroupCount
        {
            get { return m_groupCount; }
            set { m_groupCount = value; RefreshLayout(); }
        }

        #endregion

        #region Events

        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event RowCellClickEventHandler RowCellClick;
        public event GridMenuEventHandler ShowGridMenu;

        #endregion

        #region Rows

        public int DataRowCount
        {
            get { return m_order.Length; }
        }

        /// <summary>The data row of a handle (0 .. DataRowCount-1 in the shown order); null for a group row.</summary>
        public object GetRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < m_order.Length ? m_list[m_order[rowHandle]] : null;
        }

        /// <summary>The handles of the selected data rows, in the shown order (without MultiSelect: the focused one).</summary>
        public int[] GetSelectedRows()
        {
            // Group rows are always left out in this stub, even when focused or selected.
            // DevExpress includes their negative handles.
            if (m_canvas == null)
                return m_focused >= 0 ? new[] { m_focused } : new int[0];
            return m_canvas.SelectedRows.Cast<DataGridViewRow>().Where(r => r.Index < m_rows.Count).Select(r => m_rows[r.Index])
                .Where(r => r.Handle >= 0 && r.Detail == null).Select(r => r.Handle).Distinct().OrderBy(h => h).ToArray();
        }

        public int FocusedRowHandle
        {
            get { return m_focused; }
            set
            {
                for (var group = FindGroup(value)?.Parent ?? InnermostGroup(value); group != null; group = group.Parent)
                    group.Expanded = m_expanded[group.Key] = true;
                BuildDisplay();
                SelectLine(m_rows.FindIndex(r => r.Handle == value && r.Detail == null));
                SetFocused(value, false);
            }
        }

        /// <summary>The group row holding a row; int.MinValue for a row at the top level.</summary>
        public int GetParentRowHandle(int rowHandle)
        {
            var group = FindGroup(rowHandle);
            var parent = group != null ? group.Parent : InnermostGroup(rowHandle);
            return parent?.Handle ?? InvalidRowHandle;
        }

        public void ExpandGroupRow(int rowHandle, bool recursive)
        {
            var group = FindGroup(rowHandle);
            if (group == null)
                return;
            Expand(group, recursive);
            BuildDisplay();
        }

        private void Expand(GroupRow group, bool recursive)
        {
            group.Expanded = m_expanded[group.Key] = true;
            if (recursive)
                group.Children.ForEach(c => Expand(c, true));
        }

        private GroupRow FindGroup(int rowHandle)
        {
            return rowHandle < 0 && rowHandle != InvalidRowHandle && -rowHandle <= m_groups.Count ? m_groups[-rowHandle - 1] : null;
        }

        private GroupRow InnermostGroup(int dataHandle)
        {
            return m_groups.FirstOrDefault(g => g.Children.Count == 0 && dataHandle >= g.First && dataHandle < g.First + g.Count);
        }

        #endregion

        #region Values

        private object GetValue(int listIndex, GridColumn column)
        {
            if (column == null)
                return null;
            if (column.UnboundType != UnboundColumnType.Bound)
            {
                var args = new CustomColumnDataEventArgs(m_list[listIndex], true);
                CustomUnboundColumnData?.Invoke(this, args);
                return args.Value;
            }
            return m_props.Find(column.FieldName, false)?.GetValue(m_list[listIndex]);
        }

        private object FieldValue(int listIndex, string fieldName)
        {
            var column = Columns.FirstOrDefault(c => c.FieldName == fieldName && c.UnboundType != UnboundColumnType.Bound);
            return column != null ? GetValue(listIndex, column) : m_props.Find(fieldName, true)?.GetValue(m_list[listIndex]);
        }

        /// <summary>The cell as shown: the image of its image-combo item (image columns) or its formatted text.</summary>
        private static object Display(GridColumn column, object value, bool image)
        {
            if (column.ColumnEdit is RepositoryItemImageComboBox combo)
            {
                var item = combo.Items.FirstOrDefault(i => ValueComparer.Compare(i.Value, value) == 0);
                // In this stub an image-combo column shows only the item's image, with no text
                // beside it. DevExpress draws the image and the description together in one cell.
                if (image)
                {
                    var images = combo.SmallImages?.Images;
                    return item != null && images != null && item.ImageIndex >= 0 && item.ImageIndex < images.Count ? images[item.ImageIndex] : null;
                }
                if (!string.IsNullOrEmpty(item?.Description))
                    return item.Description;
            }
            return column.DisplayFormat.Format(value);
        }

        #endregion

        #region Building

        /// <summary>Starts drawing when this is the main view of a grid that is initialized.</summary>
        internal void Attach()
        {
            if (GridControl == null || GridControl.MainView != this || Initializing)
                return;
            if (m_canvas == null)
            {
                m_canvas = GridControl.Canvas;
                m_canvas.CellValueNeeded += Canvas_CellValueNeeded;
                m_canvas.CellFormatting += Canvas_CellFormatting;
                m_canvas.RowPostPaint += Canvas_RowPostPaint;
                m_canvas.CellMouseClick += Canvas_CellMouseClick;
                m_canvas.ColumnHeaderMouseClick += Canvas_ColumnHeaderMouseClick;
                m_canvas.DoubleClick += Canvas_DoubleClick;
                m_canvas.CurrentCellChanged += Canvas_CurrentCellChanged;
                m_canvas.ColumnWidthChanged += Canvas_ColumnLayoutChanged;
                m_canvas.ColumnDisplayIndexChanged += Canvas_ColumnLayoutChanged;
                m_canvas.Scroll += (s, e) => m_canvas.Focus();
            }
            RefreshLayout();
        }

        private bool Ready
        {
            get { return m_canvas != null && !m_suspended && GridControl?.MainView == this && !Initializing; }
        }

        /// <summary>Rebuilds the columns and the rows.</summary>
        internal void RefreshLayout()
        {
            if (!Ready)
                return;
            m_building = true;
            m_canvas.Columns.Clear();
            var grouped = GroupColumns();
            m_shown = Columns.Where(c => c.Visible && !grouped.Contains(c)).OrderBy(c => c.VisibleIndex).ToList();
            var expander = m_canvas.AddColumn(string.Empty, Indent, true, false, HorzAlignment.Default, HorzAlignment.Center);
            expander.Frozen = true;
            expander.Resizable = DataGridViewTriState.False;
            foreach (var column in m_shown)
            {
                var shown = m_canvas.AddColumn(column.Caption, column.Width, column.OptionsColumn.FixedWidth || !OptionsView.ColumnAutoWidth,
                    column.ColumnEdit is RepositoryItemImageComboBox, HorzAlignment.Default, HorzAlignment.Default);
                shown.ToolTipText = column.ToolTip;
                var sort = SortInfo.Skip(m_groupCount).FirstOrDefault(s => s.Column == column);
                if (sort != null && sort.SortOrder != ColumnSortOrder.None)
                    shown.HeaderCell.SortGlyphDirection = sort.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : SortOrder.Descending;
            }
            m_canvas.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            m_canvas.MultiSelect = OptionsSelection.MultiSelect;
            m_canvas.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
            m_canvas.AllowUserToResizeColumns = OptionsCustomization.AllowColumnResizing;
            m_building = false;
            RefreshData(false);
        }

        private List<GridColumn> GroupColumns()
        {
            return SortInfo.Take(m_groupCount).Select(s => s.Column).ToList();
        }

        /// <summary>Reads, sorts and groups the rows of the DataSource and shows them.</summary>
        internal void RefreshData(bool newData)
        {
            if (!Ready)
                return;
            m_list = (GridControl.DataSource == null ? null : ListBindingHelper.GetList(GridControl.DataSource) as IList) ?? new object[0];
            m_props = GridControl.DataSource == null ? PropertyDescriptorCollection.Empty : ListBindingHelper.GetListItemProperties(GridControl.DataSource);
            // In this stub only the first level node whose relation is a property of the rows is
            // used, and its rows are drawn as plain text lines. DevExpress opens a nested view for
            // each relation, with tabs when there are several.
            m_detail = GridControl.LevelTree.Nodes.FirstOrDefault(n => n.LevelTemplate is GridView && !string.IsNullOrEmpty(n.RelationName)
                && m_props.Find(n.RelationName, false) != null);
            m_detailProperty = m_detail == null || !OptionsView.ShowDetailButtons ? null : m_props.Find(m_detail.RelationName, false);

            var sorts = SortInfo.Where(s => s.Column != null && s.SortOrder != ColumnSortOrder.None).ToList();
            var keys = sorts.Select(s => Enumerable.Range(0, m_list.Count).Select(i => GetValue(i, s.Column)).ToArray()).ToList();
            var order = Enumerable.Range(0, m_list.Count).ToList();
            order.Sort((a, b) =>
            {
                for (var k = 0; k < sorts.Count; k++)
                {
                    var compared = ValueComparer.Compare(keys[k][a], keys[k][b]);
                    if (compared != 0)
                        return sorts[k].SortOrder == ColumnSortOrder.Descending ? -compared : compared;
                }
                return a.CompareTo(b);
            });
            m_order = order.ToArray();

            m_groups.Clear();
            m_topGroups.Clear();
            BuildGroups(m_topGroups, null, 0, 0, m_order.Length, keys, Math.Min(m_groupCount, sorts.Count), sorts);
            m_canvas.Columns[0].Width = Math.Max(Indent * GroupColumns().Count + (m_detailProperty != null ? Indent : 0), Indent);
            m_canvas.Columns[0].Visible = m_groupCount > 0 || m_detailProperty != null;
            BuildDisplay();

            var line = m_rows.FindIndex(r => r.Handle == m_focused && r.Detail == null);
            if (line < 0)
                line = m_rows.FindIndex(r => r.Handle == 0 && r.Detail == null);
            if (line < 0 && m_rows.Count > 0)
                line = 0;
            SelectLine(line);
            SetFocused(line >= 0 ? m_rows[line].Handle : InvalidRowHandle, newData);
        }

        private void BuildGroups(List<GroupRow> into, GroupRow parent, int level, int first, int count, List<object[]> keys, int groupCount, List<GridColumnSortInfo> sorts)
        {
            if (level >= groupCount)
                return;
            var values = keys[level];
            for (int i = first, j; i < first + count; i = j)
            {
                for (j = i + 1; j < first + count && ValueComparer.Compare(values[m_order[j]], values[m_order[i]]) == 0; j++) { }
                var group = new GroupRow
                {
                    Handle = -(m_groups.Count + 1), Level = level, First = i, Count = j - i, Parent = parent,
                    Column = sorts[level].Column, Value = values[m_order[i]]
                };
                group.Key = (parent?.Key ?? string.Empty) + "\u0001" + Convert.ToString(group.Value);
                group.Expanded = m_expanded.TryGetValue(group.Key, out var expanded) ? expanded : OptionsBehavior.AutoExpandAllGroups;
                m_groups.Add(group);
                into.Add(group);
                BuildGroups(group.Children, group, level + 1, i, j - i, keys, groupCount, sorts);
            }
        }

        /// <summary>Lists the lines of the open groups and details and gives their count to the canvas.</summary>
        private void BuildDisplay()
        {
            if (!Ready)
                return;
            m_rows.Clear();
            if (m_topGroups.Count == 0)
                AddDataRows(0, m_order.Length, 0);
            else
                AddGroups(m_topGroups);
            m_building = true;
            m_canvas.RowCount = m_rows.Count;
            m_building = false;
            m_canvas.Invalidate();
        }

        private void AddGroups(List<GroupRow> groups)
        {
            foreach (var group in groups)
            {
                m_rows.Add(new ViewRow { Handle = group.Handle, Level = group.Level });
                if (!group.Expanded)
                    continue;
                if (group.Children.Count > 0)
                    AddGroups(group.Children);
                else
                    AddDataRows(group.First, group.Count, group.Level + 1);
            }
        }

        private void AddDataRows(int first, int count, int level)
        {
            for (var handle = first; handle < first + count; handle++)
            {
                m_rows.Add(new ViewRow { Handle = handle, Level = level });
                if (m_detailProperty != null && m_openDetails.Contains(GetRow(handle)))
                    m_rows.AddRange(DetailLines(GetRow(handle)).Select(d => new ViewRow { Handle = handle, Level = level, Detail = d }));
            }
        }

        /// <summary>The rows of the detail level of a data row, one line each, in the template's columns and order.</summary>
        private IEnumerable<string> DetailLines(object row)
        {
            var template = (GridView)m_detail.LevelTemplate;
            Func<object, GridColumn, object> value = (item, column) => TypeDescriptor.GetProperties(item).Find(column.FieldName, false)?.GetValue(item);
            var items = ((m_detailProperty.GetValue(row) as IEnumerable) ?? new object[0]).Cast<object>().ToList();
            var comparer = Comparer<object>.Create(ValueComparer.Compare);
            foreach (var sort in template.SortInfo.Reverse())
            {
                items = sort.SortOrder == ColumnSortOrder.Descending
                    ? items.OrderByDescending(i => value(i, sort.Column), comparer).ToList()
                    : items.OrderBy(i => value(i, sort.Column), comparer).ToList();
            }
            var columns = template.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            return items.Select(i => string.Join("    ", columns.Select(c => c.DisplayFormat.Format(value(i, c)))));
        }

        private void SelectLine(int line)
        {
            if (line < 0 || line >= m_canvas.RowCount)
                return;
            var column = m_canvas.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
            if (column == null)
                return;
            m_building = true;
            m_canvas.CurrentCell = m_canvas[column.Index, line];
            m_canvas.ClearSelection();
            m_canvas.Rows[line].Selected = true;
            m_building = false;
        }

        private void SetFocused(int rowHandle, bool always)
        {
            if (rowHandle == m_focused && !always)
                return;
            m_focused = rowHandle;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs());
        }

        #endregion

        #region Drawing and input

        private void Canvas_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex >= m_rows.Count || m_rows[e.RowIndex].Handle < 0 || m_rows[e.RowIndex].Detail != null)
                return;
            var handle = m_rows[e.RowIndex].Handle;
            if (e.ColumnIndex == 0)
                e.Value = m_detailProperty == null ? null : m_openDetails.Contains(GetRow(handle)) ? "−" : "+";
            else
                e.Value = Display(m_shown[e.ColumnIndex - 1], GetValue(m_order[handle], m_shown[e.ColumnIndex - 1]), m_canvas.Columns[e.ColumnIndex] is DataGridViewImageColumn);
        }

        private void Canvas_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= m_rows.Count || e.ColumnIndex < 1)
                return;
            var row = m_rows[e.RowIndex];
            if (row.Handle < 0 || row.Detail != null)
                return;
            if (row.Rules == null)
            {
                var index = m_order[row.Handle];
                row.Rules = FormatRules.Where(r => r.Rule != null && r.Rule.IsFit(GetValue(index, r.Column), f => FieldValue(index, f))).ToList();
            }
            foreach (var rule in row.Rules)
            {
                if (rule.ApplyToRow || rule.Column == m_shown[e.ColumnIndex - 1])
                    rule.Rule.RuleAppearance.ApplyTo(e.CellStyle);
            }
        }

        /// <summary>Draws group rows (caption: value) and detail lines across the whole row.</summary>
        private void Canvas_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (e.RowIndex >= m_rows.Count || (m_rows[e.RowIndex].Handle >= 0 && m_rows[e.RowIndex].Detail == null))
                return;
            var row = m_rows[e.RowIndex];
            var selected = (e.State & DataGridViewElementStates.Selected) != 0;
            var bounds = e.RowBounds;
            Color back = SystemColors.Window, fore = SystemColors.ControlText;
            var font = m_canvas.Font;
            string text;
            int x;
            if (row.Detail == null)
            {
                var group = FindGroup(row.Handle);
                var look = Appearance.GroupRow;
                back = look.Options.UseBackColor ? look.ShownBackColor : SystemColors.Control;
                fore = look.Options.UseForeColor ? look.ForeColor : fore;
                font = look.Options.UseFont ? look.Font : font;
                text = (group.Expanded ? "−  " : "+  ") + group.Column.Caption + ": " + Display(group.Column, group.Value, false);
                x = bounds.X + 4 + group.Level * Indent;
            }
            else
            {
                text = row.Detail;
                x = bounds.X + 4 + m_canvas.Columns[0].Width;
            }
            using (var brush = new SolidBrush(selected ? SystemColors.Highlight : back))
                e.Graphics.FillRectangle(brush, bounds.X, bounds.Y, bounds.Width, bounds.Height - 1);
            TextRenderer.DrawText(e.Graphics, text, font, new Rectangle(x, bounds.Y, Math.Max(bounds.Right - x, 0), bounds.Height),
                selected ? SystemColors.HighlightText : fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }

        private void Canvas_CurrentCellChanged(object sender, EventArgs e)
        {
            if (m_building || m_canvas.CurrentCell == null || m_canvas.CurrentCell.RowIndex >= m_rows.Count)
                return;
            SetFocused(m_rows[m_canvas.CurrentCell.RowIndex].Handle, false);
        }

        /// <summary>A click on a header sorts by its column, a right click opens the column menu.</summary>
        private void Canvas_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex < 1)
                return;
            var column = m_shown[e.ColumnIndex - 1];
            var at = m_canvas.GetCellDisplayRectangle(e.ColumnIndex, -1, false).Location;
            at.Offset(e.Location);
            if (e.Button == MouseButtons.Right)
                ShowColumnMenu(column, at);
            else if (OptionsCustomization.AllowSort)
                SortBy(column, null);
        }

        private void Canvas_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= m_rows.Count)
                return;
            var column = e.ColumnIndex > 0 ? m_shown[e.ColumnIndex - 1] : null;
            var at = m_canvas.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Location;
            at.Offset(e.Location);
            var row = m_rows[e.RowIndex];
            if (e.Button == MouseButtons.Right)
            {
                SelectLine(e.RowIndex);
                SetFocused(row.Handle, false);
                GridControl.ContextMenuStrip?.Show(m_canvas, at);
            }
            else if (row.Handle < 0)
            {
                SelectLine(e.RowIndex);
                SetFocused(row.Handle, false);
                if (at.X < 4 + (FindGroup(row.Handle).Level + 1) * Indent)
                    ToggleGroup(e.RowIndex);
            }
            else if (row.Detail == null && column == null && m_detailProperty != null)
            {
                var data = GetRow(row.Handle);
                if (!m_openDetails.Remove(data))
                    m_openDetails.Add(data);
                BuildDisplay();
                SelectLine(e.RowIndex);
            }
            else if (row.Detail == null && column != null)
            {
                RowCellClick?.Invoke(this, new RowCellClickEventArgs(e.Button, 1, e.X, e.Y, column));
                if (CanEdit(column))
                    StartEdit(e.RowIndex, e.ColumnIndex, row.Handle, column);
            }
        }

        /// <summary>Opens or closes the group of a line (a click on its +/− or a double click).</summary>
        private void ToggleGroup(int line)
        {
            var group = FindGroup(m_rows[line].Handle);
            group.Expanded = m_expanded[group.Key] = !group.Expanded;
            BuildDisplay();
            SelectLine(line);
        }

        /// <summary>A double click opens or closes a group, on a data cell it is a RowCellClick with two clicks.</summary>
        private void Canvas_DoubleClick(object sender, EventArgs e)
        {
            var at = m_canvas.PointToClient(Control.MousePosition);
            var hit = m_canvas.HitTest(at.X, at.Y);
            if (hit.RowIndex < 0 || hit.RowIndex >= m_rows.Count || m_rows[hit.RowIndex].Detail != null)
                return;
            if (m_rows[hit.RowIndex].Handle < 0)
                ToggleGroup(hit.RowIndex);
            else if (hit.ColumnIndex > 0)
                RowCellClick?.Invoke(this, new RowCellClickEventArgs(MouseButtons.Left, 2, at.X, at.Y, m_shown[hit.ColumnIndex - 1]));
        }

        /// <summary>Keeps the widths and order the user gave the columns.</summary>
        private void Canvas_ColumnLayoutChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (m_building || e.Column.Index < 1 || e.Column.Index > m_shown.Count)
                return;
            m_suspended = true;
            for (var i = 1; i < m_canvas.Columns.Count; i++)
            {
                m_shown[i - 1].Width = m_canvas.Columns[i].Width;
                m_shown[i - 1].VisibleIndex = m_canvas.Columns[i].DisplayIndex - 1;
            }
            m_suspended = false;
        }

        /// <summary>
        /// In this stub, in-place editing covers only writable string properties of bound columns,
        /// with no editor or a plain text editor. DevExpress edits other types and unbound columns
        /// too, through the column's repository item.
        /// </summary>
        private bool CanEdit(GridColumn column)
        {
            var property = m_props.Find(column.FieldName, false);
            return OptionsBehavior.Editable && !OptionsBehavior.ReadOnly && column.OptionsColumn.AllowEdit && !column.OptionsColumn.ReadOnly
                && column.UnboundType == UnboundColumnType.Bound && (column.ColumnEdit == null || column.ColumnEdit.GetType() == typeof(RepositoryItemTextEdit))
                && property != null && !property.IsReadOnly && property.PropertyType == typeof(string);
        }

        /// <summary>Edits a text cell in a TextEdit over it; leaving the editor writes the text into the row.</summary>
        private void StartEdit(int line, int columnIndex, int rowHandle, GridColumn column)
        {
            var item = column.ColumnEdit;
            var row = GetRow(rowHandle);
            var property = m_props.Find(column.FieldName, false);
            var original = Convert.ToString(property.GetValue(row));
            var editor = new TextEdit { Bounds = m_canvas.GetCellDisplayRectangle(columnIndex, line, false), EditValue = original };
            editor.Modified += (s, e) => item?.RaiseModified(editor);
            editor.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Escape)
                    editor.EditValue = original;
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
                    m_canvas.Focus();
            };
            editor.Leave += (s, e) =>
            {
                property.SetValue(row, editor.Text);
                item?.RaiseLeave(editor);
                m_canvas.BeginInvoke(new Action(() =>
                {
                    m_canvas.Controls.Remove(editor);
                    editor.Dispose();
                    m_canvas.Invalidate();
                }));
            };
            m_canvas.Controls.Add(editor);
            editor.Focus();
        }

        /// <summary>The header menu: sort, group; ShowGridMenu may add items.</summary>
        private void ShowColumnMenu(GridColumn column, Point at)
        {
            var menu = new GridViewColumnMenu();
            Action<string, Action> add = (caption, action) =>
            {
                var item = new DXMenuItem(caption);
                item.Click += (s, e) => action();
                menu.Items.Add(item);
            };
            // The menu in this stub holds only sort and group items, with fixed Czech captions.
            // DevExpress adds more items, such as clear sorting and the column chooser, and takes
            // the captions from its localizer.
            if (OptionsCustomization.AllowSort)
            {
                add("Seřadit vzestupně", () => SortBy(column, ColumnSortOrder.Ascending));
                add("Seřadit sestupně", () => SortBy(column, ColumnSortOrder.Descending));
            }
            var groups = SortInfo.Take(m_groupCount).ToList();
            if (OptionsCustomization.AllowGroup && groups.Any(g => g.Column == column))
                add("Zrušit seskupení podle tohoto sloupce", () => SetSort(groups.Where(g => g.Column != column).Concat(SortInfo.Skip(m_groupCount)), m_groupCount - 1));
            else if (OptionsCustomization.AllowGroup)
                add("Seskupit podle tohoto sloupce", () => SetSort(groups.Concat(new[] { new GridColumnSortInfo(column, ColumnSortOrder.Ascending) })
                    .Concat(SortInfo.Skip(m_groupCount).Where(s => s.Column != column)), m_groupCount + 1));
            ShowGridMenu?.Invoke(this, new GridMenuEventArgs(menu));
            menu.Show(m_canvas, at);
        }

        /// <summary>Sorts by one column (a group column keeps its place), toggling the order when none is given.</summary>
        private void SortBy(GridColumn column, ColumnSortOrder? order)
        {
            var current = SortInfo.FirstOrDefault(s => s.Column == column);
            var sort = new GridColumnSortInfo(column, order ?? (current?.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending));
            var groups = SortInfo.Take(m_groupCount).Select(g => g.Column == column ? sort : g).ToList();
            SetSort(groups.Any(g => g.Column == column) ? groups.Concat(SortInfo.Skip(m_groupCount)) : groups.Concat(new[] { sort }), m_groupCount);
        }

        private void SetSort(IEnumerable<GridColumnSortInfo> sorts, int groupCount)
        {
            var list = sorts.ToList();
            m_suspended = true;
            SortInfo.Clear();
            SortInfo.AddRange(list);
            m_groupCount = groupCount;
            m_suspended = false;
            RefreshLayout();
        }

        #endregion

        #region Layout

        public void SaveLayoutToXml(string xmlFile)
        {
            using (var stream = File.Create(xmlFile))
                SaveLayoutToStream(stream);
        }

        public void RestoreLayoutFromXml(string xmlFile)
        {
            using (var stream = File.OpenRead(xmlFile))
                RestoreLayoutFromStream(stream);
        }

        /// <summary>Writes the columns' place, width, sorting and grouping in the suite's XML layout format.</summary>
        public void SaveLayoutToStream(Stream stream)
        {
            var sorts = SortInfo.Select(s => s.Column).ToList();
            var columns = new XElement("property", new XAttribute("name", "Columns"), new XAttribute("iskey", "true"), new XAttribute("value", Columns.Count));
            for (var i = 0; i < Columns.Count; i++)
            {
                var column = Columns[i];
                var sortIndex = sorts.IndexOf(column);
                columns.Add(new XElement("property", new XAttribute("name", "Item" + (i + 1)), new XAttribute("isnull", "true"), new XAttribute("iskey", "true"),
                    Property("Name", column.Name),
                    Property("VisibleIndex", column.VisibleIndex),
                    Property("Width", column.Width),
                    Property("SortIndex", sortIndex),
                    Property("SortOrder", sortIndex < 0 ? ColumnSortOrder.None : SortInfo[sortIndex].SortOrder),
                    Property("GroupIndex", sortIndex < m_groupCount ? sortIndex : -1)));
            }
            new XDocument(new XElement("XtraSerializer", new XAttribute("version", "1.0"), new XAttribute("application", "View"),
                Property("#LayoutVersion", OptionsLayout.LayoutVersion), columns)).Save(stream);
        }

        /// <summary>
        /// In this stub the stored #LayoutVersion is never compared with
        /// OptionsLayout.LayoutVersion, so no upgrade step runs. DevExpress raises the view's
        /// LayoutUpgrade event when the two versions differ.
        /// </summary>
        public void RestoreLayoutFromStream(Stream stream)
        {
            var columns = XDocument.Load(stream).Root.Elements("property").First(p => (string)p.Attribute("name") == "Columns").Elements("property")
                .Select(p => p.Elements("property").ToDictionary(v => (string)v.Attribute("name"), v => v.Value))
                .Select(v => new { Column = Columns.FirstOrDefault(c => c.Name == v["Name"]), Values = v })
                .Where(c => c.Column != null).ToList();
            m_suspended = true;
            foreach (var c in columns)
            {
                c.Column.VisibleIndex = int.Parse(c.Values["VisibleIndex"]);
                c.Column.Width = int.Parse(c.Values["Width"]);
            }
            var sorts = columns.Where(c => int.Parse(c.Values["SortIndex"]) >= 0).OrderBy(c => int.Parse(c.Values["SortIndex"]))
                .Select(c => new GridColumnSortInfo(c.Column, (ColumnSortOrder)Enum.Parse(typeof(ColumnSortOrder), c.Values["SortOrder"])));
            SetSort(sorts, columns.Count(c => int.Parse(c.Values["GroupIndex"]) >= 0));
        }

        private static XElement Property(string name, object value)
        {
            return new XElement("property", new XAttribute("name", name), value);
        }

        #endregion
    }
}
