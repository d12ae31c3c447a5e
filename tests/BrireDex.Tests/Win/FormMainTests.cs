/*
 * Opens the main window against a BusinessDatabase and uses it as a user would. Open registers and
 * shows the form, picks a navigation node by key when one is given, and returns the one visible
 * partner list; Rows reads that list's grid data source. The tests cover the title and exit
 * command, a hand-loaded PortalZP file appearing in the list, the same list opening in the next
 * window, an unlicensed send ending in NoLicence, and the ZPMVCR entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AppContext = BrireDex.Business.AppContext;
using BrireDex.Business.Model;
using BrireDex.Business.Model.Data;
using BrireDex.Tests.Business;
using BrireDex.Win;
using BrireDex.Win.UserControls.Partners;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace BrireDex.Tests.Win
{
    [Collection("DataDirectory")]
    public class FormMainTests
    {
        static IEnumerable<Control> All(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        /// <summary>
        /// Shows the main window (as Program does) and picks a list in its navigation; returns the shown list.
        /// </summary>
        static PartnerUserControl Open(FormMain main, string screen)
        {
            BrireDexApplication.MainForm = main;
            main.Show();
            var navigation = All(main).OfType<TreeView>().Single();
            // With a null screen the navigation keeps whatever the form selected on its own, which
            // the reopening check relies on.
            if (screen != null)
            {
                // Find searches the whole tree by node key; Single fails if the key is missing or
                // appears twice.
                navigation.SelectedNode = navigation.Nodes.Find(screen, true).Single();
            }
            return All(main).OfType<PartnerUserControl>().Single(c => c.Visible);
        }

        static IList Rows(Control list) => (IList)All(list).OfType<GridControl>().Single().DataSource;

        [Fact]
        public void MainWindowHasTitleAndExitCommand()
        {
            using (var form = new FormMain())
            {
                Assert.Equal("BrireDex", form.Text);
                var file = (ToolStripMenuItem)form.MainMenuStrip.Items[0];
                // The exit command is the last item of the first menu.
                Assert.Equal("&Konec", file.DropDownItems[file.DropDownItems.Count - 1].Text);
            }
        }

        [Fact]
        public void PortalZpFileLoadedByHandAppearsInThePortalZpListAndTheListIsOpenedNextTime()
        {
            using (var database = new BusinessDatabase())
            {
                string file = Path.Combine(database.Folder.Path, "12345678.HOZ");
                AppContext.DataContext.Users.Add(new User { Id = Guid.NewGuid(), UserName = "Jan Novák", Login = "novak", Password = "", IsSystem = false });
                AppContext.DataContext.SaveChanges();
                AppContext.Current.LoginUser("novak", "");
                // A single fixed-width record, written in code page 852, in a file named as a HOZ
                // input.
                File.WriteAllText(file, "P8001011234Dvořák                             Jiří                    01032024\r\n", Encoding.GetEncoding(852));

                using (var main = new FormMain())
                {
                    var list = Open(main, "PortalZP_ZP_HOZ");
                    Assert.Equal(MessageType.ZP_HOZ, list.MessageType);
                    Assert.Empty(Rows(list));

                    // what "Načíst" of the list does with the chosen file
                    main.MessageWatcher.ProcessManualInput(Portal.PortalZP, file);

                    // The list shows the processed file without being reopened: one row, named
                    // after the file and ready to send.
                    var message = (MessageInfo)Assert.Single(Rows(list).Cast<object>());
                    Assert.Equal(("12345678.HOZ", MessageState.ReadyToSend), (message.MessageName, message.MessageState));
                    main.Close();
                }

                // After a fresh context and a new login, a new window with no screen chosen opens
                // the ZP_HOZ list picked in the previous window.
                database.NewContext();
                AppContext.Current.LoginUser("novak", "");
                using (var main = new FormMain())
                {
                    Assert.Equal(MessageType.ZP_HOZ, Open(main, null).MessageType);
                    main.Close();
                }
            }
        }

        [Fact]
        public void SendingAnUnlicensedMessageLeavesItNoLicence()
        {
            using (var database = new BusinessDatabase())
            {
                var message = new MessageInfo
                {
                    Id = Guid.NewGuid(), Name = "HOZ0001.TXT", Partner = Partner.PortalZP_CPZP, MessageType = MessageType.ZP_HOZ, MessageSource = MessageSource.ManualInput,
                    MessageState = MessageState.ReadyToSend, Received = DateTime.Now, Body = "HOZ;Dvořák",
                };
                AppContext.DataContext.MessageInfos.Add(message);
                AppContext.DataContext.SaveChanges();

                using (var main = new FormMain())
                {
                    var list = Open(main, "PortalZP");
                    ((GridView)All(list).OfType<GridControl>().Single().MainView).FocusedRowHandle = 0;
                    All(list).OfType<ToolStrip>().SelectMany(s => s.Items.OfType<ToolStripButton>()).Single(b => b.Text == "Odeslat").PerformClick();

                    // the processor works in the background; the list is reloaded when it has saved the message
                    var clock = Stopwatch.StartNew();
                    // Polls for up to 20 seconds, pumping the message loop so the list can reload
                    // while it waits; a state still ReadyToSend at the end fails the next
                    // assertion.
                    while (((MessageInfo)Rows(list)[0]).MessageState == MessageState.ReadyToSend && clock.Elapsed < TimeSpan.FromSeconds(20))
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(50);
                    }
                    // Without a licence, the send ends in NoLicence.
                    Assert.Equal(MessageState.NoLicence, ((MessageInfo)Rows(list)[0]).MessageState);
                    main.Close();
                }

                // A new context reads the state back from the database, showing it was saved and
                // not only changed in memory.
                database.NewContext();
                Assert.Equal(MessageState.NoLicence, AppContext.DataContext.MessageInfos.Single().MessageState);
            }
        }

        [Fact]
        public void ZpMvCrEntryListsTheZpMvCrMessages()
        {
            using (new BusinessDatabase())
            {
                var message = new MessageInfo
                {
                    Id = Guid.NewGuid(), Name = "ZPMVCR_HOZ.xml", Partner = Partner.ZPMVCR, MessageType = MessageType.ZPMVCR_HOZ, MessageSource = MessageSource.FileSystem,
                    MessageState = MessageState.New, Received = DateTime.Now, Body = "<HOZ/>",
                };
                AppContext.DataContext.MessageInfos.Add(message);
                AppContext.DataContext.SaveChanges();

                using (var main = new FormMain())
                {
                    var list = Open(main, "ZPMVCR");
                    // The ZPMVCR entry lists the message stored under that partner.
                    Assert.Equal(message.Id, ((MessageInfo)Assert.Single(Rows(list).Cast<object>())).Id);
                    main.Close();
                }
            }
        }
    }
}
