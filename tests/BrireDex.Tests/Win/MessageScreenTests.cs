/*
 * Exercises the message screens of the Windows client, each test against its own BusinessDatabase.
 * Each test logs in a fresh user through Login, seeds MessageInfo rows with AddMessage and saves
 * them. It then builds a list, form or control and inspects it by walking the control tree with
 * All. Lists write their counts into the status strip of FormMain, so tests that check counts
 * assign BrireDexApplication.MainForm first. Every test goes through the static AppContext.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppContext = BrireDex.Business.AppContext;
using BrireDex.Business.Model;
using BrireDex.Business.Model.Data;
using BrireDex.Business.Partners.Pvs;
using BrireDex.Tests.Business;
using BrireDex.Win;
using BrireDex.Win.UserControls.Partners;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Xunit;

namespace BrireDex.Tests.Win
{
    /// <summary>
    /// xUnit never runs two tests of one collection at the same time, so classes in this collection
    /// cannot touch the static AppContext concurrently.
    /// </summary>
    [Collection("DataDirectory")]
    public class MessageScreenTests
    {
        /// <summary>
        /// Runs once, before the first test of the class, so the formats are set before any screen
        /// parses a message.
        /// </summary>
        static MessageScreenTests()
        {
            BrireDex.Tests.PortalParser.PortalParserTests.UseFileFormatsOfTheBuild();
        }

        /// <summary>
        /// Yields every descendant of parent depth-first, each control before its own children,
        /// without parent itself. For example, a form holding a panel with a grid yields the panel,
        /// then the grid. It is lazy, so it sees the tree as it stands when enumerated.
        /// </summary>
        static IEnumerable<Control> All(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        /// <summary>
        /// Needs an open BusinessDatabase, since it writes through AppContext.DataContext. The user
        /// is saved before LoginUser is called with the same login and empty password. It returns
        /// what LoginUser returns, whose Id the tests use as the message owner.
        /// </summary>
        static User Login()
        {
            var user = new User { Id = Guid.NewGuid(), UserName = "Jan Novák", Login = "novak", Password = "", IsSystem = false };
            AppContext.DataContext.Users.Add(user);
            AppContext.DataContext.SaveChanges();
            return AppContext.Current.LoginUser("novak", "");
        }

        /// <summary>
        /// Only adds the message to the context, so callers must save before a screen reads it. The
        /// name comes from the enum name, e.g. ZP_HOZ gives "ZP_HOZ.xml".
        /// </summary>
        static MessageInfo AddMessage(Partner partner, MessageType type, MessageState state, Guid owner)
        {
            var message = new MessageInfo
            {
                Id = Guid.NewGuid(), Name = type + ".xml", Partner = partner, MessageType = type, MessageSource = MessageSource.ManualInput,
                MessageState = state, Received = new DateTime(2025, 2, 3, 4, 5, 6), Body = "<Zprava/>", OwnerId = owner,
            };
            AppContext.DataContext.MessageInfos.Add(message);
            return message;
        }

        [Fact]
        public void PortalZpAndVzpPointListsShowTheirOwnPartnersMessages()
        {
            using (new BusinessDatabase())
            using (var main = new FormMain())
            {
                var user = Login();
                var hoz = AddMessage(Partner.PortalZP_CPZP, MessageType.ZP_HOZ, MessageState.New, user.Id);
                var point = AddMessage(Partner.VZPPoint, MessageType.VZPPoint_HOZ, MessageState.SubmissionPoll, user.Id);
                // This message is owned by a fresh Guid and has another VZPPoint type. The
                // VZPPoint list below must still show a single row, so this message stays out of
                // it.
                AddMessage(Partner.VZPPoint, MessageType.VZPPoint_PPPZ, MessageState.New, Guid.NewGuid());
                AppContext.DataContext.SaveChanges();
                BrireDexApplication.MainForm = main;
                // The items collection is captured once. Its second item's text is read after each
                // ReloadData.
                var status = main.Controls.OfType<StatusStrip>().Single().Items;

                using (var list = new PortalZP("MessageType", MessageType.Unknown))
                {
                    list.ReloadData();
                    var rows = (IList)All(list).OfType<GridControl>().Single().DataSource;
                    Assert.Equal(hoz.Id, ((MessageInfo)Assert.Single(rows.Cast<object>())).Id);
                    // The second count covers new or ready messages only. The HOZ message is New
                    // and counts 1, while the SubmissionPoll message below counts 0.
                    Assert.Equal("Počet zpráv: 1, z toho nových nebo připravených k odeslání: 1", status[1].Text);
                    Assert.True(list.IsPartner(Partner.PortalZP_CPZP));
                }

                using (var list = new VZPPointBaseControl("MessageType", MessageType.Unknown))
                {
                    list.ReloadData();
                    var rows = (IList)All(list).OfType<GridControl>().Single().DataSource;
                    Assert.Equal(point.Id, ((MessageInfo)Assert.Single(rows.Cast<object>())).Id);
                    Assert.Equal("Počet zpráv: 1, z toho nových nebo připravených k odeslání: 0", status[1].Text);
                    Assert.True(list.IsPartner(Partner.VZPPoint));
                    Assert.False(list.IsPartner(Partner.PortalZP_CPZP));
                }
            }
        }

        [Fact]
        public void PvsListShowsTheCsszMessagesAndOpensTheDetailOfTheSelectedOne()
        {
            using (new BusinessDatabase())
            using (var main = new FormMain())
            using (var host = new Form())
            {
                var user = Login();
                var message = AddMessage(Partner.Cssz, MessageType.CSSZ_PVPOJ21, MessageState.ReadyToSend, user.Id);
                AddMessage(Partner.Mf, MessageType.MF_DPHZVD, MessageState.New, user.Id);
                AppContext.DataContext.SaveChanges();
                PvsMessageInfo.EnsurePvsMessgeInfo(message).CompanyVS = "1234567890";
                AppContext.DataContext.SaveChanges();
                BrireDexApplication.MainForm = main;

                // The list is docked in a shown host form so its controls get handles and lay out
                // as on screen.
                var list = new PvsMessageList(Partner.Cssz) { Dock = DockStyle.Fill };
                host.Controls.Add(list);
                list.ToolBar.Visible = true;
                host.Show();
                list.ReloadData();
                var rows = (IList)All(list).OfType<GridControl>().Single().DataSource;
                Assert.Equal(message.Id, ((MessageInfo)Assert.Single(rows.Cast<object>())).Id);
                Assert.Equal("Počet zpráv: 1, z toho nových nebo připravených k odeslání: 1", main.Controls.OfType<StatusStrip>().Single().Items[1].Text);
                // Of the ToolStrips under the list, exactly one may have items, or Single throws.
                var buttons = All(list).OfType<ToolStrip>().Single(s => s.Items.Count > 0).Items.OfType<ToolStripButton>().ToList();
                Assert.Equal(new[] { "Obnovit", "Detail", "Zpracovat vybrané do konce", "Smazat", "Nový dotaz DZDPN" }, buttons.Select(b => b.Text));

                string shownVs = null;
                // The assertion after this block holds only if the Detail click runs a message
                // loop, as a modal dialog does, during which this Windows Forms timer ticks. Each
                // tick looks for the open detail form, reads its VS and closes it.
                using (var timer = new Timer { Interval = 50 })
                {
                    timer.Tick += (sender, e) =>
                    {
                        var detail = Application.OpenForms.OfType<FormMessageInfoDetail>().FirstOrDefault();
                        if (detail == null)
                            return;
                        // Stopped first so no further tick runs against the closing form.
                        timer.Stop();
                        shownVs = All(detail).OfType<TextEdit>().Single(c => c.Name == "ctrlCompanyVS").Text;
                        detail.Close();
                    };
                    timer.Start();
                    buttons.Single(b => b.Text == "Detail").PerformClick();
                }
                // Stays null, and fails here, if the detail form never opened while the timer ran.
                Assert.Equal("1234567890", shownVs);
            }
        }

        [Fact]
        public void DzdpnDetailOffersTheReportsOfTheDecryptedAnswerWithoutStoringIt()
        {
            using (new BusinessDatabase())
            {
                var user = Login();
                var message = AddMessage(Partner.Cssz, MessageType.CSSZ_DZDPN20, MessageState.Processed, user.Id);
                // The stored Response is the encrypted form, while the decrypted list lives only
                // in the DataDecrypted detail.
                message.Response = "<Sifrovano/>";
                AppContext.DataContext.SaveChanges();
                var pvs = PvsMessageInfo.EnsurePvsMessgeInfo(message);
                pvs.CompanyVS = "1234567890";
                pvs.PvsMessageInfoDetails.Add(new PvsMessageInfoDetail { Id = Guid.NewGuid(), ResponseType = (int)PvsSubmissionApplicationResponseTypes.Submission, ResultResponse = "<GovTalkMessage/>" });
                // ReportTests.Dzdpn holds one Vznik and two Ukonceni notifications, which the
                // button captions below count as (1) and (2).
                pvs.PvsMessageInfoDetails.Add(new PvsMessageInfoDetail { Id = Guid.NewGuid(), ResponseType = (int)PvsSubmissionApplicationResponseTypes.DataDecrypted, ResultRequest = "<Dotaz/>", ResultResponse = ReportTests.Dzdpn });
                AppContext.DataContext.SaveChanges();

                using (var form = new FormMessageInfoDetail(message))
                {
                    form.Show();
                    var buttons = All(form).OfType<SimpleButton>().ToDictionary(b => b.Name);
                    Assert.Equal(("Vznik DPN (1)", true), (buttons["simpleButton_Vznik"].Text, buttons["simpleButton_Vznik"].Enabled));
                    Assert.Equal("Ukončení DPN (2)", buttons["simpleButton_Ukonceni"].Text);
                    Assert.True(buttons["btnDZDPNPreview"].Enabled);
                    Assert.Contains("1234567890", All(form).OfType<HtmlView.WebBrowser>().Single(v => v.Name == "ctrlResponseView").Text);
                    form.Close();
                }

                // Dropping the context makes the next query read the database. The check therefore
                // sees what opening the form stored, and Response must be unchanged.
                AppContext.CloseDataContext();
                Assert.Equal("<Sifrovano/>", AppContext.DataContext.MessageInfos.Single(m => m.Id == message.Id).Response);
            }
        }

        [Fact]
        public void VzpPointHozDetailShowsTheFilesRowsInItsForm()
        {
            using (new BusinessDatabase())
            {
                var message = AddMessage(Partner.VZPPoint, MessageType.VZPPoint_HOZ, MessageState.New, Login().Id);
                message.Name = "27082440.HOZ";
                // The body is a fixed-width record: a letter and 10 digits, then the surname
                // padded to 35 and the first name to 24. Eight digits follow, then street and town
                // padded to 35 each, then 5 characters. The preview must show values cut from
                // these positions.
                message.Body = "P8001011234" + "Dvořák".PadRight(35) + "Jiří".PadRight(24) + "01032024" + "Husova 12".PadRight(35) + "Plzeň".PadRight(35) + "30100";
                AppContext.DataContext.SaveChanges();

                // as VZPPointBaseControl.ShowMessageDetail opens it
                using (var form = new FormMessageInfoDetail(message))
                {
                    form.Show();
                    string preview = All(form).OfType<HtmlView.WebBrowser>().Single(v => v.Name == "ctrlFormView").Text;
                    Assert.Contains("27082440", preview);
                    Assert.Contains("8001011234", preview);
                    Assert.Contains("Dvořák", preview);
                    form.Close();
                }
            }
        }

        /// <summary>
        /// Builds a gateway envelope with the given Qualifier, placing the optional details inside
        /// GovTalkDetails. Its CorrelationID matches the one stored in the test below.
        /// </summary>
        static string Reply(string qualifier, string details = "") =>
            "<GovTalkMessage xmlns=\"http://www.govtalk.gov.uk/CM/envelope\"><EnvelopeVersion>2.0</EnvelopeVersion><Header><MessageDetails>" +
            "<Class>CSSZ_PVPOJ</Class><Qualifier>" + qualifier + "</Qualifier><Function>submit</Function><CorrelationID>7F3A</CorrelationID>" +
            "</MessageDetails></Header><GovTalkDetails><Keys/>" + details + "</GovTalkDetails><Body/></GovTalkMessage>";

        [Fact]
        public void PvsDetailListsTheGatewayAnswersOfTheMessage()
        {
            using (new BusinessDatabase())
            {
                var message = AddMessage(Partner.Cssz, MessageType.CSSZ_PVPOJ21, MessageState.SubmissionFatalError, Login().Id);
                AppContext.DataContext.SaveChanges();
                var pvs = PvsMessageInfo.EnsurePvsMessgeInfo(message);
                pvs.CompanyVS = "1234567890";
                pvs.CorrelationID = "7F3A";
                pvs.PvsMessageInfoDetails.Add(new PvsMessageInfoDetail { Id = Guid.NewGuid(), ResultResponse = Reply("acknowledgement") });
                pvs.PvsMessageInfoDetails.Add(new PvsMessageInfoDetail { Id = Guid.NewGuid(), ResultResponse = Reply("error",
                    "<GovTalkErrors><Error><RaisedBy>Gateway</RaisedBy><Number>1046</Number><Type>fatal</Type><Text>Bad login</Text></Error></GovTalkErrors>") });
                AppContext.DataContext.SaveChanges();

                // The form is never shown, because its constructor alone builds the controls read
                // here, including the passed PvsDetailControl.
                using (var form = new FormMessageInfoDetail(message, new PvsDetailControl(message)))
                {
                    var detail = All(form).OfType<PvsDetailControl>().Single();
                    Assert.Equal(("1234567890", "7F3A"), (All(detail).OfType<TextEdit>().Single(c => c.Name == "ctrlCompanyVS").Text, All(detail).OfType<TextEdit>().Single(c => c.Name == "ctrlCorrelationID").Text));
                    var rows = ((IList)All(detail).OfType<GridControl>().Single().DataSource).Cast<PvsResponseDetail>().ToList();
                    Assert.Equal(2, rows.Count);
                    var error = rows.Single(r => r.ErrorNumber == "1046");
                    // The reply's Text is "Bad login" and the asserted prefix appears nowhere in
                    // it. The detail code therefore produces the error text rather than copying
                    // it.
                    Assert.StartsWith("Autentizace se nezdařila.", error.ErrorText);
                }
            }
        }

        [Fact]
        public void SignFormLoadsUnderMonoAndCardCheckNeedsALicence()
        {
            using (new BusinessDatabase())
            {
                Login();
                using (var form = new FormSignMessage(null))
                {
                    form.Show();
                    Assert.True(form.Visible);
                    form.Close();
                }

                using (var check = new VzpOvereniPlatnostiPrukazu())
                {
                    // In this fresh database, after reload, the confirm button stays disabled and
                    // one control carries the licence notice.
                    check.ReloadData();
                    Assert.False(All(check).OfType<SimpleButton>().Single(b => b.Name == "cmdOkay").Enabled);
                    Assert.Contains("Pro tento modul nemáte platnou licenci.", All(check).Select(c => c.Text));
                }
            }
        }
    }
}
