/*
 * Serves as the base for partner module panels: it carries a parameter dictionary, a set of
 * virtual members that subclasses override, and persistence of a grid's column layout. The layout
 * code acts only once a subclass returns a grid from MyGridView and a non-empty Identificator.
 * LoadGridLayout has to run first: it snapshots the grid's current layout in memory as the
 * default, adds a restore item to column menus, then applies a saved per-user XML file.
 * SaveGridLayout writes that file back. ExpandRows finds grid rows by message Id and expands the
 * top-level groups that contain them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using BrireDex.Win.Properties;
using System.Xml;
using ZallaDor.Framework.Common;
using BrireDex.Business.Model;
using BrireDex.Business.Model.Data;

namespace BrireDex.Win.UserControls.Partners
{
    public class PartnerUserControl : XtraUserControl
    {
        #region Fieldy

        /// <summary>
        /// kolekce parametru pro IZS pro testovani ci importu zprav
        /// </summary>
        public IDictionary<string, object> Parameters;
        /// <summary>
        /// Snapshot of the grid layout, taken on the first LoadGridLayout call before any saved
        /// file is applied. It stays null until then, so RestoreDefaultLayout does nothing before
        /// loading.
        /// </summary>
        private MemoryStream defaultLayoutInMemory;

        #endregion

        #region Konstruktory

        public PartnerUserControl()
        {
            Parameters = new Dictionary<string, object>();
        }

        /// <summary>
        /// Copies each entry into this control's own dictionary, so later changes to the caller's
        /// dictionary don't show here. A null argument leaves Parameters empty.
        /// </summary>
        public PartnerUserControl(IDictionary<string, object> parameters)
            : this()
        {
            if (parameters != null)
            {
                foreach (string key in parameters.Keys)
                    Parameters.Add(key, parameters[key]);
            }
        }

        /// <summary>
        /// kolekce parametru pro IZS pro testovani ci importu zprav
        /// </summary>
        public PartnerUserControl(string parameterKey, object parameter)
            : this()
        {
            AssertHelper.AssertIsNotEmpty(parameterKey);
            Parameters.Add(parameterKey, parameter);
        }

        #endregion

        #region Protected/Private methods

        /// <summary>
        /// Gives one file per Identificator under AppDataDir; for example, Identificator "Orders"
        /// gives GridLayout_Orders.xml.
        /// </summary>
        private string GetLayoutPath()
        {
            return Path.Combine(AppDataDir, string.Format("GridLayout_{0}.xml", Identificator));
        }

        public void RestoreDefaultLayout()
        {
            if (MyGridView == null || string.IsNullOrEmpty(Identificator))
                return;

            if (defaultLayoutInMemory != null)
            {
                // Rewinds before every restore, because writing the snapshot and any earlier
                // restore move the stream position forward.
                defaultLayoutInMemory.Seek(0, SeekOrigin.Begin);
                MyGridView.RestoreLayoutFromStream(defaultLayoutInMemory);
            }
        }

        public void LoadGridLayout()
        {
            try
            {
                if (MyGridView == null || string.IsNullOrEmpty(Identificator))
                    return;

                // Runs once per control. The snapshot is taken before the saved file is applied,
                // so it holds the layout the grid got from code. The menu handler is subscribed
                // only here, so later calls don't add it twice.
                if (defaultLayoutInMemory == null)
                {
                    defaultLayoutInMemory = new MemoryStream();
                    MyGridView.SaveLayoutToStream(defaultLayoutInMemory);
                    MyGridView.ShowGridMenu += MyGridView_ShowGridMenu;
                }

                var xmlPath = GetLayoutPath();
                if (File.Exists(xmlPath))
                {
                    // A saved file is applied only when its layout version matches the grid's
                    // current one. Otherwise it is ignored until SaveGridLayout overwrites it.
                    if (IsLayoutVersionOk(MyGridView, xmlPath))
                        MyGridView.RestoreLayoutFromXml(xmlPath);
                }
            }
            catch (Exception e)
            {
                // Failures are logged and swallowed, and the grid keeps whatever layout it had.
                LogManager.Error("BrireDex.Win.UserControls.Partners.PartnerUserControl.LoadGridLayout", e);
            }
        }

        /// <summary>
        /// Only column header menus get the extra item, and a new item is created each time such a
        /// menu opens.
        /// </summary>
        void MyGridView_ShowGridMenu(object sender, GridMenuEventArgs e)
        {
            // Check the menu's type
            if (!(e.Menu is GridViewColumnMenu))
                return;
            DXMenuItem defaultItem = new DXMenuItem(ResourcePartners.ObnovitVýchozíNastaveníTohotoSeznamu);
            defaultItem.BeginGroup = true;
            defaultItem.Click += new System.EventHandler(menuItem_Click);
            e.Menu.Items.Add(defaultItem);
        }

        /// <summary>
        /// After restoring, the handler detaches from the clicked item and disposes it, since each
        /// menu opening makes a fresh one.
        /// </summary>
        void menuItem_Click(object sender, System.EventArgs e)
        {
            RestoreDefaultLayout();
            DXMenuItem menuItem = (DXMenuItem)sender;
            menuItem.Click -= new System.EventHandler(menuItem_Click);
            (menuItem).Dispose();
        }

        /// <summary>
        /// Loads the saved XML and looks for a property named #LayoutVersion, then one named
        /// LayoutVersion, and compares its text with the grid's LayoutVersion as a string. A
        /// missing node or any load error returns false, so the file is skipped.
        /// </summary>
        private bool IsLayoutVersionOk(GridView myGridView, string filePath)
        {
            try
            {
                string layoutVersion;
                XmlDocument xDoc = new XmlDocument();
                // With no resolver, the document fetches no external resources while loading.
                xDoc.XmlResolver = null;
                xDoc.Load(filePath);
                XmlNode xNode = xDoc.SelectSingleNode("//property[@name=\"#LayoutVersion\"]");
                if (xNode == null)
                    xNode = xDoc.SelectSingleNode("//property[@name=\"LayoutVersion\"]");
                if (xNode == null)
                    return false;
                layoutVersion = xNode.InnerText;
                return myGridView.OptionsLayout.LayoutVersion.ToString().Equals(layoutVersion);
            }
            catch(Exception e)
            {
                LogManager.Debug("BrireDex.Win.UserControls.Partners.PartnerUserControl.IsLayoutVersionOk", e);
                return false;
            }
        }

        /// <summary>
        /// Uloží rozložení gridu do xml souboru
        /// </summary>
        public void SaveGridLayout()
        {
            try
            {
                if (MyGridView == null || string.IsNullOrEmpty(Identificator))
                    return;
                var path = GetLayoutPath();
                // Creates the folder on the first save, so SaveLayoutToXml has somewhere to write.
                if (!Directory.Exists(Path.GetDirectoryName(path)))
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                MyGridView.SaveLayoutToXml(path);
            }
            catch (Exception e)
            {
                LogManager.Error("BrireDex.Win.UserControls.Partners.PartnerUserControl.SaveGridLayout", e);
            }
        }

        /// <summary>
        /// adresář aplikace v adresari uzivatele
        /// </summary>
        public static string AppDataDir
        {
            // Resolves to two nested subfolders under the user's roaming application-data folder.
            get { return Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "ZallaDor", "BrireDex"); }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// vraci true pokud modul je pro dany partner
        /// </summary>
        public virtual bool IsPartner(Partner partner)
        {
            return false;
        }

        public virtual MessageType MessageType
        {
            get { return MessageType.Unknown; }
        }

        public virtual void ReloadData()
        {
        }

        public virtual Bar ToolBar
        {
            get { return null; }
        }

        /// <summary>
        /// Returning null here turns off layout loading, saving and restoring, as does an empty
        /// Identificator. ExpandRows also does nothing while this is null.
        /// </summary>
        public virtual GridView MyGridView
        {
            get { return null; }
        }

        public virtual string Identificator
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// ukonci session
        /// </summary>
        public virtual void LogoutUser()
        {
            //NULL - nic nedelejice
        }

        #endregion

        /// <summary>
        /// rozbaluje seznam zaznamu schvalovani
        /// </summary>
        public void ExpandRows(IList<MessageInfo> messages)
        {
            // For each message that has a matching row, the top-level group holding it is expanded
            // along with all its nested groups. Messages not found in the grid are skipped.
            if (MyGridView != null)
            {
                foreach (MessageInfo msg in messages)
                {
                    int hand = GetRowHandleFromRowId(this.MyGridView, msg.Id);
                    if (hand != int.MinValue)
                    {
                        int bigParentHandle = FindBigParent(this.MyGridView, hand);
                        this.MyGridView.ExpandGroupRow(bigParentHandle, true);
                    }
                }
            }
        }

        /// <summary>
        /// vrati handle parenta ST radku(level 0 v grid viewu)
        /// </summary>
        protected int FindBigParent(GridView myGridView, int hand)
        {
            // Climbs parent handles until GetParentRowHandle returns int.MinValue and keeps the
            // last valid one. For example, data row 5 inside group -2 inside group -1 yields -1,
            // and a row with no parent yields itself.
            int res = hand;
            int parent;
            for (parent = hand; (parent != System.Int32.MinValue); parent = MyGridView.GetParentRowHandle(parent))
            {
                res = parent;
            }
            return res;
        }

        /// <summary>
        /// vraci datovy radek pro zadane id gridu
        /// </summary>
        protected int GetRowHandleFromRowId(GridView myGridView, Guid rowId)
        {
            // Scans data rows in order and returns the first whose MessageInfo Id matches. An
            // empty grid, an empty Guid or no match returns int.MinValue, which ExpandRows treats
            // as not found. Every row must be a MessageInfo, or the cast throws.
            if ((myGridView.DataRowCount > 0) && (rowId != Guid.Empty))
            {
                for (int idx = 0; idx < myGridView.DataRowCount; idx++)
                {
                    if (rowId.Equals(((MessageInfo)myGridView.GetRow(idx)).Id))
                    {
                        return idx;
                    }
                }
            }
            return System.Int32.MinValue;
        }
    }
}
