// Stand-in for DevExpress.XtraTab (DevExpress WinForms suite): a TabControl whose pages can be hidden
// (PageVisible) and selected before they are added.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private XtraTabPage m_selected;

        public XtraTabControl() { TabPages.Changed += ShowPages; }

        /// <summary>All pages, hidden ones too; the tabs show those with PageVisible.</summary>
        public new ItemCollection<XtraTabPage> TabPages { get; } = new ItemCollection<XtraTabPage>();

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage ?? m_selected; }
            set
            {
                m_selected = value;
                if (base.TabPages.Contains(value))
                    SelectedTab = value;
            }
        }

        public int SelectedTabPageIndex
        {
            get { return TabPages.IndexOf(SelectedTabPage); }
            set { SelectedTabPage = TabPages[value]; }
        }

        internal void ShowPages()
        {
            var selected = SelectedTabPage;
            base.TabPages.Clear();
            foreach (var page in TabPages)
            {
                page.Owner = this;
                if (page.PageVisible)
                    base.TabPages.Add(page);
            }
            if (selected != null && base.TabPages.Contains(selected))
                SelectedTab = selected;
        }

        /// <summary>
        /// Both methods do nothing in this stub, unlike DevExpress, where BeginInit holds back the
        /// control's layout updates until EndInit is called.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class XtraTabPage : TabPage
    {
        private bool m_pageVisible = true;

        internal XtraTabControl Owner { get; set; }

        public bool PageVisible
        {
            get { return m_pageVisible; }
            set { m_pageVisible = value; Owner?.ShowPages(); }
        }
    }
}
