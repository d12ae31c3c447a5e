/*
 * Drives partner and settings user controls without showing them. Child editors are found by type
 * and name through the recursive All helper, and the tests check validity flags, stored settings
 * and change events. Three tests run against a BusinessDatabase with a logged-in user, because the
 * controls work through AppContext; the folder-page test uses no database. The grid test points
 * the per-user configuration folder at a temporary folder, so a layout saved by one list can be
 * read back by a new one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppContext = BrireDex.Business.AppContext;
using BrireDex.Business.Model;
using BrireDex.Business.Model.Data;
using BrireDex.Business.Partners.Cssz;
using BrireDex.Business.Partners.Pvs;
using BrireDex.Business.Partners.VZPPoint;
using BrireDex.Tests.Business;
using BrireDex.Win.UserControls.Partners;
using BrireDex.Win.UserControls.Settings;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using Xunit;

namespace BrireDex.Tests.Win
{
    [Collection("DataDirectory")]
    public class ControlTests
    {
        /// <summary>
        /// Depth-first walk that yields each control before its descendants, so editors nested in
        /// panels at any depth are found.
        /// </summary>
        static IEnumerable<Control> All(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        [Fact]
        public void DzdpnRequestNeedsATypedOrAChosenPredefinedVariableSymbol()
        {
            using (new BusinessDatabase())
            {
                AppContext.DataContext.Users.Add(new User { Id = Guid.NewGuid(), UserName = "Jan Novák", Login = "novak", Password = "", IsSystem = false });
                AppContext.DataContext.SaveChanges();
                AppContext.Current.LoginUser("novak", "");
                // Two predefined symbols in their stored form, each written as symbol, "|#|",
                // name, "|@|"; the list shows each one as "symbol - name".
                CsszSettings.DZDPNVS = "1234|#|Firma a.s.|@|5678|#|Pobočka|@|";

                using (var control = new CsszDZDPNAddNew())
                {
                    Assert.Equal(new[] { "1234 - Firma a.s.", "5678 - Pobočka" }, All(control).OfType<CheckedListBoxControl>().Single().Items.Cast<object>().Select(i => i.ToString()));
                    // Valid while the predefined-symbol option is on and there are symbols to
                    // choose from; switching the option off with no typed symbol makes it invalid.
                    Assert.True(control.IsValid);

                    All(control).OfType<CheckEdit>().Single(c => c.Name == "checkEdit_UsePredefinedVS").Checked = false;
                    Assert.False(control.IsValid);

                    var vs = All(control).OfType<TextEdit>().Single(c => c.Name == "textEdit_VS");
                    vs.Text = "12345";
                    Assert.True(control.IsValid);
                    // Five digits pass, but a symbol containing a letter does not.
                    vs.Text = "12a";
                    Assert.False(control.IsValid);
                }
            }
        }

        [Fact]
        public void SettingsPagesShowAndStoreTheirSettings()
        {
            using (new BusinessDatabase())
            {
                AppContext.DataContext.Users.Add(new User { Id = Guid.NewGuid(), UserName = "Jan Novák", Login = "novak", Password = "", IsSystem = false });
                AppContext.DataContext.SaveChanges();
                AppContext.Current.LoginUser("novak", "");

                VZPPointSettings.Url = "https://point.example/ws/";
                VZPPointSettings.VzpUid = "UID-1";
                using (var page = new VzpPoint())
                {
                    // LoadSettings copies the static settings into the editors and SaveSettings
                    // writes the editors back, so each page is checked in both directions.
                    page.LoadSettings();
                    var url = All(page).OfType<TextEdit>().Single(c => c.Name == "ctrlUrl");
                    Assert.Equal("https://point.example/ws/", url.Text);
                    All(page).OfType<TextEdit>().Single(c => c.Name == "ctrlUid").Text = "UID-2";
                    page.SaveSettings();
                    Assert.Equal("UID-2", VZPPointSettings.VzpUid);
                }

                PvsSettings.SignUserName = "firma";
                using (var page = new Pvs_Sign())
                {
                    page.LoadSettings();
                    Assert.Equal("firma", All(page).OfType<TextEdit>().Single(c => c.Name == "ctrlUserName").Text);
                    All(page).OfType<TextEdit>().Single(c => c.Name == "ctrlPassword").Text = "tajné";
                    page.SaveSettings();
                    Assert.Equal("tajné", PvsSettings.SignPassword);
                }

                CsszSettings.DZDPNNotificationEmail = "1@firma.cz";
                using (var page = new Cssz_General())
                {
                    page.LoadSettings();
                    var error = All(page).OfType<LabelControl>().Single(c => c.Name == "labelControl_Error");
                    All(page).OfType<CheckEdit>().Single(c => c.Name == "checkEdit_EmailNotifications").Checked = true;
                    // The error label follows the text as it changes, before any save: it is
                    // hidden for a valid address and shown once the domain has no dot.
                    Assert.False(error.Visible);
                    All(page).OfType<TextEdit>().Single(c => c.Name == "textEdit_Email").Text = "jan.novak+dpn@firma";
                    Assert.True(error.Visible);
                    // The invalid address is still saved as typed; the label warns but does not
                    // block saving.
                    page.SaveSettings();
                    Assert.Equal((true, "jan.novak+dpn@firma"), (CsszSettings.DZDPNSendEmailNotification, CsszSettings.DZDPNNotificationEmail));
                }
                // A plus sign in the local part passes, so the earlier error came from the domain
                // without a dot.
                Assert.True(Cssz_General.IsEmail("j+dpn@firma.cz"));
            }
        }

        [Fact]
        public void FolderPagesReportEveryChangeOfTheirOptions()
        {
            // DataFolder here is the folder settings page of this namespace; the grid test below
            // names the Upgrade helper of the same name in full.
            using (var page = new DataFolder())
            {
                var changes = 0;
                page.OptionsChanged += (sender, e) => changes++;
                page.AutoProcessMessages = true;
                page.AutoProcessPath = "Vstup";
                page.AutoProcessInterval = 60;
                page.ManualProcessPath = "Ručně";
                page.ManualDelete = true;
                page.ArchiveMessages = true;
                page.ArchivePath = "Archiv";

                // Seven property sets and seven events: each option raises OptionsChanged once.
                Assert.Equal(7, changes);
                Assert.Equal((true, "Vstup", 60, "Ručně", true, true, "Archiv"),
                    (page.AutoProcessMessages, page.AutoProcessPath, page.AutoProcessInterval, page.ManualProcessPath, page.ManualDelete, page.ArchiveMessages, page.ArchivePath));
            }

            using (var page = new DataFolderSimple())
            {
                var changes = 0;
                page.OptionsChanged += (sender, e) => changes++;
                page.ManualDelete = true;
                // The simple page raises the event for its delete option as well.
                Assert.Equal(1, changes);
            }
        }

        [Fact]
        public void GridLayoutSavedByOneListIsRestoredByANewOne()
        {
            // Kept so the finally block can restore it, even when an assertion fails.
            string config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            using (var folder = new Upgrade.DataFolder())
            {
                // ApplicationData (under Mono XDG_CONFIG_HOME) of this test
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder.Path);
                try
                {
                    using (var list = new PortalZP("MessageType", MessageType.ZP_HOZ))
                    {
                        list.LoadGridLayout();
                        var name = list.MyGridView.Columns.Single(c => c.Name == "colName");
                        name.Width = 333;
                        // Both the width and the sorting are changed, so the restored layout is
                        // checked for size and for sort order.
                        list.MyGridView.SortInfo[2] = new GridColumnSortInfo(name, ColumnSortOrder.Ascending);
                        list.SaveGridLayout();
                    }

                    using (var list = new PortalZP("MessageType", MessageType.ZP_HOZ))
                    {
                        list.LoadGridLayout();
                        var name = list.MyGridView.Columns.Single(c => c.Name == "colName");
                        Assert.Equal(333, name.Width);
                        // Assert.Same shows that the restored sort refers to the new list's own
                        // column object.
                        Assert.Same(name, list.MyGridView.SortInfo[2].Column);
                    }
                }
                finally
                {
                    Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
                }
            }
        }
    }
}
