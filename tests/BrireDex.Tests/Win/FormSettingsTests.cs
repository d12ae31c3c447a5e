/*
 * Checks how window placement and the settings dialog reach the stored application settings.
 * FormUiSettings saves a form's bounds and state under a key built from the form type and loads
 * them into another form. MainFormUiSettings round-trips through XML text and reports unreadable
 * text through IsLoaded. ShowSettings runs the modal settings dialog and lets a timer perform the
 * test steps once it is visible, so pages can be edited and OK or Cancel pressed; the services
 * list is checked to show every module as unlicensed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppContext = BrireDex.Business.AppContext;
using BrireDex.Business.Model.Data;
using BrireDex.Tests.Business;
using BrireDex.Win;
using BrireDex.Win.AppCode;
using BrireDex.Win.Forms.Settings;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace BrireDex.Tests.Win
{
    [Collection("DataDirectory")]
    public class FormSettingsTests
    {
        static IEnumerable<Control> All(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        [Fact]
        public void WindowPlacementIsSavedToSettingsAndLoaded()
        {
            using (var database = new BusinessDatabase())
            using (var form = new Form { StartPosition = FormStartPosition.Manual })
            {
                AppContext.DataContext.Users.Add(new User { Id = Guid.NewGuid(), UserName = "Jan Novák", Login = "novak", Password = "", IsSystem = false });
                AppContext.DataContext.SaveChanges();
                AppContext.Current.LoginUser("novak", "");
                form.SetBounds(40, 50, 300, 200);
                new FormUiSettings(form).Save();
                // The key ends in the form's full type name, here the plain Form type.
                Assert.Contains("Width=\"300\"", AppContext.Current.AppSettings["Application_UiSettings_System.Windows.Forms.Form"]);

                // maximalizované okno si ponechá poslední normální polohu
                form.WindowState = FormWindowState.Maximized;
                // Saved again while maximized; the load below must still return the earlier normal
                // bounds together with the maximized state.
                new FormUiSettings(form).Save();
                // A new context and a reload make the load read from the database rather than from
                // cached settings.
                database.NewContext();
                AppContext.Current.AppSettings.Reload();

                using (var other = new Form { StartPosition = FormStartPosition.Manual })
                {
                    // A second form of the same type loads the placement, because the key is built
                    // from the type.
                    new FormUiSettings(other).LoadWindow();
                    Assert.Equal((40, 50, 300, 200, FormWindowState.Maximized), (other.Left, other.Top, other.Width, other.Height, other.WindowState));
                }
            }
        }

        [Fact]
        public void MainWindowSettingsRoundTripThroughXml()
        {
            // An empty root element still loads, and unset coordinates read as ValueNotSetInt.
            var settings = MainFormUiSettings.Load("<UiSettings />");
            Assert.True(settings.IsLoaded);
            Assert.Equal(FormUiSettings.ValueNotSetInt, settings.Window.Left);
            settings.Window.Set(10, 20, 800, 600, (int)FormWindowState.Maximized);
            settings.ActiveNavBarGroup = "navBarGroupPortalZP";

            var loaded = MainFormUiSettings.Load(settings.Save());
            // The maximized state comes back as its integer value, 2.
            Assert.Equal((10, 20, 800, 600, 2, "navBarGroupPortalZP"),
                (loaded.Window.Left, loaded.Window.Top, loaded.Window.Width, loaded.Window.Height, loaded.Window.WindowState, loaded.ActiveNavBarGroup));

            // Truncated XML with a non-numeric value does not throw; the result just reports
            // IsLoaded as false.
            var broken = MainFormUiSettings.Load("<UiSettings><MainWindow Left=\"x\"");
            Assert.False(broken.IsLoaded);
        }

        /// <summary>
        /// Shows the settings dialog modally, does the steps once it is up and returns how it was closed.
        /// </summary>
        static DialogResult ShowSettings(Action<FormSettings> steps)
        {
            // Exceptions from the steps are caught and close the dialog so ShowDialog returns,
            // then they are rethrown afterwards so the test still fails.
            Exception error = null;
            using (var dialog = new FormSettings())
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    // Ticks before the dialog is visible do nothing; after that the timer stops,
                    // so the steps run only once.
                    if (!dialog.Visible)
                        return;
                    timer.Stop();
                    try { steps(dialog); }
                    catch (Exception ex) { error = ex; dialog.Close(); }
                };
                timer.Start();
                // ShowDialog runs its own message loop, which is where the timer ticks and the
                // steps execute.
                var result = dialog.ShowDialog();
                if (error != null)
                    throw error;
                return result;
            }
        }

        static void Select(FormSettings dialog, string key)
        {
            var tree = All(dialog).OfType<TreeView>().Single();
            tree.SelectedNode = tree.Nodes.Find(key, true).Single();
        }

        /// <summary>
        /// Only visible editors count, so a name used on several pages resolves to the page now
        /// shown.
        /// </summary>
        static TextEdit Edit(FormSettings dialog, string name) => All(dialog).OfType<TextEdit>().Single(c => c.Name == name && c.Visible);

        static void Press(FormSettings dialog, string name) => All(dialog).OfType<SimpleButton>().Single(b => b.Name == name).PerformClick();

        [Fact]
        public void SettingsDialogSavesTheChangedPagesOnOkAndDiscardsThemOnCancel()
        {
            using (var database = new BusinessDatabase())
            {
                AppContext.DataContext.Users.Add(new User { Id = Guid.NewGuid(), UserName = "Jan Novák", Login = "novak", Password = "", IsSystem = false });
                AppContext.DataContext.SaveChanges();
                AppContext.Current.LoginUser("novak", "");
                // Each read drops the context and reloads the settings, so the value returned is
                // what the dialog stored in the database.
                Func<string, string> stored = key =>
                {
                    database.NewContext();
                    AppContext.Current.AppSettings.Reload();
                    return AppContext.Current.AppSettings[key];
                };

                Assert.Equal(DialogResult.OK, ShowSettings(dialog =>
                {
                    Select(dialog, "Tree_Pvs_General");
                    Assert.Equal("Portál veřejné správy", All(dialog).OfType<LabelControl>().Single(c => c.Name == "ctrlCaption").Text);
                    // The PVS general page shows a caption and no visible text editor.
                    Assert.DoesNotContain(All(dialog).OfType<TextEdit>(), c => c.Visible);
                    Select(dialog, "Tree_VzpPoint");
                    Edit(dialog, "ctrlUid").Text = "UID-2";
                    Select(dialog, "Tree_Vzp_Folders");
                    Assert.Equal(@"Messages\VZP\Auto", Edit(dialog, "ctrlAutoPath").Text);
                    Edit(dialog, "ctrlArchivePath").Text = "Archiv";
                    Press(dialog, "cmdOk");
                }));
                Assert.Equal("UID-2", stored("VZP_POINT_UID"));
                // The archive path was edited and the AUTO path left at the default shown above;
                // both are stored after OK.
                Assert.Equal(("Archiv", @"Messages\VZP\Auto"), (stored("VZP_B2B_FOLDER_ARCHIVE"), stored("VZP_B2B_FOLDER_AUTO")));

                Assert.Equal(DialogResult.Cancel, ShowSettings(dialog =>
                {
                    Select(dialog, "Tree_VzpPoint");
                    Edit(dialog, "ctrlUid").Text = "UID-3";
                    Press(dialog, "cmdCancel");
                }));
                // Cancel leaves the value stored by the earlier OK.
                Assert.Equal("UID-2", stored("VZP_POINT_UID"));
            }
        }

        [Fact]
        public void ServicesListShowsEveryModuleAsNotLicensed()
        {
            using (new BusinessDatabase())
            using (var form = new FormServicesList())
            {
                form.Show();
                var tree = All(form).OfType<TreeList>().Single();
                // Modules are the children of each top-level group, or their children where such a
                // child has nodes of its own.
                var modules = tree.Nodes.SelectMany(n => n.Nodes).SelectMany(n => n.HasChildren ? n.Nodes.AsEnumerable() : new[] { n }).ToList();
                Assert.Equal(new[] { "Aplikace BrireDex", "Zdravotní pojišťovny", "ČSSZ (Česká správa sociálního zabezpečení)", "MPSV (Ministerstvo práce a sociálních věcí)", "MF (Ministerstvo financí)" },
                    tree.Nodes.Select(n => n.GetValue(0)));
                Assert.True(modules.Count > 50);
                // Column 2 holds "ne" for every module.
                Assert.All(modules, node => Assert.Equal("ne", node.GetValue(2)));
                Assert.Contains(modules, node => ((string)node.GetValue(0)).StartsWith("MF_DPHKH1 "));
                Assert.Empty(((System.Data.DataTable)All(form).OfType<GridControl>().Single().DataSource).Rows);

                // Checking the box leaves one visible top-level node, the message saying that no
                // module has a valid licence.
                All(form).OfType<CheckBox>().Single().Checked = true;
                var shown = tree.Nodes.Where(n => n.Visible).ToList();
                Assert.Equal("Žádný modul nemá platnou licenci.", Assert.Single(shown).GetValue(0));
                form.Close();
            }
        }
    }
}
