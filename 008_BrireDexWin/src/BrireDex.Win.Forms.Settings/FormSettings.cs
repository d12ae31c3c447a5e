/*
 * Builds the settings tree from resource keys and creates each area's page the first time its node
 * is selected, keeping one page visible in the right-hand panel. A newly created page loads its
 * stored values at once and adds a save action to m_saves. The OK handler runs those actions in
 * creation order and then calls SaveData once. Areas the user never opened have no save action, so
 * their values are left untouched.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZallaDor.Framework.Common;
using BrireDex.Business.Model.Data;
using BrireDex.Win.AppCode;
using BrireDex.Win.Properties;
using BrireDex.Win.UserControls.Settings;
using AppContext = BrireDex.Business.AppContext;

namespace BrireDex.Win.Forms.Settings
{
    /// <summary>
    /// Nastavení programu: vlevo strom oblastí, vpravo stránka vybrané oblasti. Nastavení stránek se zapíší
    /// do AppSettings a uloží až tlačítkem OK, Storno je zahodí.
    /// </summary>
    public partial class FormSettings : BrireDexXtraForm
    {
        #region Fields

        /// <summary>
        /// Vytvořené stránky podle klíče uzlu stromu (null = uzel bez stránky)
        /// </summary>
        private readonly Dictionary<string, Control> m_pages = new Dictionary<string, Control>();

        /// <summary>
        /// Uložení nastavení vytvořených stránek
        /// </summary>
        private readonly List<Action> m_saves = new List<Action>();

        /// <summary>
        /// Page currently visible in the panel. It is null before the first selection or when the
        /// selected node has no page, and the next selection uses it to hide the previous page.
        /// </summary>
        private Control m_shownPage;

        #endregion

        #region Constructors

        public FormSettings()
        {
            // The tree control exists only after InitializeComponent, so the nodes must be added
            // afterwards.
            InitializeComponent();
            InitializeTree();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Strom oblastí nastavení: klíč uzlu je Tree_X, popis Tree_X_Text (ResourcePartners)
        /// </summary>
        private void InitializeTree()
        {
            // The first key of each call becomes a root node and the remaining keys become its
            // children, e.g. Tree_TS_General and Tree_TS_Filter under Tree_TS_Settings.
            AddNode(null, ResourcePartners.Tree_TS_Settings, ResourcePartners.Tree_TS_General, ResourcePartners.Tree_TS_Filter);
            AddNode(null, ResourcePartners.Tree_Pvs_General, ResourcePartners.Tree_Pvs_Sign, ResourcePartners.Tree_Pvs_Cssz, ResourcePartners.Tree_Pvs_Mf,
                ResourcePartners.Tree_Pvs_Instat, ResourcePartners.Tree_Pvs_SlovnikVs, ResourcePartners.Tree_Pvs_SlovnikIntrastat);
            // The inner call creates the Tree_Vrep root and Tree_Vrep_Cssz becomes its child. The
            // three CSSZ keys go one level below that, which is the only third level in the tree.
            AddNode(AddNode(null, ResourcePartners.Tree_Vrep), ResourcePartners.Tree_Vrep_Cssz,
                ResourcePartners.Tree_Cssz_DZDPN, ResourcePartners.Tree_Cssz_DZDPN_VS, ResourcePartners.Tree_Cssz_JMHZ);
            AddNode(null, ResourcePartners.Tree_EPO);
            AddNode(null, ResourcePartners.Tree_Vzp_Root, ResourcePartners.Tree_Vzp_General, ResourcePartners.Tree_Vzp_Folders);
            AddNode(null, ResourcePartners.Tree_VzpPoint, ResourcePartners.Tree_VzpPoint_Folders);
            AddNode(null, ResourcePartners.Tree_ZPMVCR, ResourcePartners.Tree_ZPMVCR_Folders);
            AddNode(null, ResourcePartners.Tree_Pzp_General, ResourcePartners.Tree_Pzp_Services);
            ctrlTree.ExpandAll();
        }

        private TreeNode AddNode(TreeNode parent, string key, params string[] children)
        {
            // The key becomes the node's Name, which CreatePage and the selection handler compare
            // against. The visible text is the resource named key plus "_Text".
            TreeNode node = (parent == null ? ctrlTree.Nodes : parent.Nodes).Add(key, ResourcePartners.ResourceManager.GetString(key + "_Text", ResourcePartners.Culture));
            foreach (string child in children)
            {
                AddNode(node, child);
            }
            return node;
        }

        /// <summary>
        /// Stránka uzlu s načteným nastavením; null, nemá-li uzel stránku
        /// </summary>
        private Control CreatePage(string key)
        {
            // Each recognised key creates its page, loads it and registers its save action. Any
            // other key, such as Tree_TS_Settings or Tree_Pvs_General, yields null.
            if (key == ResourcePartners.Tree_Pvs_Sign)
            {
                Pvs_Sign page = new Pvs_Sign();
                page.LoadSettings();
                m_saves.Add(page.SaveSettings);
                return page;
            }
            if (key == ResourcePartners.Tree_Vrep_Cssz)
            {
                Cssz_General page = new Cssz_General();
                page.LoadSettings();
                m_saves.Add(page.SaveSettings);
                return page;
            }
            if (key == ResourcePartners.Tree_VzpPoint)
            {
                VzpPoint page = new VzpPoint();
                page.LoadSettings();
                m_saves.Add(page.SaveSettings);
                return page;
            }
            if (key == ResourcePartners.Tree_Vzp_Folders)
            {
                return CreateFolderPage("VZP_B2B");
            }
            if (key == ResourcePartners.Tree_VzpPoint_Folders)
            {
                return CreateFolderPage("VZP_POINT");
            }
            if (key == ResourcePartners.Tree_ZPMVCR_Folders)
            {
                return CreateFolderPage("ZPMVCR");
            }
            return null;
        }

        /// <summary>
        /// Stránka složek partnera nad klíči nastavení hlídače složek (FolderWatcher) {prefix}_FOLDER_AUTO, _FOLDER_MANUAL,
        /// _DELETE, _ARCHIVE a _FOLDER_ARCHIVE. Automatické načítání je zapnuté, je-li automatická složka vyplněna;
        /// interval kontroly složek je společný všem partnerům (AppSettings.WatchTimeout).
        /// </summary>
        private Control CreateFolderPage(string prefix)
        {
            AppSettings settings = AppContext.Current.AppSettings;
            DataFolder page = new DataFolder();
            // The switch has no key of its own. It is on exactly when the auto folder key holds a
            // non-empty path, and saving with the switch off writes an empty path, so the state
            // round-trips through that one key.
            page.AutoProcessMessages = !string.IsNullOrEmpty(settings[prefix + "_FOLDER_AUTO"]);
            page.AutoProcessPath = settings[prefix + "_FOLDER_AUTO"];
            page.AutoProcessInterval = settings.WatchTimeout;
            page.ManualProcessPath = settings[prefix + "_FOLDER_MANUAL"];
            page.ManualDelete = ConvertHelper.GetValue(settings[prefix + "_DELETE"], false);
            page.ArchiveMessages = ConvertHelper.GetValue(settings[prefix + "_ARCHIVE"], false);
            page.ArchivePath = settings[prefix + "_FOLDER_ARCHIVE"];

            // The loaded shared interval, captured for the save action. If two folder pages are
            // open and only one changes it, the other page does not overwrite the new value. If
            // both change it, the later-created page wins because its action runs later.
            int interval = page.AutoProcessInterval;
            m_saves.Add(() =>
            {
                settings[prefix + "_FOLDER_AUTO"] = page.AutoProcessMessages ? page.AutoProcessPath : string.Empty;
                settings[prefix + "_FOLDER_MANUAL"] = page.ManualProcessPath;
                settings[prefix + "_DELETE"] = ConvertHelper.GetValue(page.ManualDelete);
                settings[prefix + "_ARCHIVE"] = ConvertHelper.GetValue(page.ArchiveMessages);
                settings[prefix + "_FOLDER_ARCHIVE"] = page.ArchivePath;
                // společný interval zapíše jen stránka, na které se změnil
                if (page.AutoProcessInterval != interval)
                {
                    settings.WatchTimeout = page.AutoProcessInterval;
                }
            });
            return page;
        }

        private void ctrlTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Control page;
            // A null page stored in m_pages still counts as found, so CreatePage runs at most once
            // per node.
            if (!m_pages.TryGetValue(e.Node.Name, out page))
            {
                page = CreatePage(e.Node.Name);
                m_pages.Add(e.Node.Name, page);
                if (page != null)
                {
                    page.Dock = DockStyle.Fill;
                    // The page is docked into the panel only on creation; later selections just
                    // toggle Visible.
                    ctrlPanelPage.Controls.Add(page);
                    page.BringToFront();
                }
            }

            if (m_shownPage != null)
            {
                m_shownPage.Visible = false;
            }
            // When the node has no page, the previous page is still hidden, so the panel stays
            // empty while the caption shows the node text.
            m_shownPage = page;
            if (page != null)
            {
                page.Visible = true;
            }
            ctrlCaption.Text = e.Node.Text;
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            // Pages write their values here first, and SaveData runs only after every created page
            // has written.
            foreach (Action save in m_saves)
            {
                save();
            }
            AppContext.Current.AppSettings.SaveData();
        }

        #endregion
    }
}
