/*
 * Drives the VZP B2B message processor against a LoopbackServer, whose Reply method plays the
 * remote service and chooses an answer from the request element name. The Steps subclass calls the
 * protected send and collect steps one by one, while the second test calls Process itself and
 * expects the server to see nothing. In the main test, two stored messages are sent and get the
 * answer ids R-A and R-B from the shared counter s_sent. Collecting then reads the avizo list,
 * fetches and confirms each known answer, and leaves one message succeeded with its PDF saved and
 * the other failed.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using AppContext = BrireDex.Business.AppContext;
using BrireDex.Business.Model;
using BrireDex.Business.Model.Data;
using BrireDex.Business.Partners.Vzp;
using Xunit;
using ZallaDor.Framework.Common.Security;
using ResponseTypes = BrireDex.Business.Partners.Pvs.ResponseTypeFormatter.ResponseTypes;

namespace BrireDex.Tests.Business
{
    [Collection("DataDirectory")]
    public class VzpB2bMessageProcessorTests
    {
        /// <summary>
        /// Namespace of every wrapper element in the replies built by Reply.
        /// </summary>
        const string Wss = "http://www.gem.com/b2b/wss/2";

        /// <summary>
        /// Counts send requests across calls to Reply; it is static, so the test resets it to zero
        /// before it starts.
        /// </summary>
        static int s_sent;

        /// <summary>
        /// The steps of CommonMessageProcessor.Process, called from behind its licence check.
        /// </summary>
        sealed class Steps : VzpB2bMessageProcessor
        {
            public void Send(MessageInfo message)
            {
                // The confirm flag is discarded. The raw HTTP response is handed to
                // ProcessServiceResponse, which the asserts later show sets WaitingForResponse,
                // ExternalId and Response.
                string request = PrepareServiceRequest(message.Partner, message, out bool confirm);
                ProcessServiceResponse(message, request, SendMessage(request, GetServiceUrl(message)));
            }

            public void CollectAnswers()
            {
                // The response has to be stored on waiting.Response before ProcessGetAllWaiting
                // reads it. The expected request paths show that this step goes on to fetch and
                // confirm each answer itself.
                MessageInfo waiting = CreateGetAllWaiting();
                waiting.Response = SendMessage(PrepareServiceRequest(waiting.Partner, waiting, out bool confirm), GetServiceUrl(waiting));
                ProcessGetAllWaiting(waiting);
            }
        }

        /// <summary>
        /// SOAP 1.1 envelope with a Body and no Header, which is all the client reads from the
        /// replies.
        /// </summary>
        static string Envelope(string content) =>
            "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\"><soapenv:Body>" + content + "</soapenv:Body></soapenv:Envelope>";

        /// <summary>
        /// The answer document is Base64 of its UTF-8 bytes, because it travels as the text of
        /// obsahZpravy.
        /// </summary>
        static string Answer(string state, string document) => Convert.ToBase64String(Encoding.UTF8.GetBytes(
            "<prehledPlatbyZamestnavateleB2BOdpoved xmlns=\"http://xmlns.gemsystem.cz/PrehledPlatbyZamestnavateleB2B\"><stavVyrizeniPozadavku>" + state +
            "</stavVyrizeniPozadavku>" + document + "</prehledPlatbyZamestnavateleB2BOdpoved>"));

        /// <summary>
        /// VZP: the first message sent gets the answer id R-A (processed, with a PDF), the second R-B (refused).
        /// </summary>
        static (int, string) Reply(string request)
        {
            // Dispatches by substring of the raw request body. Any request matching none of the
            // three names is answered as a confirmation with an empty potvrzeniZpravOdpoved.
            if (request.Contains("odeslaniZpravPozadavek"))
            {
                // The pre-increment makes the first send return 1 and so R-A; every later send
                // gets R-B.
                string id = ++s_sent == 1 ? "R-A" : "R-B";
                return (200, Envelope("<odeslaniZpravOdpoved xmlns=\"" + Wss + "\"><odpoved><poradiPozadavku>1</poradiPozadavku><idOdpovedi>" + id + "</idOdpovedi></odpoved></odeslaniZpravOdpoved>"));
            }
            if (request.Contains("avizoPozadavek"))
            {
                // CIZI matches neither sent message; the expected paths show it is never fetched,
                // since only two fetch requests follow.
                return (200, Envelope("<avizoOdpoved xmlns=\"" + Wss + "\"><idOdpovedi>CIZI</idOdpovedi><idOdpovedi>R-A</idOdpovedi><idOdpovedi>R-B</idOdpovedi></avizoOdpoved>"));
            }
            if (request.Contains("prijemZpravPozadavek"))
            {
                // A fetch names its answer id as element text, so ">R-A<" picks the processed
                // answer: state 1 plus a document whose content is the Base64 of the bytes
                // "%PDF-1.4". Any other id gets state -2 and no document.
                string content = request.Contains(">R-A<")
                    ? Answer("1", "<dokument><nazev>prehled.pdf</nazev><mime>application/pdf</mime><obsah>" + Convert.ToBase64String(Encoding.ASCII.GetBytes("%PDF-1.4")) + "</obsah></dokument>")
                    : Answer("-2", string.Empty);
                // The outer idOdpovedi is "R" whichever answer is returned.
                return (200, Envelope("<prijemZpravOdpoved xmlns=\"" + Wss + "\"><zprava><idOdpovedi>R</idOdpovedi><obsahZpravy>" + content + "</obsahZpravy></zprava></prijemZpravOdpoved>"));
            }
            return (200, Envelope("<potvrzeniZpravOdpoved xmlns=\"" + Wss + "\"/>"));
        }

        /// <summary>
        /// Adds to the context without saving; the caller saves both messages together.
        /// </summary>
        static MessageInfo AddMessage(string idZpravy)
        {
            var message = new MessageInfo
            {
                Id = Guid.NewGuid(),
                Partner = Partner.B2B_Vzp,
                MessageType = MessageType.VZP_PPZ_2016,
                MessageSource = MessageSource.FileSystem,
                MessageState = MessageState.ReadyToSend,
                Received = DateTime.Now,
                Body = "<prehledPlatbyZamestnavateleB2BPozadavek><idZpravy>" + idZpravy + "</idZpravy></prehledPlatbyZamestnavateleB2BPozadavek>",
            };
            AppContext.DataContext.MessageInfos.Add(message);
            return message;
        }

        [Fact]
        public void SentMessagesWaitAndTheirAnswersAreCollectedFromTheAvizo()
        {
            // Reset because the counter outlives the test; without it, a second run would never
            // hand out R-A.
            s_sent = 0;
            using (var database = new BusinessDatabase())
            using (var server = new LoopbackServer(Reply))
            {
                // a user of this database, so that the settings below are saved with the messages
                AppContext.DataContext.Users.Add(new User { Id = Guid.NewGuid(), UserName = "Jan Novák", Login = "novak", Password = "", IsSystem = false });
                AppContext.DataContext.SaveChanges();
                AppContext.Current.LoginUser("novak", "");
                string attachments = Path.Combine(database.Folder.Path, "Prilohy");
                VzpB2bSettings.Url = server.Url;
                VzpB2bSettings.FolderAttachments = attachments;
                AppContext.Current.AppSettings["VZP_B2B_TIME_INTERVALL_BETWEEN_MESSAGES"] = "0";
                VzpB2bSettings.ClientCertificate = new CertificateInfo(CertificateType.File, Common.SecurityTests.PfxPath, "heslo");
                var steps = new Steps();
                MessageInfo processed = AddMessage("A");
                MessageInfo refused = AddMessage("B");
                AppContext.DataContext.SaveChanges();

                steps.Send(processed);
                steps.Send(refused);
                // Persists the states and external ids set by sending before the collecting step
                // reads the waiting messages.
                AppContext.DataContext.SaveChanges();

                Assert.Equal(MessageState.WaitingForResponse, processed.MessageState);
                Assert.Equal("R-A", processed.ExternalId);
                Assert.Contains("odeslaniZpravOdpoved", processed.Response);

                steps.CollectAnswers();
                // Messages are read back through the context that database.NewContext leaves in
                // AppContext, so the asserts check what was saved rather than the objects held
                // above.
                database.NewContext();

                MessageInfo read = AppContext.DataContext.MessageInfos.Single(item => item.Id == processed.Id);
                Assert.Equal(MessageState.SubmissionSucceeded, read.MessageState);
                // The attachment is named from the message id, an underscore and the document's
                // own name, inside FolderAttachments.
                Assert.Equal("%PDF-1.4", File.ReadAllText(Path.Combine(attachments, processed.Id + "_prehled.pdf")));
                // The processed message carries two PVS detail records, an acknowledgement and a
                // response; sorting makes the comparison independent of their stored order.
                Assert.Equal(new int?[] { (int)ResponseTypes.SubmissionAcknowledgement, (int)ResponseTypes.SubmissionResponse },
                    PvsMessageInfo.GetPvsMessageInfo(read).PvsMessageInfoDetails.Select(item => item.ResponseType).OrderBy(item => item).ToArray());

                read = AppContext.DataContext.MessageInfos.Single(item => item.Id == refused.Id);
                // State -2 ends as SendingFailed, and the fetched answer is kept in Response.
                Assert.Equal(MessageState.SendingFailed, read.MessageState);
                Assert.Contains("<stavVyrizeniPozadavku>-2</stavVyrizeniPozadavku>", read.Response);

                // Two sends, one avizo, then a fetch followed by a confirmation for R-A and again
                // for R-B, in that order.
                Assert.Equal(new[] { "/WSSOdeslaniZprav", "/WSSOdeslaniZprav", "/WSSAvizo", "/WSSPrijemZprav", "/WSSPotvrzeniZprav", "/WSSPrijemZprav", "/WSSPotvrzeniZprav" },
                    server.Requests.Select(item => item.Path).ToArray());
            }
        }

        [Fact]
        public void BackgroundRunAsksForNoAnswersWithoutLicence()
        {
            using (new BusinessDatabase())
            using (var server = new LoopbackServer(Reply))
            {
                PvsMessageProcessorTests.LoginUser();
                VzpB2bSettings.Url = server.Url;
                VzpB2bSettings.ClientCertificate = new CertificateInfo(CertificateType.File, Common.SecurityTests.PfxPath, "heslo");
                AddMessage("A").MessageState = MessageState.WaitingForResponse;
                AppContext.DataContext.SaveChanges();

                // A plain processor, not Steps, so the run goes through Process from the start.
                new VzpB2bMessageProcessor().Process();

                Assert.Empty(server.Requests);
            }
        }
    }
}
