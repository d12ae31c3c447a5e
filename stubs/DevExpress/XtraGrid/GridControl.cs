// Stand-in for DevExpress.XtraGrid (DevExpress WinForms suite): the grid control, its detail levels, format
// rules and columns. The grid is drawn by a DataGridView in virtual mode that its main view fills.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public enum FormatConditionEnum { None, Equal }

    public enum ColumnSortMode { Default, Value, DisplayText }

    /// <summary>Shows the rows of DataSource (a list or a DataTable) through its MainView.</summary>
    public class GridControl : BaseControl, ISupportInitialize
    {
        private object m_dataSource;
        private BaseView m_mainView;
        private int m_initCount;

        public GridControl() : this(new GridCanvas()) { }

        private GridControl(GridCanvas canvas) : base(canvas)
        {
            Canvas = canvas;
            canvas.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) e.Handled = true; };
            Size = new Size(400, 200);
        }

        internal GridCanvas Canvas { get; }

        internal bool Initializing
        {
            get { return m_initCount > 0; }
        }

        public object DataSource
        {
            get { return m_dataSource; }
            set { m_dataSource = value; (m_mainView as GridView)?.RefreshData(true); }
        }

        public BaseView MainView
        {
            get { return m_mainView; }
            set
            {
                m_mainView = value;
                if (value != null)
                    value.GridControl = this;
                (value as GridView)?.Attach();
            }
        }

        /// <summary>The menu of the rows; the grid shows it itself (the column headers have their own menu).</summary>
        public override ContextMenuStrip ContextMenuStrip { get; set; }

        public ItemCollection<BaseView> ViewCollection { get; } = new ItemCollection<BaseView>();
        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        public ItemCollection<RepositoryItem> RepositoryItems { get; } = new ItemCollection<RepositoryItem>();
        public GridControlNavigator EmbeddedNavigator { get; } = new GridControlNavigator();

        public void BeginInit() { m_initCount++; }

        public void EndInit()
        {
            m_initCount--;
            (m_mainView as GridView)?.Attach();
        }
    }

    public class GridControlNavigator
    {
        public Padding Margin { get; set; }
    }

    public class GridLevelTree
    {
        public ItemCollection<GridLevelNode> Nodes { get; } = new ItemCollection<GridLevelNode>();
    }

    /// <summary>A detail level: the rows of the master row's RelationName property, shown with LevelTemplate's columns.</summary>
    public class GridLevelNode
    {
        public BaseView LevelTemplate { get; set; }
        public string RelationName { get; set; }
    }

    /// <summary>Gives the rule's appearance to a row (ApplyToRow) or to the cell of Column whose value fits the rule.</summary>
    public class GridFormatRule
    {
        public bool ApplyToRow { get; set; }
        public Columns.GridColumn Column { get; set; }
        public string Name { get; set; }
        public FormatConditionRuleBase Rule { get; set; }
    }

    /// <summary>The grid and tree list surface: a read-only virtual DataGridView selecting whole rows.</summary>
    internal class GridCanvas : DataGridView
    {
        public GridCanvas()
        {
            VirtualMode = true;
            ReadOnly = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            BackgroundColor = SystemColors.Window;
            BorderStyle = BorderStyle.None;
            DoubleBuffered = true;
        }

        /// <summary>Adds a column; a fixed one keeps its width, the others share the free width.</summary>
        internal DataGridViewColumn AddColumn(string caption, int width, bool fixedWidth, bool image, HorzAlignment header, HorzAlignment cell)
        {
            DataGridViewColumn column = image ? new DataGridViewImageColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
            if (image)
                column.DefaultCellStyle.NullValue = null;
            column.HeaderText = caption;
            column.Width = Math.Max(width, column.MinimumWidth);
            column.SortMode = DataGridViewColumnSortMode.Programmatic;
            column.AutoSizeMode = fixedWidth ? DataGridViewAutoSizeColumnMode.None : DataGridViewAutoSizeColumnMode.Fill;
            if (!fixedWidth)
                column.FillWeight = Math.Max(width, 1);
            column.HeaderCell.Style.Alignment = AppearanceObject.ToAlignment(header);
            column.DefaultCellStyle.Alignment = AppearanceObject.ToAlignment(cell);
            Columns.Add(column);
            return column;
        }

        /// <summary>Enter goes to the owner's KeyDown (it opens a row) instead of moving to the next row.</summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if ((keyData & Keys.KeyCode) == Keys.Enter && !IsCurrentCellInEditMode)
            {
                OnKeyDown(new KeyEventArgs(keyData));
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
    }

    /// <summary>A column of a grid view: the FieldName of the rows (or unbound data), caption, width and place.</summary>
    public class GridColumn
    {
        private int m_visibleIndex = -1, m_width = 75;
        private string m_caption, m_fieldName = string.Empty;

        internal GridView View { get; set; }

        public string Name { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public ColumnSortMode SortMode { get; set; }
        public string ToolTip { get; set; }
        public UnboundColumnType UnboundType { get; set; }

        public string Caption
        {
            get { return m_caption ?? m_fieldName; }
            set { m_caption = value; View?.RefreshLayout(); }
        }

        public string FieldName
        {
            get { return m_fieldName; }
            set { m_fieldName = value ?? string.Empty; View?.RefreshLayout(); }
        }

        public bool Visible
        {
            get { return m_visibleIndex >= 0; }
            set
            {
                if (value != Visible)
                    VisibleIndex = value ? int.MaxValue : -1;
            }
        }

        /// <summary>Place among the shown columns; -1 hides the column.</summary>
        public int VisibleIndex
        {
            get { return m_visibleIndex; }
            set { m_visibleIndex = value < 0 ? -1 : value; View?.RefreshLayout(); }
        }

        public int Width
        {
            get { return m_width; }
            set { m_width = value; View?.RefreshLayout(); }
        }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }
}

namespace DevExpress.XtraGrid.Blending
{
    /// <summary>Alpha blending of the grid's appearances; kept, the grid is drawn opaque.</summary>
    public class XtraGridBlending : Component
    {
        public BlendingStyles AlphaStyles { get; } = new BlendingStyles();
        public GridControl GridControl { get; set; }
    }

    public class BlendingStyles : System.Collections.Generic.Dictionary<string, int>
    {
        public void AddReplace(string key, int alpha) { this[key] = alpha; }
    }
}
