/*
 * Main window: a navigation tree on the left, the selected PartnerUserControl in the panel on the
 * right, a menu above and a status bar below. Each leaf node carries a factory in its Tag;
 * ctrlNavigation_AfterSelect creates a screen on its first selection, caches it by node name and
 * afterwards only hides and shows cached screens, saving the outgoing grid layout and reloading
 * the incoming one. MessageProcessor and MessageWatcher run from OnLoad until OnFormClosed; their
 * events are marshalled to the UI thread and reload the visible screen when changed messages
 * belong to its partner. Window bounds, window state and the selected node are kept in application
 * settings under m_uiSettingsKey.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using ZallaDor.Framework.Common;
using ZallaDor.Framework.Design.Images;
using ZallaDor.Framework.Win.Forms;

using BrireDex.Business.Model;
using BrireDex.Business.Model.Data;
using BrireDex.Business.Partners;
using BrireDex.Business.Utility;
using BrireDex.Upgrade;
using BrireDex.Upgrade.Maintenance;
using BrireDex.Win.AppCode;
using BrireDex.Win.Forms;
using BrireDex.Win.Forms.Settings;
using BrireDex.Win.UserControls.Partners;
using AppContext = BrireDex.Business.AppContext;
using static BrireDex.Business.Consts;

namespace BrireDex.Win
{
    /// <summary>
    /// Hlavní okno aplikace BrireDex: vlevo navigace po partnerech, vpravo seznam zpráv vybraného partnera
    /// (<see cref="PartnerUserControl"/>) s jeho panelem nástrojů, nahoře nabídka, dole stavový řádek.
    /// </summary>
    public class FormMain : Form
    {
        #region Fields

        private MenuStrip ctrlMenu;
        private ToolStripMenuItem menuLogin;
        private ToolStripMenuItem menuLogout;
        private TreeView ctrlNavigation;
        private Panel ctrlContent;
        private StatusStrip ctrlStatusBar;
        private ToolStripStatusLabel ctrlStatusInfo;
        private ToolStripStatusLabel ctrlStatusAdditionalInfo;

        /// <summary>
        /// Built from the settings prefix plus "UiSettings_" and this type's full name, so the key
        /// is the same on every run.
        /// </summary>
        private readonly string m_uiSettingsKey = Data.SettingsApplicationKeyPrefix + "UiSettings_" + typeof(FormMain).FullName;
        /// <summary>
        /// Keyed by tree node Name; screens stay alive as hidden children of ctrlContent until the
        /// window is disposed.
        /// </summary>
        private readonly IDictionary<string, PartnerUserControl> m_screens = new Dictionary<string, PartnerUserControl>();
        /// <summary>
        /// The visible screen; null until the first leaf is selected, which is why callers use ?.
        /// on it.
        /// </summary>
        private PartnerUserControl m_screen;
        /// <summary>
        /// Not a child control, so Dispose releases it explicitly.
        /// </summary>
        private FormSignMessage m_signForm;

        #endregion

        #region Events

        /// <summary>
        /// Uživatel se přihlásil.
        /// </summary>
        public event EventHandler UserLoggedIn;

        /// <summary>
        /// Uživatel se odhlásil.
        /// </summary>
        public event EventHandler UserLoggedOut;

        #endregion

        #region Properties

        /// <summary>
        /// Zpracování zpráv všech partnerů.
        /// </summary>
        public MessageProcessorManager MessageProcessor { get; } = new MessageProcessorManager();

        /// <summary>
        /// Hlídání složek se zprávami portálů.
        /// </summary>
        public MessageWatcher MessageWatcher { get; } = new MessageWatcher();

        #endregion

        #region Constructors

        public FormMain()
        {
            InitializeComponent();
            // Needs ctrlNavigation, which InitializeComponent creates.
            InitializeNavigation();

            // jediné okno podpisu po celou dobu běhu: pamatuje si zvolené certifikáty partnerů
            m_signForm = new FormSignMessage(this);
            MessageProcessor.MessageNeedSign += MessageProcessor_MessageNeedSign;
            // Background threads raise these events, so each handler is routed through OnUiThread
            // before touching controls.
            MessageProcessor.UserMessage += (sender, e) => OnUiThread(() => SetStatusBarInfo(e.Title + ": " + e.Message));
            // A single processed message is wrapped in a one-element array so ShowChangedMessages
            // handles both sources.
            MessageProcessor.MessageProcessed += (sender, messageInfo) => OnUiThread(() => ShowChangedMessages(new[] { messageInfo }));
            MessageWatcher.NewMessages += (sender, e) => OnUiThread(() => ShowChangedMessages(e.Messages));
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Nastaví kurzor hlavního okna.
        /// </summary>
        public void SetCursor(Cursor cursor)
        {
            Cursor = cursor;
        }

        /// <summary>
        /// Zobrazí text v hlavním poli stavového řádku.
        /// </summary>
        public void SetStatusBarInfo(string text)
        {
            ctrlStatusInfo.Text = text;
        }

        /// <summary>
        /// Zobrazí text v doplňkovém poli stavového řádku.
        /// </summary>
        public void SetStatusBarAdditionalInfo(string text)
        {
            ctrlStatusAdditionalInfo.Text = text;
        }

        /// <summary>
        /// Nastaví tlačítku panelu 32bodový obrázek společné sady (<see cref="ICommonImages"/>) daného jména.
        /// </summary>
        public static void SetButtonLargeImage32(BarLargeButtonItem button, string imageName)
        {
            // Looks up a property named imageName on ICommonImages by reflection and reads it from
            // the 32-pixel image set; the name must match a property exactly.
            button.LargeGlyph = (Image)typeof(ICommonImages).GetProperty(imageName).GetValue(ImageManager.Normal32);
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Obnoví polohu okna a naposledy vybraný seznam, spustí hlídání složek a zpracování zpráv.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            var settings = MainFormUiSettings.Load(AppContext.Current.AppSettings[m_uiSettingsKey]);
            // ValueNotSetInt means no bounds were ever saved; the CenterScreen start position from
            // InitializeComponent is then kept.
            if (settings.Window.Left != FormUiSettings.ValueNotSetInt)
            {
                StartPosition = FormStartPosition.Manual;
                Bounds = new Rectangle(settings.Window.Left, settings.Window.Top, settings.Window.Width, settings.Window.Height);
            }
            // Maximizing after setting Bounds makes the saved normal bounds the ones restored when
            // the user un-maximizes.
            if (settings.Window.WindowState == (int)FormWindowState.Maximized)
            {
                WindowState = FormWindowState.Maximized;
            }

            UpdateUserState();
            // Searches the whole tree for the saved node name; with no match the first group node
            // is selected, and AfterSelect moves on to its first child.
            ctrlNavigation.SelectedNode = ctrlNavigation.Nodes.Find(settings.ActiveNavBarGroup ?? string.Empty, true).FirstOrDefault() ?? ctrlNavigation.Nodes[0];

            // Started only after the first screen is selected and the window has a handle, so
            // OnUiThread callbacks can reach it.
            MessageProcessor.Start();
            MessageWatcher.Start();
        }

        /// <summary>
        /// Zastaví hlídání a zpracování, uloží rozložení seznamu, polohu okna a vybraný seznam.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Background work stops first so no further events arrive while settings are saved.
            MessageWatcher.Stop();
            MessageProcessor.Stop();
            // Only the visible screen needs saving here; hidden screens saved their layout when
            // they were hidden.
            m_screen?.SaveGridLayout();

            var settings = MainFormUiSettings.Load(AppContext.Current.AppSettings[m_uiSettingsKey]);
            // RestoreBounds gives the normal-size rectangle when maximized or minimized; a
            // minimized window is saved as Normal.
            Rectangle bounds = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
            settings.Window.Set(bounds.Left, bounds.Top, bounds.Width, bounds.Height, WindowState == FormWindowState.Maximized ? (int)FormWindowState.Maximized : (int)FormWindowState.Normal);
            settings.ActiveNavBarGroup = ctrlNavigation.SelectedNode?.Name;
            AppContext.Current.AppSettings[m_uiSettingsKey] = settings.Save();
            // Writes the settings store; assigning the value alone only updates it in memory.
            AppContext.Current.AppSettings.SaveData();

            base.OnFormClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_signForm.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Navigation

        /// <summary>
        /// Seznamy podle partnerů; každý seznam vznikne až při prvním výběru.
        /// </summary>
        private void InitializeNavigation()
        {
            // Group nodes get no Tag, while leaf nodes get a factory; AfterSelect relies on that
            // difference.
            TreeNode group = AddGroup("navBarGroupPvs", "Portál veřejné správy");
            foreach (Partner partner in new[] { Partner.Cssz, Partner.Mf, Partner.Instat })
            {
                // Each iteration's lambda captures its own partner, so e.g. node "Pvs_Cssz" later
                // builds a Cssz list.
                AddScreen(group, "Pvs_" + partner, partner.GetEnumName(), () => new PvsMessageList(partner));
            }

            group = AddGroup("navBarGroupPortalZP", "Portál ZP");
            AddScreen(group, "PortalZP", "Všechny zprávy", () => new PortalZP(PortalZP.ParamMessageType, MessageType.Unknown));
            foreach (MessageType type in new[] { MessageType.ZP_HOZ, MessageType.ZP_PPPZ, MessageType.ZP_VYU })
            {
                AddScreen(group, "PortalZP_" + type, type.GetEnumDescription(), () => new PortalZP(PortalZP.ParamMessageType, type));
            }

            group = AddGroup("navBarGroupVzpPoint", "VZP Point");
            AddScreen(group, "VzpPoint", "Všechny zprávy", () => new VZPPointBaseControl(VZPPointBaseControl.ParamMessageType, MessageType.Unknown));
            foreach (MessageType type in new[] { MessageType.VZPPoint_HOZ, MessageType.VZPPoint_PPPZ })
            {
                AddScreen(group, "VzpPoint_" + type, type.GetEnumDescription(), () => new VZPPointBaseControl(VZPPointBaseControl.ParamMessageType, type));
            }

            group = AddGroup("navBarGroupVzp", "VZP B2B");
            AddScreen(group, "Vzp_B2B", "Zprávy", () => new PvsMessageList(Partner.B2B_Vzp));
            AddScreen(group, "VzpOvereniPlatnostiPrukazu", "Ověření platnosti průkazu", () => new VzpOvereniPlatnostiPrukazu());

            group = AddGroup("navBarGroupZPMVCR", "ZP MV ČR");
            AddScreen(group, "ZPMVCR", "Zprávy", () => new PvsMessageList(Partner.ZPMVCR));

            ctrlNavigation.ExpandAll();
        }

        private TreeNode AddGroup(string name, string text)
        {
            return ctrlNavigation.Nodes.Add(name, text);
        }

        /// <summary>
        /// The factory in Tag is invoked only once per node, on its first selection.
        /// </summary>
        private static void AddScreen(TreeNode group, string name, string text, Func<PartnerUserControl> create)
        {
            group.Nodes.Add(new TreeNode(text) { Name = name, Tag = create });
        }

        private void ctrlNavigation_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Tag == null)
            {
                // Selecting a group redirects to its first child, which raises AfterSelect again
                // for that leaf; every group added here has children.
                ctrlNavigation.SelectedNode = e.Node.Nodes[0];
                return;
            }

            PartnerUserControl screen;
            if (!m_screens.TryGetValue(e.Node.Name, out screen))
            {
                screen = ((Func<PartnerUserControl>)e.Node.Tag)();
                screen.Dock = DockStyle.Fill;
                if (screen.ToolBar != null)
                {
                    // Screens keep their toolbar hidden until they are hosted here.
                    screen.ToolBar.Visible = true;
                }
                m_screens.Add(e.Node.Name, screen);
                ctrlContent.Controls.Add(screen);
            }

            // Reselecting the visible screen skips saving and hiding it.
            if (m_screen != null && m_screen != screen)
            {
                m_screen.SaveGridLayout();
                m_screen.Visible = false;
            }

            m_screen = screen;
            screen.Visible = true;
            // Cleared before ReloadData so a screen that writes its own count, such as
            // PvsMessageList, replaces it and others leave it empty.
            SetStatusBarAdditionalInfo(string.Empty);
            screen.LoadGridLayout();
            screen.ReloadData();
            // Shows group text and node text joined by a dash, e.g. the group title followed by
            // "Zprávy".
            SetStatusBarInfo(e.Node.Parent.Text + " – " + e.Node.Text);
        }

        /// <summary>
        /// Týkají-li se nové nebo zpracované zprávy zobrazeného seznamu, načte ho znovu a rozbalí jejich skupiny.
        /// </summary>
        private void ShowChangedMessages(IList<MessageInfo> messages)
        {
            // Reloads only when at least one changed message belongs to the visible screen's
            // partner.
            if (m_screen != null && messages.Any(item => m_screen.IsPartner(item.Partner)))
            {
                m_screen.ReloadData();
                m_screen.ExpandRows(messages);
            }
        }

        /// <summary>
        /// Provede akci ve vlákně okna (hlídač a procesory hlásí z vláken na pozadí).
        /// </summary>
        private void OnUiThread(Action action)
        {
            if (InvokeRequired)
            {
                // BeginInvoke queues the action without blocking the background thread.
                BeginInvoke(action);
            }
            else if (IsHandleCreated)
            {
                // Without a handle on the UI thread the action is dropped.
                action();
            }
        }

        /// <summary>
        /// Podpis dat zprávy pro procesor: okno podpisu ve vlákně okna (kontext dat je vázaný na vlákno).
        /// </summary>
        private object MessageProcessor_MessageNeedSign(object sender, object dataToSign, MessageInfo messageInfo)
        {
            Func<string> sign = () => m_signForm.SignData(dataToSign, messageInfo);
            // Invoke blocks the processor's thread until the signing dialog returns its result.
            return InvokeRequired ? Invoke(sign) : sign();
        }

        #endregion

        #region Menu commands

        /// <summary>
        /// Nastavení; po uložení se hlídání složek spustí znovu (složky podle nového nastavení) a seznam se načte znovu.
        /// </summary>
        private void menuSettings_Click(object sender, EventArgs e)
        {
            using (var form = new FormSettings())
            {
                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }

            MessageWatcher.Start();
            m_screen?.ReloadData();
        }

        private void menuServices_Click(object sender, EventArgs e)
        {
            using (var form = new FormServicesList())
            {
                form.ShowDialog(this);
            }
        }

        private void menuDeleteErrorMessages_Click(object sender, EventArgs e)
        {
            var script = new MaintenanceErrorMessages();
            // Button2 makes No the default answer.
            if (XtraMessageBox.Show(script.Description, script.Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }

            UpdateScriptResult result = script.Execute(DataHelper.GetDatabaseConnection());
            // The first failed statement is reported; otherwise the row count of the last
            // statement is shown as the number deleted.
            StatementResult error = result.StatementsResults.FirstOrDefault(item => item.State == StatementState.Error);
            if (error != null)
            {
                MessageForm.ShowError(script.Name, error.ErrorText, error.Statement);
            }
            else
            {
                SetStatusBarInfo(StringHelper.Format("{0}: smazáno zpráv {1}.", script.Name, result.StatementsResults.Last().RowsAffected));
            }

            // Reloads in both outcomes, since statements before a failure may already have deleted
            // rows.
            m_screen?.ReloadData();
        }

        private void menuLogin_Click(object sender, EventArgs e)
        {
            using (var form = new FormLogin())
            {
                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }

            UpdateUserState();
            UserLoggedIn?.Invoke(this, EventArgs.Empty);
            m_screen?.ReloadData();
        }

        private void menuLogout_Click(object sender, EventArgs e)
        {
            foreach (PartnerUserControl screen in m_screens.Values)
            {
                // Each cached screen, visible or hidden, is logged out before the application
                // context logs the user out.
                screen.LogoutUser();
            }
            AppContext.Current.LogoutUser();

            UpdateUserState();
            UserLoggedOut?.Invoke(this, EventArgs.Empty);
            m_screen?.ReloadData();
        }

        private void UpdateUserState()
        {
            bool logged = AppContext.Current.IsUserLogged;
            menuLogin.Enabled = !logged;
            menuLogout.Enabled = logged;
            // Also the first status text after start, since OnLoad calls this before a screen is
            // selected.
            SetStatusBarInfo(logged ? "Přihlášen uživatel " + AppContext.Current.CurrentUser.UserName : "Nepřihlášený uživatel");
        }

        private void menuNewVersion_Click(object sender, EventArgs e)
        {
            try
            {
                bool isNew = new AppVersionHelper().IsNewVersion();
                XtraMessageBox.Show(isNew ? "Je k dispozici nová verze programu." : "Používáte nejnovější verzi programu.", "Nová verze", MessageBoxButtons.OK);
            }
            catch (Exception ex)
            {
                // A failed check is logged and shown to the user, not rethrown.
                LogManager.Error("BrireDex.Win.FormMain: zjištění nové verze", ex);
                MessageForm.ShowError("Nová verze", "Novou verzi programu se nepodařilo zjistit.", ex.Message);
            }
        }

        private void menuAbout_Click(object sender, EventArgs e)
        {
            using (ISplashScreen about = new FormSplashScreen())
            {
                about.SetMode(SplashScreenMode.AboutBox);
                about.ShowDialog(this);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Docking lays out the last-added control first: the menu takes the top, the status bar
        /// the bottom, the tree the left edge with the splitter beside it, and ctrlContent fills
        /// the rest.
        /// </summary>
        private void InitializeComponent()
        {
            ctrlMenu = new MenuStrip();
            menuLogin = new ToolStripMenuItem("&Přihlásit…", null, menuLogin_Click) { Name = "menuLogin" };
            menuLogout = new ToolStripMenuItem("&Odhlásit", null, menuLogout_Click) { Name = "menuLogout" };
            ctrlNavigation = new TreeView { Name = "ctrlNavigation", Dock = DockStyle.Left, Width = 270, HideSelection = false };
            ctrlContent = new Panel { Name = "ctrlContent", Dock = DockStyle.Fill };
            ctrlStatusBar = new StatusStrip();
            ctrlStatusInfo = new ToolStripStatusLabel { Spring = true, TextAlign = ContentAlignment.MiddleLeft };
            ctrlStatusAdditionalInfo = new ToolStripStatusLabel();

            ctrlMenu.Items.Add(new ToolStripMenuItem("&Soubor", null,
                new ToolStripMenuItem("&Nastavení…", null, menuSettings_Click) { Name = "menuSettings" },
                new ToolStripMenuItem("Seznam &služeb (modulů)…", null, menuServices_Click) { Name = "menuServices" },
                new ToolStripMenuItem("Smazat &chybné zprávy…", null, menuDeleteErrorMessages_Click) { Name = "menuDeleteErrorMessages" },
                new ToolStripSeparator(),
                menuLogin,
                menuLogout,
                new ToolStripSeparator(),
                new ToolStripMenuItem("&Konec", null, (sender, e) => Close()) { Name = "menuExit" }));
            ctrlMenu.Items.Add(new ToolStripMenuItem("&Nápověda", null,
                new ToolStripMenuItem("Zkontrolovat &novou verzi", null, menuNewVersion_Click) { Name = "menuNewVersion" },
                new ToolStripMenuItem("&O programu", null, menuAbout_Click) { Name = "menuAbout" }));
            ctrlNavigation.AfterSelect += ctrlNavigation_AfterSelect;
            ctrlStatusBar.Items.Add(ctrlStatusInfo);
            ctrlStatusBar.Items.Add(ctrlStatusAdditionalInfo);

            Text = "BrireDex";
            ClientSize = new Size(1024, 700);
            StartPosition = FormStartPosition.CenterScreen;
            MainMenuStrip = ctrlMenu;
            Controls.Add(ctrlContent);
            Controls.Add(new Splitter { Dock = DockStyle.Left });
            Controls.Add(ctrlNavigation);
            Controls.Add(ctrlStatusBar);
            Controls.Add(ctrlMenu);
        }

        #endregion
    }
}
