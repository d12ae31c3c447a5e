/*
 * Checks how MessageWatcher turns files into stored messages. One test reads a file by hand
 * through ProcessManualInput. The other lets the watcher pick up a file from the VZP B2B folder
 * named in the application settings. Each test writes its files under the test database's folder,
 * runs the watcher and then reads the messages through a new context.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using AppContext = BrireDex.Business.AppContext;
using BrireDex.Business.Model;
using BrireDex.Business.Model.Data;
using BrireDex.Business.Utility;
using Xunit;

namespace BrireDex.Tests.Business
{
    [Collection("DataDirectory")]
    public class MessageWatcherTests
    {
        [Fact]
        public void PortalZpFileReadByHandBecomesMessageOfTypeGivenByItsExtension()
        {
            using (var database = new BusinessDatabase())
            {
                // The text has non-ASCII letters and is written in code page 852, so the equal
                // Body below shows the file was read back in that encoding.
                string content = "P8001011234Dvořák                             Jiří                    01032024\r\n";
                string hoz = Path.Combine(database.Folder.Path, "12345678.HOZ");
                string other = Path.Combine(database.Folder.Path, "12345678.TXT");
                File.WriteAllText(hoz, content, Encoding.GetEncoding(852));
                File.WriteAllText(other, content, Encoding.GetEncoding(852));
                var watcher = new MessageWatcher();

                // The same content under a .TXT extension gives no message, so the type follows
                // the extension: .HOZ gives ZP_HOZ for partner PortalZP_PZP.
                MessageWatcherEventArgs result = watcher.ProcessManualInput(Portal.PortalZP, hoz);
                Assert.Empty(watcher.ProcessManualInput(Portal.PortalZP, other).Messages);
                database.NewContext();

                MessageInfo message = AppContext.DataContext.MessageInfos.Single();
                Assert.Equal(result.Messages.Single().Id, message.Id);
                Assert.Equal(MessageType.ZP_HOZ, message.MessageType);
                Assert.Equal(Partner.PortalZP_PZP, message.Partner);
                Assert.Equal(MessageSource.ManualInput, message.MessageSource);
                // A file read by hand is ready to send at once, with a New detail recorded, and is
                // owned by the current user.
                Assert.Equal(MessageState.ReadyToSend, message.MessageState);
                Assert.Equal(MessageState.New, message.DetailList.Single().MessageState);
                Assert.Equal(content, message.Body);
                Assert.Equal("12345678.HOZ", message.MessageName);
                Assert.Equal(User.Current.Id, message.OwnerId);
                // Reading by hand leaves the file where it was.
                Assert.True(File.Exists(hoz));
            }
        }

        [Fact]
        public void VzpB2bFileInAutoFolderBecomesMessageAndIsMovedToArchive()
        {
            using (var database = new BusinessDatabase())
            {
                string auto = Path.Combine(database.Folder.Path, "Auto");
                string archive = Path.Combine(database.Folder.Path, "Archiv");
                Directory.CreateDirectory(auto);
                // The pattern (^.+[.]xml$) and the archive flag ("1") are those of a new database.
                AppContext.Current.AppSettings["VZP_B2B_FOLDER_AUTO"] = auto;
                AppContext.Current.AppSettings["VZP_B2B_FOLDER_ARCHIVE"] = archive;
                AppContext.Current.AppSettings.WatchTimeout = 1;
                string xml = "<prehledPlatbyZamestnavateleB2BPozadavek xmlns=\"http://xmlns.gemsystem.cz/PrehledPlatbyZamestnavateleB2B\"><icz>12345678</icz></prehledPlatbyZamestnavateleB2BPozadavek>";
                string file = Path.Combine(auto, "ppz.xml");
                File.WriteAllText(file, xml);
                // This file holds the same XML but does not match the .xml pattern, so it must
                // stay in the folder.
                File.WriteAllText(Path.Combine(auto, "poznamka.txt"), xml);
                var watcher = new MessageWatcher();

                watcher.Start();
                var clock = Stopwatch.StartNew();
                // Polls every 100 ms until the watcher has moved the file, giving up after 20
                // seconds, so a failing watcher ends in the asserts below rather than hanging.
                while (File.Exists(file) && clock.Elapsed < TimeSpan.FromSeconds(20))
                {
                    Thread.Sleep(100);
                }
                watcher.Stop();

                Assert.False(File.Exists(file));
                Assert.True(File.Exists(Path.Combine(auto, "poznamka.txt")));
                // The archived copy keeps its name and content, and ArchiveName records its new
                // path.
                Assert.Equal(xml, File.ReadAllText(Path.Combine(archive, "ppz.xml")));
                database.NewContext();
                MessageInfo message = AppContext.DataContext.MessageInfos.Single();
                // This request content gives type VZP_PPZ_2016 for partner B2B_Vzp, and a file
                // found by the watcher has source FileSystem.
                Assert.Equal(MessageType.VZP_PPZ_2016, message.MessageType);
                Assert.Equal(Partner.B2B_Vzp, message.Partner);
                Assert.Equal(MessageSource.FileSystem, message.MessageSource);
                Assert.Equal(MessageState.ReadyToSend, message.MessageState);
                Assert.Equal(xml, message.Body);
                Assert.Equal(Path.Combine(archive, "ppz.xml"), message.ArchiveName);
            }
        }
    }
}
