/*
 * Shows which services and modules the running installation is licensed for, and lists the stored
 * product and licence key pairs. The constructor fills the key grid from the licence settings and
 * builds the module tree, and the Load handler builds the tree again. PopulateModulesTree rebuilds
 * the whole tree by asking LicenseManager about each partner and message type, then calls
 * SetTreeNodeVisibility to apply the "licensed only" checkbox. The tree is at most three levels
 * deep: partner roots, module rows, and optional group rows with their own module children. The
 * visibility filter relies on that depth and on the exact licence text stored in the third cell of
 * each row.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using ZallaDor.eSojka.Common;
using BrireDex.Business;
using BrireDex.Business.Extensions;
using BrireDex.Business.Model;
using BrireDex.Business.Model.Data;
using BrireDex.Business.Utility;
using BrireDex.Win.Properties;
using AppContext = BrireDex.Business.AppContext;

namespace BrireDex.Win
{
    public partial class FormServicesList : XtraForm
    {
        /// <summary>
        /// Tracks the state that the toggle button last produced. It starts as true because every
        /// successful tree build ends with ExpandAll, so the first press collapses the tree.
        /// </summary>
        private bool isExpanded = true;
        /// <summary>
        /// Filled in the Load handler with a query over service records that excludes partner ids 7
        /// and 10 and is sorted by partner id, then description. Nothing else in the form reads it.
        /// </summary>
        private IOrderedQueryable<ServiceInfo> Items { get; set; }

        /// <summary>
        /// InitializeComponent must run first, because it creates dataTable_LicenceKeys, the grid
        /// and the tree that the following steps fill.
        /// </summary>
        public FormServicesList()
        {
            InitializeComponent();

            // The table is cleared before filling, so the grid lists only the key pairs from the
            // current settings and rows are never added twice.
            dataTable_LicenceKeys.Clear();
            var l_cfg = AppContext.Current.AppSettings.LicenseConfig;

            // Copies each key pair from the licence settings into one table row, keeping the
            // settings' order. With no pairs the grid is simply empty.
            for (var i = 0; i < l_cfg.KeyPairs.Count; i++)
            {
                var row = dataTable_LicenceKeys.NewRow();
                row["ProductKey"]  = l_cfg.KeyPairs[i].ProductKey;
                row["LicenceKey"]  = l_cfg.KeyPairs[i].LicenceKey;
                dataTable_LicenceKeys.Rows.Add(row);
            }

            // AcceptChanges marks the rows just added as Unchanged, so the table does not report
            // them as pending additions.
            dataTable_LicenceKeys.AcceptChanges();
            // The grid columns' FieldName values match the table's ProductKey and LicenceKey
            // column names, which is how the cells find their data.
            gridControl_LicenceKeys.DataSource = dataTable_LicenceKeys;

            // Builds the module tree once here, so it is already filled before the Load event
            // fires.
            PopulateModulesTree();
        }

        /// <summary>
        /// Runs when the form first loads. It refreshes the service records from the data context
        /// and then rebuilds the tree. The tree is built from LicenseManager calls, not from Items.
        /// </summary>
        private void FormServicesList_Load(object sender, EventArgs e)
        {
            // The query is deferred. ToList on the next line is what runs it, and the result is
            // passed on for refreshing.
            Items = AppContext.DataContext.ServiceInfos.Where(objs => objs.PartnerId != 7 && objs.PartnerId != 10).OrderBy(objs => objs.PartnerId).ThenBy(objs => objs.Description);
            // Reloads the matching entities from the data store so the context holds current
            // values, not ones cached before the dialog opened.
            AppContext.DataContext.RefreshEntities(Items.ToList());

            // Rebuilds the tree after the refresh, so any licence state changed since the
            // constructor ran is shown.
            PopulateModulesTree();
        }

        /// <summary>
        /// Clears and refills the module tree, then applies the checkbox filter and expands the
        /// result. It is called from the constructor, the Load handler and the checkbox handler, so
        /// each call starts from an empty tree and its result does not depend on earlier calls.
        /// </summary>
        private void PopulateModulesTree()
        {
            try
            {
                // The cursor changes while the LicenseManager calls and node appends run. The
                // finally block puts it back even if one of those calls throws.
                Cursor = Cursors.Hand;
                // Clearing first keeps repeated calls from stacking a second copy of every node
                // under the first.
                treeList.Nodes.Clear();

                // A root node gets a single value, so only the first column (the label column) is
                // filled for it.
                var rootNode = treeList.AppendNode(new object[] { Resources.UI_ServiceInfo_AppLicensed }, null);
                // A child row's values map to the tree columns in order: the label, an empty value
                // for the activation column (which the designer never makes visible), and the
                // licence text for the licence column. SetTreeNodeVisibility reads that third
                // value by index 2.
                treeList.AppendNode(new object[] { "Verze 2.0.0 a vyšší", string.Empty, LicenseManager.IsSystemLicensed() ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);

                // Zdravotni pojistovny
                rootNode = treeList.AppendNode(new object[] {"Zdravotní pojišťovny"}, null);
                // Module rows under this partner pass MessageType.Unknown, so each row asks about
                // the partner's module as a whole rather than about one message type.
                treeList.AppendNode(new object[] { "Portál VZP (Všeobecná zdravotní pojišťovna)", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.B2B_Vzp, MessageType.Unknown) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                treeList.AppendNode(new object[] { "Portál ZP ministerstva vnitra ČR)", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.ZPMVCR, MessageType.Unknown) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                treeList.AppendNode(new object[] { "Portál zdravotních pojišťoven)", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.PortalZP, MessageType.Unknown) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);

                // CSSZ
                rootNode = treeList.AppendNode(new object[] {"ČSSZ (Česká správa sociálního zabezpečení)"}, null);
                // Each plain row is always added. Its third cell holds either the licensed or the
                // not-licensed resource text, depending on one IsOnlyModuleLicensed check.
                treeList.AppendNode(new object[] { "DZDPN - Data zaměstnavatelů o dočasné pracovní neschopnosti", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Cssz, MessageType.CSSZ_DZDPN20) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                treeList.AppendNode(new object[] { "DZNP - Dotaz Zaměstnavatele o Nemocenském Pojištění", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Cssz, MessageType.CSSZ_DZNP25) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                treeList.AppendNode(new object[] { "HZUPN - Hlášení zaměstnavatele o ukončení pracovní neschopnosti", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Cssz, MessageType.CSSZ_HZUPN20) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);

                // Only one row is produced for this pair of message types. If the first type is
                // licensed it is shown as licensed. Otherwise, if the second type is licensed,
                // that type's label is shown instead.
                if (LicenseManager.IsOnlyModuleLicensed(Partner.Cssz, MessageType.CSSZ_ZZVDPN25))
                {
                    treeList.AppendNode(new object[] { "ZZVDPN - Žádost o změnu výplaty dávky nemocenského pojištění", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Cssz, MessageType.CSSZ_ZZVDPN25) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                }
                else if (LicenseManager.IsOnlyModuleLicensed(Partner.Cssz, MessageType.CSSZ_ZZVDPN20))
                {
                    treeList.AppendNode(new object[] { "ZZVDPN - Žádost o změnu výplaty při dočasné pracovní neschopnosti", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Cssz, MessageType.CSSZ_ZZVDPN20) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                }
                else
                {
                    // When neither type is licensed, the first type's label is shown, and its
                    // check here returns false again, so the row reads as not licensed.
                    treeList.AppendNode(new object[] { "ZZVDPN - Žádost o změnu výplaty dávky nemocenského pojištění", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Cssz, MessageType.CSSZ_ZZVDPN25) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                }

                treeList.AppendNode(new object[] { "ELDP - Evidenční list důchodového pojištění", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Cssz, MessageType.CSSZ_ELDP09) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                treeList.AppendNode(new object[] { "PSZZ24 - Potvrzení o počtu směn v zaměstnání zdravotnického záchranáře nebo člena jednotky hasičského záchranného sboru podniku", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Cssz, MessageType.CSSZ_PSZZ24) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);

                // This chain has no else branch. When neither message type is licensed, no row is
                // added, so the module disappears from the tree even when the filter is off.
                if (LicenseManager.IsOnlyModuleLicensed(Partner.Cssz, MessageType.CSSZ_NEMPRI25))
                {
                    treeList.AppendNode(new object[] { "NEMPRI - Oznámení zaměstnavatele o žádosti zaměstnance o dávku pro období 2025", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Cssz, MessageType.CSSZ_NEMPRI25) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                }
                else if (LicenseManager.IsOnlyModuleLicensed(Partner.Cssz, MessageType.CSSZ_NEMPRI20))
                {
                    treeList.AppendNode(new object[] { "NEMPRI - Příloha k žádosti o dávku nemocenského pojištění pro rok 2020", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Cssz, MessageType.CSSZ_NEMPRI20) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                }
                
                // The three variants are checked in order and the first licensed one wins. For
                // example, if the first two checks are false and the third is true, a single
                // licensed row with that variant's label is added.
                if (LicenseManager.IsOnlyModuleLicensed(Partner.Cssz, MessageType.CSSZ_ONZ_2022V13))
                {
                    treeList.AppendNode(new object[] { "ONZ 2022 v1.3 - Oznámení o nástupu do zaměstnání / skončení", string.Empty, Resources.UI_ServiceInfo_Licensed }, rootNode);
                }
                else if (LicenseManager.IsOnlyModuleLicensed(Partner.Cssz, MessageType.CSSZ_ONZ_2022V12))
                {
                    treeList.AppendNode(new object[] { "ONZ 2022 v1.2 - Oznámení o nástupu do zaměstnání / skončení", string.Empty, Resources.UI_ServiceInfo_Licensed }, rootNode);
                }
                else if (LicenseManager.IsOnlyModuleLicensed(Partner.Cssz, MessageType.CSSZ_ONZ_2022))
                {
                    treeList.AppendNode(new object[] { "ONZ 2022 v1.1 - Oznámení o nástupu do zaměstnání / skončení", string.Empty, Resources.UI_ServiceInfo_Licensed }, rootNode);
                }
                else
                {
                    // When none of the variants is licensed, the first variant's label is shown as
                    // not licensed. A fourth, separate type is then checked.
                    treeList.AppendNode(new object[] { "ONZ 2022 v1.3 - Oznámení o nástupu do zaměstnání / skončení", string.Empty, Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                    // So, in this case, up to two rows can appear: the unlicensed one above and a
                    // licensed row for this other type.
                    if (LicenseManager.IsOnlyModuleLicensed(Partner.Cssz, MessageType.CSSZ_ONZ))
                    {
                        treeList.AppendNode(new object[] { "ONZ - Oznámení o nástupu do zaměstnání / skončení", string.Empty, Resources.UI_ServiceInfo_Licensed }, rootNode);
                    }
                }

                // The same pattern is used here: the first type is shown as licensed if it is
                // licensed. Otherwise it is shown as not licensed, and the first licensed type
                // among the three others, checked in order, is added as a second row.
                if (LicenseManager.IsOnlyModuleLicensed(Partner.Cssz, MessageType.CSSZ_PVPOJ25))
                {
                    treeList.AppendNode(new object[] { "PVPOJ 2025 - Přehled o výši pojistného pro rok 2025", string.Empty, Resources.UI_ServiceInfo_Licensed }, rootNode);
                }
                else
                {
                    // The first type's row is still added as not licensed. That keeps it listed
                    // when the filter is off, while the filter hides it.
                    treeList.AppendNode(new object[] { "PVPOJ 2025 - Přehled o výši pojistného pro rok 2025", string.Empty, Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                    if (LicenseManager.IsOnlyModuleLicensed(Partner.Cssz, MessageType.CSSZ_PVPOJ23V11))
                    {
                        treeList.AppendNode(new object[] { "PVPOJ 2023 v1.1 - Přehled o výši pojistného pro rok 2024", string.Empty, Resources.UI_ServiceInfo_Licensed }, rootNode);
                    }
                    else if (LicenseManager.IsOnlyModuleLicensed(Partner.Cssz, MessageType.CSSZ_PVPOJ23))
                    {
                        treeList.AppendNode(new object[] { "PVPOJ 2023 - Přehled o výši pojistného pro rok 2023", string.Empty, Resources.UI_ServiceInfo_Licensed }, rootNode);
                    }
                    else if (LicenseManager.IsOnlyModuleLicensed(Partner.Cssz, MessageType.CSSZ_PVPOJ21))
                    {
                        treeList.AppendNode(new object[] { "PVPOJ 2021 - Přehled o výši pojistného od 1. 4. 2021", string.Empty, Resources.UI_ServiceInfo_Licensed }, rootNode);
                    }
                }

                treeList.AppendNode(new object[] { "OZUSPOJ23 - Oznámení záměru uplatňovat slevu na pojistném", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Cssz, MessageType.CSSZ_OZUSPOJ23) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);

                // The first type is shown if licensed. Otherwise it is shown as not licensed, plus
                // a licensed row for the other type when that type is licensed.
                if (LicenseManager.IsOnlyModuleLicensed(Partner.Cssz, MessageType.CSSZ_OSVC_2023))
                {
                    treeList.AppendNode(new object[] { "OSVČ 2023 - Přehled o příjmech a výdajích OSVČ", string.Empty, Resources.UI_ServiceInfo_Licensed }, rootNode);
                }
                else
                {
                    treeList.AppendNode(new object[] { "OSVČ 2023 - Přehled o příjmech a výdajích OSVČ", string.Empty, Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                    if (LicenseManager.IsOnlyModuleLicensed(Partner.Cssz, MessageType.CSSZ_OSVC_2021))
                    {
                        treeList.AppendNode(new object[] { "OSVČ 2021 - Přehled o příjmech a výdajích OSVČ", string.Empty, Resources.UI_ServiceInfo_Licensed }, rootNode);
                    }
                }

                treeList.AppendNode(new object[] { "VPDPP24 - Výkaz příjmů zúčtovaných zaměstnavatelem zaměstnancům činným na základě dohody o provedení práce", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Cssz, MessageType.CSSZ_VPDPP_2024) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);

                // A group row with empty cells is added, holding three module rows. In this branch
                // all three children are marked licensed from this single check, with no check for
                // each child.
                if (LicenseManager.IsOnlyModuleLicensed(Partner.Cssz, MessageType.CSSZ_SZZVPPV11))
                {
                    var n = treeList.AppendNode(new object[] { "Moduly VPO 2023", string.Empty, string.Empty }, rootNode);
                    treeList.AppendNode(new object[] { "SZZVPP v1.1 - Žádost o určení použitelných právních předpisů pro zaměstnance", string.Empty, Resources.UI_ServiceInfo_Licensed }, n);
                    treeList.AppendNode(new object[] { "SZZ_OSVC_VPP v1.1 - Žádost o určení použitelných právních předpisů pro zaměstnance, který je současně OSVČ", string.Empty, Resources.UI_ServiceInfo_Licensed }, n);
                    treeList.AppendNode(new object[] { "ZOSVCP v1.1 - Žádost o určení použitelných právních předpisů pro OSVČ", string.Empty, Resources.UI_ServiceInfo_Licensed }, n);
                }
                else
                {
                    // In the else branch, the same group is added with all three children marked
                    // not licensed. A second group follows, whose children are each checked
                    // against their own message type.
                    var n = treeList.AppendNode(new object[] { "Moduly VPO 2023", string.Empty, string.Empty }, rootNode);
                    treeList.AppendNode(new object[] { "SZZVPP v1.1 - Žádost o určení použitelných právních předpisů pro zaměstnance", string.Empty, Resources.UI_ServiceInfo_NotLicensed }, n);
                    treeList.AppendNode(new object[] { "SZZ_OSVC_VPP v1.1 - Žádost o určení použitelných právních předpisů pro zaměstnance, který je současně OSVČP", string.Empty, Resources.UI_ServiceInfo_NotLicensed }, n);
                    treeList.AppendNode(new object[] { "ZOSVCP v1.1 - Žádost o určení použitelných právních předpisů pro OSVČ", string.Empty, Resources.UI_ServiceInfo_NotLicensed }, n);

                    // Reusing n makes the second group's rows children of the second group, which
                    // is appended to the same partner root.
                    n = treeList.AppendNode(new object[] { "Moduly VPO 2021", string.Empty, string.Empty }, rootNode);
                    treeList.AppendNode(new object[] { "SZZVPP - Žádost o určení použitelných právních předpisů pro zaměstnance", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Cssz, MessageType.CSSZ_SZZVPP) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, n);
                    treeList.AppendNode(new object[] { "SZZ_OSVC_VPP - Žádost o určení použitelných právních předpisů pro zaměstnance, který je současně OSVČ", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Cssz, MessageType.CSSZ_SZZ_OSVC_VPP) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, n);
                    treeList.AppendNode(new object[] { "ZOSVCP - Žádost o určení použitelných právních předpisů pro OSVČ", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Cssz, MessageType.CSSZ_ZOSVCP) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, n);
                }

                treeList.AppendNode(new object[] { "Oznámení kvalifikovaného certifikátu", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Cssz, MessageType.CSSZ_USRCERT) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);

                // MPSV
                rootNode = treeList.AppendNode(new object[] { "MPSV (Ministerstvo práce a sociálních věcí)" }, null);
                treeList.AppendNode(new object[] { "JMHZ - Jednotné měsíční hlášení zaměstnavatelů", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Cssz, MessageType.MPSV_JMHZ25) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);

                // MF
                rootNode = treeList.AppendNode(new object[] {"MF (Ministerstvo financí)"}, null);
                treeList.AppendNode(new object[] { "CRSRPS - Žádost o registraci pojistné smlouvy o pojištění důchodu", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Mf, MessageType.MF_CRSRPS) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                treeList.AppendNode(new object[] { "CRSRSS - Žádost o registraci smlouvy o důchodovém spoření", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Mf, MessageType.MF_CRSRSS) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                treeList.AppendNode(new object[] { "DADPIS - Obecná písemnost určená pro podání orgánům Finanční správy ČR", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Mf, MessageType.MF_DADPIS) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);

                // The first type is shown if licensed. Otherwise it is shown as not licensed, plus
                // a licensed row for the other type when that type is licensed.
                if (LicenseManager.IsOnlyModuleLicensed(Partner.Mf, MessageType.MF_DNEDP5))
                {
                    treeList.AppendNode(new object[] { "DNEDP5 -  Přiznání k dani z nemovitých věcí", string.Empty, Resources.UI_ServiceInfo_Licensed }, rootNode);
                }
                else
                {
                    treeList.AppendNode(new object[] { "DNEDP5 -  Přiznání k dani z nemovitých věcí", string.Empty, Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                    if (LicenseManager.IsOnlyModuleLicensed(Partner.Mf, MessageType.MF_DNEDP4))
                    {
                        treeList.AppendNode(new object[] {"DNEDP4 - Přiznání k dani z nemovitých věcí", string.Empty, Resources.UI_ServiceInfo_Licensed}, rootNode);
                    }
                }
                treeList.AppendNode(new object[] { "DPFDP5 - Daň z příjmů fyzických osob -od roku 2013(verze 4.1.0)", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Mf, MessageType.MF_DPFDP5) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                treeList.AppendNode(new object[] { "DPFOPR - Oznámení o vstupu do paušálního režimu (verze 1.1.1)", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Mf, MessageType.MF_DPFOPR) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                treeList.AppendNode(new object[] { "DPHDP3 - Přiznání k dani z přidané hodnoty platné od 1.1.2011", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Mf, MessageType.MF_DPHDP3) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                treeList.AppendNode(new object[] { "DPHEVD - Výpis z evidence pro daňové účely podle § 92a zákona o DPH", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Mf, MessageType.MF_DPHEVD) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                treeList.AppendNode(new object[] { "DPHSHV - Souhrnné hlášení VIES", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Mf, MessageType.MF_DPHSHV) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                treeList.AppendNode(new object[] { "DPHZVD - Žádost o vrácení DPH / Samostatné prohlášení o upřesnění koeficientu", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Mf, MessageType.MF_DPHZVD) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                treeList.AppendNode(new object[] { "DPPDP8 - Daň z příjmů právnických osob za zdaňovací období roků 2015, 2016, 2017, 2018, 2019 a pro části zdaňovacího období roku 2020 (verze 6.2.1)", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Mf, MessageType.MF_DPPDP8) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                treeList.AppendNode(new object[] { "DPPDP9 - Daň z příjmů právnických osob za zdaňovací období roku 2021 a pro části zdaňovacího období roku 2022 (verze 1.1.1)", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Mf, MessageType.MF_DPPDP9) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                treeList.AppendNode(new object[] { "DPSZD1 - Hlášení plátce daně o provedení srážky zajištění daně ze zdanitelných příjmů (verze 1.1.1)", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Mf, MessageType.MF_DPSZD1) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                treeList.AppendNode(new object[] { "DPZDB1 - Žádost podle §35d odst. 9 zákona o daních z příjmů", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Mf, MessageType.MF_DPZDB1) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                treeList.AppendNode(new object[] { "DPZVD6 - Vyúčtování daně z příjmů fyzických osob ze závislé činnosti", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Mf, MessageType.MF_DPZVD6) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                treeList.AppendNode(new object[] { "DSLDP1 - Daňové přiznání k dani silniční - od roku 2009 včetně", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Mf, MessageType.MF_DSLDP1) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                treeList.AppendNode(new object[] { "DSLDP2 - Daňové přiznání k dani silniční - od roku 2021 včetně (verze 1.1.1)", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Mf, MessageType.MF_DSLDP2) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                treeList.AppendNode(new object[] { "IRSRFO - Přihláška k registraci pro fyzické osoby", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Mf, MessageType.MF_IRSRFO) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                treeList.AppendNode(new object[] { "IRSPH1 - Přihláška k registraci k dani z přidané hodnoty", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Mf, MessageType.MF_IRSPH1) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                treeList.AppendNode(new object[] { "IRSRPO - Přihláška k registraci pro právnické osoby", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Mf, MessageType.MF_IRSRPO) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                treeList.AppendNode(new object[] { "IRSRPP - Přihláška k registraci pro plátcovy pokladny", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Mf, MessageType.MF_IRSRPP) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                treeList.AppendNode(new object[] { "MF_DPFZC1 - Daň z příjmů fyzických osob pro poplatníky mající pouze příjmy ze závislé činnosti ze zdrojů na území České republiky(včetně daňových nerezidentů České republiky) -pro zdaňovací období roku 2016(verze 1.1.1)", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Mf, MessageType.MF_DPFZC1) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                treeList.AppendNode(new object[] { "MF_DPHKH1 - Kontrolní hlášení DPH platné od 1.1.2016(verze 2.1.1)", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Mf, MessageType.MF_DPHKH1_2017) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                treeList.AppendNode(new object[] { "MF_DPSHL1 - Hlášení plátce daně o dani z příjmů vybírané srážkou(veze 1.1.1)", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Mf, MessageType.MF_DPSHL1) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                treeList.AppendNode(new object[] { "MF_DPSVD2 - Vyúčtování daně vybírané srážkou podle zvláštní sazby daně (verze 8.1.1)", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Mf, MessageType.MF_DPSVD2) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                treeList.AppendNode(new object[] { "MF_DPZMB1 - Žádost podle §35d odst. 5 zákona o daních z příjmů", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Mf, MessageType.MF_DPZMB1) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                treeList.AppendNode(new object[] { "Oznámení o finančních účtech FATCA ", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Mf, MessageType.MF_FATHLA) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                treeList.AppendNode(new object[] { "Oznámení o nezdaň. vyplacených částkách fyz.osobám", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Mf, MessageType.MF_RHLOZN) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                treeList.AppendNode(new object[] { "PDSHL1 - Hlášení k záloze na pojistné na důchodové spoření", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Mf, MessageType.MF_PDSHL1) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                treeList.AppendNode(new object[] { "PDSNA1 - Následné hlášení k záloze na pojistné na důchodové spoření", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Mf, MessageType.MF_PDSNA1) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);
                treeList.AppendNode(new object[] { "PDSVD1 - Vyúčtování pojistného na důchodové spoření", string.Empty, LicenseManager.IsOnlyModuleLicensed(Partner.Mf, MessageType.MF_PDSVD1) ? Resources.UI_ServiceInfo_Licensed : Resources.UI_ServiceInfo_NotLicensed }, rootNode);

                // The filter has to run after every node exists, because it decides a parent's
                // visibility from its children.
                SetTreeNodeVisibility();

                // With the filter off every root is visible, so the fallback below is reached only
                // when the filter hides every root, meaning no row anywhere passed the licence
                // test.
                if (treeList.Nodes.Any(node => node.Visible))
                {
                    treeList.ExpandAll();
                }
                else
                {
                    // The fallback row is appended after filtering, so SetTreeNodeVisibility never
                    // sees or hides it. It holds only a label value.
                    treeList.AppendNode(new object[] { Resources.UI_NoModuleIsLicenced }, null);
                }
            }
            finally
            {
                // Restores the default cursor whether the build finished or threw.
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Shows or hides nodes at up to three levels, based on the checkbox. Nodes below the third
        /// level are never visited and keep whatever visibility they already have.
        /// </summary>
        private void SetTreeNodeVisibility()
        {
            // In filter mode a node stays visible only if it, or one of its descendants, carries
            // licence text other than the not-licensed resource text.
            if (checkBox_ShowOnlyLicenced.Checked == true)
            {
                foreach (TreeListNode l_node1 in treeList.Nodes)
                {
                    var l_visible = false;

                    // A root with no children keeps l_visible false and is hidden in filter mode.
                    if (l_node1.HasChildren == true)
                    {
                        foreach (TreeListNode l_node2 in l_node1.Nodes)
                        {
                            var l_visible2 = false;

                            // Group rows, such as the module group rows, have children. Their own
                            // empty third cell is never tested; they are shown only through their
                            // children.
                            if (l_node2.HasChildren == true)
                            {
                                foreach (TreeListNode l_node3 in l_node2.Nodes)
                                {
                                    // The test compares the text exactly with the not-licensed
                                    // resource text. Any other value, including the licensed text,
                                    // counts as licensed.
                                    if (l_node3.GetValue(2).ToString() != Resources.UI_ServiceInfo_NotLicensed)
                                    {
                                        l_node3.Visible = true;
                                        l_visible2      = true;
                                        l_visible       = true;
                                    }
                                    else
                                    {
                                        l_node3.Visible = false;
                                    }
                                }
                            }

                            // A leaf row at the second level passes on its own licence text, and a
                            // group row passes if any child passed. For example, a group whose
                            // three children are all not licensed is hidden.
                            if ((!l_node2.HasChildren && l_node2.GetValue(2).ToString() != Resources.UI_ServiceInfo_NotLicensed) || l_visible2 == true)
                            {
                                l_node2.Visible = true;
                                l_visible       = true;
                            }
                            else
                            {
                                l_node2.Visible = false;
                            }
                        }
                    }

                    // The root's visibility is set after its children are scanned, because it
                    // depends on whether any of them stayed visible.
                    l_node1.Visible = l_visible;
                }
            }
            else
            {
                // With the filter off, every node at all three levels is made visible again. A
                // rebuild would otherwise keep nothing hidden, but this also undoes any earlier
                // filtering.
                foreach (TreeListNode l_node1 in treeList.Nodes)
                {
                    l_node1.Visible = true;
                    if (l_node1.HasChildren == true)
                    {
                        foreach (TreeListNode l_node2 in l_node1.Nodes)
                        {
                            l_node2.Visible = true;
                            if (l_node2.HasChildren == true)
                            {
                                foreach (TreeListNode l_node3 in l_node2.Nodes)
                                {
                                    l_node3.Visible = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Both close buttons, one on each tab, are wired to this handler. Each also has
        /// DialogResult set to Cancel.
        /// </summary>
        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Flips between collapse-all and expand-all, and records which one was done.
        /// </summary>
        private void simpleButtonToggle_Click(object sender, EventArgs e)
        {
            // isExpanded is set only here and in its initializer. Tree rebuilds expand the tree
            // without changing it.
            if (isExpanded == true)
            {
                isExpanded = false;
                treeList.CollapseAll();
            }
            else
            {
                isExpanded = true;
                treeList.ExpandAll();
            }
        }

        private void gridControl1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Changing the checkbox rebuilds the whole tree, which queries LicenseManager again before
        /// the filter is applied, instead of only re-running the visibility pass.
        /// </summary>
        private void checkBox_ShowOnlyLicenced_CheckedChanged(object sender, EventArgs e)
        {
            PopulateModulesTree();
        }
    }
}
