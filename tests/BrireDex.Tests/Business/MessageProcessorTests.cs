/*
 * Drives the message processors from outside. Small subclasses open each processor's protected
 * steps (service URL, request preparation, sending and reply handling), so a test can call them in
 * order and pass in reply text where a send would return it. The manager and batch tests go
 * through MessageProcessorManager and PvsBatchProcessor, and their asserts expect every message
 * they touch to end in NoLicence. The EPO, ZP MV ČR, Portál ZP and VZP Point tests check the
 * request each processor builds and the state each reply leads to. Signatures are made and checked
 * with the certificate from PvsMessageProcessorTests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using AppContext = BrireDex.Business.AppContext;
using BrireDex.Business.Model;
using BrireDex.Business.Model.Data;
using BrireDex.Business.Partners;
using BrireDex.Business.Partners.PortalZP;
using BrireDex.Business.Partners.Pvs;
using BrireDex.Business.Partners.VZPPoint;
using BrireDex.Business.Partners.ZPMVCR;
using Xunit;
using ZallaDor.Framework.Common;
using ZallaDor.Framework.Common.Security;

namespace BrireDex.Tests.Business
{
    /// <summary>
    /// The processor manager and batch run (behind the licence check), and the EPO, ZP MV ČR, Portál ZP and VZP Point processors' steps.
    /// </summary>
    [Collection("DataDirectory")]
    public class MessageProcessorTests
    {
        /// <summary>
        /// These subclasses pass null as the request to ProcessServiceResponse, because the tests
        /// supply only the reply text.
        /// </summary>
        class Epo : EPOMessageProcessor
        {
            public void Reply(MessageInfo message, string reply) => ProcessServiceResponse(message, null, reply);
        }

        class Zpmvcr : ZPMVCRMessageProcessor
        {
            public string Url(MessageInfo message) => GetServiceUrl(message);

            /// <summary>
            /// The confirm flag from PrepareServiceRequest is dropped here, so the request is
            /// returned whether or not it was confirmed.
            /// </summary>
            public string Prepare(MessageInfo message)
            {
                bool confirm;
                return PrepareServiceRequest(message.Partner, message, out confirm);
            }

            public void Reply(MessageInfo message, string reply) => ProcessServiceResponse(message, null, reply);
        }

        class Portal : PortalZPMessageProcessor
        {
            /// <summary>
            /// Signing is wired to the processor's own SignData with the test certificate, so
            /// PrepareServiceRequest can get a signature without a user. The event data is passed
            /// on as its ToString text.
            /// </summary>
            public Portal()
            {
                MessageNeedSign += (sender, data, message) => SignData(data.ToString(), PvsMessageProcessorTests.Certificate);
            }

            public string Url(MessageInfo message) => GetServiceUrl(message);

            /// <summary>
            /// Returns null when PrepareServiceRequest does not confirm the request, so a caller
            /// sees an unconfirmed request as no request.
            /// </summary>
            public string Prepare(MessageInfo message)
            {
                bool confirm;
                string request = PrepareServiceRequest(message.Partner, message, out confirm);
                return confirm ? request : null;
            }

            public void Reply(MessageInfo message, string reply) => ProcessServiceResponse(message, null, reply);
        }

        class VzpPoint : VZPPointMessageProcessor
        {
            public string Url(MessageInfo message) => GetServiceUrl(message);

            public string Prepare(MessageInfo message)
            {
                bool confirm;
                return PrepareServiceRequest(message.Partner, message, out confirm);
            }

            /// <summary>
            /// SendMessage posts the request to the given URL; in the test below that is the
            /// loopback server.
            /// </summary>
            public string Send(string request, string url) => SendMessage(request, url);

            public void Reply(MessageInfo message, string reply) => ProcessServiceResponse(message, null, reply);
        }

        /// <summary>
        /// This helper saves the message at once, so the processors work on a message that is
        /// already in the database.
        /// </summary>
        static MessageInfo AddMessage(Partner partner, MessageType type, MessageState state, string body = "<Zprava/>", string name = "zprava.xml")
        {
            var message = new MessageInfo
            {
                Id = Guid.NewGuid(), Name = name, Partner = partner, MessageType = type, MessageSource = MessageSource.FileSystem,
                MessageState = state, Received = DateTime.Now, Body = body,
            };
            AppContext.DataContext.MessageInfos.Add(message);
            AppContext.DataContext.SaveChanges();
            return message;
        }

        /// <summary>
        /// Builds a CMS signature over the text's bytes in the given encoding and returns the
        /// encoded result as Base64. With detached set to false, the signed content is embedded,
        /// which is the form the EPO receipt below takes.
        /// </summary>
        static string Sign(string text, bool detached, Encoding encoding)
        {
            var cms = new SignedCms(new ContentInfo(encoding.GetBytes(text)), detached);
            cms.ComputeSignature(new CmsSigner(SubjectIdentifierType.IssuerAndSerialNumber, PvsMessageProcessorTests.Certificate));
            return Convert.ToBase64String(cms.Encode());
        }

        [Fact]
        public void ManagerMarksUnlicensedMessageNoLicenceWithoutSigning()
        {
            using (var database = new BusinessDatabase())
            {
                MessageInfo cssz = AddMessage(Partner.Cssz, MessageType.CSSZ_PVPOJ25, MessageState.ReadyToSend);
                MessageInfo vzp = AddMessage(Partner.B2B_Vzp, MessageType.VZP_PPZ, MessageState.ReadyToSend);
                MessageInfo vzpPoint = AddMessage(Partner.VZPPoint, MessageType.VZPPoint_HOZ, MessageState.ReadyToSend, "HOZ", @"C:\VZP\12345678.HOZ");
                MessageInfo instat = AddMessage(Partner.Instat, MessageType.CS_INSTAT, MessageState.ReadyToSend);
                // The sign handler only counts calls and returns null. The count staying at 0
                // shows the manager stops these messages before any signature is asked for.
                var manager = new MessageProcessorManager();
                int signRequests = 0;
                manager.MessageNeedSign += (sender, data, message) => { signRequests++; return null; };

                manager.Process(cssz);
                manager.Process(vzp);
                manager.Process(vzpPoint);
                manager.Process(instat);
                database.NewContext();

                // Each of these three also has exactly one detail, for NoLicence; the B2B VZP
                // message is checked for its state only.
                foreach (Guid id in new[] { cssz.Id, vzpPoint.Id, instat.Id })
                {
                    MessageInfo read = AppContext.DataContext.MessageInfos.Single(item => item.Id == id);
                    Assert.Equal(MessageState.NoLicence, read.MessageState);
                    Assert.Equal(new[] { MessageState.NoLicence }, read.DetailList.Select(item => item.MessageState).ToArray());
                }
                Assert.Equal(MessageState.NoLicence, AppContext.DataContext.MessageInfos.Single(item => item.Id == vzp.Id).MessageState);
                Assert.Equal(0, signRequests);
            }
        }

        [Fact]
        public void BatchRunTakesMessagesThroughItsPasses()
        {
            using (new BusinessDatabase())
            {
                MessageInfo recoverable = AddMessage(Partner.Cssz, MessageType.CSSZ_PVPOJ25, MessageState.SubmissionRecoverableError);
                MessageInfo response = AddMessage(Partner.Cssz, MessageType.CSSZ_PVPOJ25, MessageState.SubmissionResponse);
                MessageInfo poll = AddMessage(Partner.Cssz, MessageType.CSSZ_PVPOJ25, MessageState.SubmissionPoll);
                MessageInfo ready = AddMessage(Partner.Cssz, MessageType.CSSZ_PVPOJ25, MessageState.ReadyToSend);
                AddMessage(Partner.Mf, MessageType.MF_DPHDP3, MessageState.ReadyToSend);
                // Five messages are added: four for Cssz, one in each state, and one for Mf. The
                // Cssz run counts only the Cssz ones, so "begin 4 1" means TotalCount is 4 and one
                // of them is in SubmissionPoll.
                var batch = new PvsBatchProcessor(new MessageProcessorManager());
                var events = new List<string>();
                var changed = new List<Guid>();
                batch.ProcessBegin += (sender, e) => events.Add("begin " + e.TotalCount + " " + e.GetCount(MessageState.SubmissionPoll));
                // Each pass raises StateChanged from the previous state to the next, starting from
                // Unknown; with one message per state, NewStateCount is 1 each time.
                batch.StateChanged += (sender, e) => events.Add(e.OldState + ">" + e.NewState + " " + e.NewStateCount);
                batch.MessageChanged += (sender, e) => changed.Add(e.MessageInfo.Id);
                batch.ProcessEnd += (sender, e) => events.Add("end " + e.Interrupted);

                batch.Process(Partner.Cssz, null);
                // There are no Instat messages, and this run adds no events: the list holds one
                // begin and one end.
                batch.Process(Partner.Instat, null);

                Assert.Equal(new[]
                {
                    "begin 4 1",
                    "Unknown>ReadyToSend 1", "ReadyToSend>SubmissionPoll 1",
                    "SubmissionPoll>SubmissionResponse 1", "SubmissionResponse>SubmissionRecoverableError 1",
                    "end False",
                }, events.ToArray());
                // Messages change in pass order: ReadyToSend, then SubmissionPoll,
                // SubmissionResponse and SubmissionRecoverableError.
                Assert.Equal(new[] { ready.Id, poll.Id, response.Id, recoverable.Id }, changed.ToArray());
                // These are the objects added above, checked without a new context, so the batch
                // changes these same instances.
                Assert.All(new[] { ready, poll, response, recoverable }, item => Assert.Equal(MessageState.NoLicence, item.MessageState));
            }
        }

        [Fact]
        public void BatchOfSelectedMessagesIsSavedByItsWorker()
        {
            using (var database = new BusinessDatabase())
            {
                MessageInfo first = AddMessage(Partner.Cssz, MessageType.CSSZ_PVPOJ25, MessageState.ReadyToSend);
                MessageInfo second = AddMessage(Partner.Cssz, MessageType.CSSZ_PVPOJ25, MessageState.ReadyToSend);
                MessageInfo unselected = AddMessage(Partner.Cssz, MessageType.CSSZ_PVPOJ25, MessageState.ReadyToSend);
                var batch = new PvsBatchProcessor(new MessageProcessorManager());
                var ended = new ManualResetEventSlim();
                batch.ProcessEnd += (sender, e) => ended.Set();

                // Only the two listed messages go to the worker; the third is left out and must
                // stay ReadyToSend.
                batch.ProcessAsync(Partner.Cssz, new List<MessageInfo> { first, second });
                // The test waits up to 60 seconds for ProcessEnd and fails if it does not come in
                // time.
                Assert.True(ended.Wait(TimeSpan.FromSeconds(60)));
                // The asserts read through a new context, so the NoLicence states and details must
                // have been saved by the worker, not only set in memory.
                database.NewContext();

                foreach (MessageInfo selected in new[] { first, second })
                {
                    MessageInfo read = AppContext.DataContext.MessageInfos.Single(item => item.Id == selected.Id);
                    Assert.Equal(MessageState.NoLicence, read.MessageState);
                    Assert.Equal(new[] { MessageState.NoLicence }, read.DetailList.Select(item => item.MessageState).ToArray());
                }
                Assert.Equal(MessageState.ReadyToSend, AppContext.DataContext.MessageInfos.Single(item => item.Id == unselected.Id).MessageState);
            }
        }

        [Fact]
        public void EpoReceiptAndStateAreRead()
        {
            using (new BusinessDatabase())
            {
                MessageInfo message = AddMessage(Partner.Mf, MessageType.MF_DPHDP3, MessageState.ReadyToSend);
                var processor = new Epo();

                // the receipt's signer is trusted for the time of the test (CurrentUser Root store)
                var signer = new X509Certificate2(PvsMessageProcessorTests.Certificate.RawData);
                // The certificate added is built from RawData, without its private key, and the
                // same instance is removed in the finally block, so the Root store is put back
                // even if Reply throws.
                using (var store = new X509Store(StoreName.Root, StoreLocation.CurrentUser))
                {
                    store.Open(OpenFlags.ReadWrite);
                    store.Add(signer);
                }
                try
                {
                    // The receipt is the signed XML with its content embedded, Base64-encoded
                    // behind a "BASE64:" prefix.
                    processor.Reply(message, "BASE64:" + Sign("<Pisemnost><Podani Cislo=\"48151623\" Heslo=\"x7Kq\"/></Pisemnost>", false, Encoding.UTF8));
                }
                finally
                {
                    using (var store = new X509Store(StoreName.Root, StoreLocation.CurrentUser))
                    {
                        store.Open(OpenFlags.ReadWrite);
                        store.Remove(signer);
                    }
                }

                Assert.Equal(MessageState.SubmissionPoll, message.MessageState);
                // From Cislo 48151623 and Heslo x7Kq the processor builds CustomData
                // "?C=48151623&H=x7Kq". It also uses the number as ExternalId and CorrelationID,
                // and puts the Heslo into UserNote.
                Assert.Equal("?C=48151623&H=x7Kq", message.CustomData);
                Assert.Equal("48151623", message.ExternalId);
                Assert.Equal("48151623", message.PvsMessageInfo.CorrelationID);
                Assert.Equal("Heslo pro ověření stavu podání: x7Kq", message.UserNote);

                // An error reply to the state query leaves the message in SubmissionPoll; a reply
                // with stav_podapl 3 moves it to Processed.
                processor.Reply(message, "<Chyby><Chyba><Text>Stav podání nelze v tuto chvíli ověřit. Opakujte akci později.</Text></Chyba></Chyby>");
                Assert.Equal(MessageState.SubmissionPoll, message.MessageState);
                processor.Reply(message, "<Stav><stav_podapl>3</stav_podapl></Stav>");
                Assert.Equal(MessageState.Processed, message.MessageState);
            }
        }

        /// <summary>
        /// Each reply code maps to a state: 4 to Processed, 12 to SubmissionFatalError and 500 to
        /// InternalException. In every case the text element becomes MessageStateText.
        /// </summary>
        [Theory]
        [InlineData("4", MessageState.Processed)]
        [InlineData("12", MessageState.SubmissionFatalError)]
        [InlineData("500", MessageState.InternalException)]
        public void ZpmvcrReplyCodeMapsToState(string code, MessageState expected)
        {
            using (new BusinessDatabase())
            {
                MessageInfo message = AddMessage(Partner.ZPMVCR, MessageType.ZPMVCR_PPZ, MessageState.ReadyToSend);

                // The reply is a SOAP envelope with a SetFormularResponse whose vysledek holds
                // kod, text and an empty textDetail.
                new Zpmvcr().Reply(message,
                    "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\"><soapenv:Body><ns:SetFormularResponse xmlns:ns=\"net:atos:ava:kobra:ws:eservices4:vo\">" +
                    "<vysledek><kod>" + code + "</kod><text>Výsledek " + code + "</text><textDetail/></vysledek></ns:SetFormularResponse></soapenv:Body></soapenv:Envelope>");

                Assert.Equal(expected, message.MessageState);
                Assert.Equal("Výsledek " + code, message.MessageStateText);
            }
        }

        [Fact]
        public void ZpmvcrRequestCarriesFormWithUsernameToken()
        {
            using (new BusinessDatabase())
            {
                PvsMessageProcessorTests.LoginUser();
                ZPMVCRSettings.Url = "https://zpmvcr.invalid/eServices4";
                ZPMVCRSettings.Pin = "123";
                ZPMVCRSettings.Pin2 = "45";
                ZPMVCRSettings.Password = "tajne";
                MessageInfo message = AddMessage(Partner.ZPMVCR, MessageType.ZPMVCR_PPZ, MessageState.ReadyToSend,
                    "<Podani xmlns=\"urn:zp\"><PPZ><Plátce>1</Plátce></PPZ></Podani>");
                var processor = new Zpmvcr();

                string request = processor.Prepare(message);

                // The request URL is the configured Url with "/setFormularRequest" appended.
                Assert.Equal("https://zpmvcr.invalid/eServices4/setFormularRequest", processor.Url(message));
                // The WS-Security user name is Pin followed by Pin2, so "123" and "45" give
                // "12345", and the password is sent as a digest.
                Assert.Contains("<wsse:Username>12345</wsse:Username>", request);
                Assert.Contains("#PasswordDigest\">", request);
                // The PPZ element of the body is carried into the request under the net1 prefix,
                // inside net:SetFormularRequest.
                Assert.Matches(@"<net:SetFormularRequest>\s*<net1:PPZ>\s*<net1:Plátce>1</net1:Plátce>\s*</net1:PPZ>", request);
            }
        }

        [Fact]
        public void PortalZpFileIsSentSignedAndItsReplyIsStored()
        {
            using (new BusinessDatabase())
            {
                PvsMessageProcessorTests.LoginUser();
                // The Url assert shows that this partner's address comes from the
                // PortalZP_CPZP_URL application setting.
                AppContext.Current.AppSettings["PortalZP_CPZP_URL"] = "https://portal.invalid/kom_brana.phtml";
                MessageInfo message = AddMessage(Partner.PortalZP_CPZP, MessageType.ZP_HOZ, MessageState.New, "HOZ;Žluťoučký kůň", @"C:\Davky\HOZ0001.TXT");
                Encoding encoding = PortalZPHelper.PortalZpEncoding;
                var processor = new Portal();

                string request = processor.Prepare(message);

                Assert.Equal("https://portal.invalid/kom_brana.phtml", processor.Url(message));
                // Cuts out the Data element, from "<Data " through "</Data>"; 7 is the length of
                // "</Data>".
                string data = request.Substring(request.IndexOf("<Data "), request.IndexOf("</Data>") + 7 - request.IndexOf("<Data "));
                string file = Convert.ToBase64String(encoding.GetBytes("HOZ;Žluťoučký kůň"));
                // For Portál ZP, UnikatniInfo is the message Id in upper case, Ucel is HOZ, and
                // the file name is the last part of the path in Name.
                Assert.StartsWith("<Data Typ=\"POZADAVEK\" Ucel=\"HOZ\"><Prihlaseni UnikatniInfo=\"" + message.Id.ToString().ToUpper() + "\">", data);
                Assert.EndsWith("<Soubor Jmeno=\"HOZ0001.TXT\" Format=\"BASE64\">" + file + "</Soubor></Data>", data);
                // Takes the text between "<Podpis>" and "</Podpis>" (8 is the length of
                // "<Podpis>"). It is a detached CMS signature over the exact Data text in
                // PortalZpEncoding, and CheckSignature(true) verifies it without building the
                // certificate chain.
                string signature = request.Substring(request.IndexOf("<Podpis>") + 8, request.IndexOf("</Podpis>") - request.IndexOf("<Podpis>") - 8);
                var cms = new SignedCms(new ContentInfo(encoding.GetBytes(data)), true);
                cms.Decode(Convert.FromBase64String(signature));
                cms.CheckSignature(true);

                // A reply whose Data holds only text, with no Soubor element, puts the message
                // into ServiceError with that text. The ibm852 declaration and the DOCTYPE do not
                // stop it being read.
                processor.Reply(message, "<?xml version=\"1.0\" encoding=\"ibm852\" ?><!DOCTYPE Komunikace><Komunikace><Data Typ=\"ODPOVED\" Ucel=\"HOZ\">Podpis není platný.</Data></Komunikace>");
                Assert.Equal(MessageState.ServiceError, message.MessageState);
                Assert.Equal("Podpis není platný.", message.MessageStateText);

                // The Soubor element of the reply is decoded from Base64 in PortalZpEncoding into
                // Response, and the message becomes Processed.
                processor.Reply(message, "<Komunikace><Data Typ=\"ODPOVED\" Ucel=\"HOZ\"><Soubor Jmeno=\"HOZ0001.PRT\" Format=\"BASE64\">" +
                    Convert.ToBase64String(encoding.GetBytes("Přijato bez chyb")) + "</Soubor></Data></Komunikace>");
                Assert.Equal(MessageState.Processed, message.MessageState);
                Assert.Equal("Přijato bez chyb", message.Response);
            }
        }

        [Fact]
        public void VzpPointFileIsSentSignedWithItsCertificateAndItsReplyIsStored()
        {
            Encoding encoding = PortalZPHelper.PortalZpEncoding;
            // The loopback server answers each request with status 200 and this reply, a Soubor
            // holding the result text.
            string reply = "<Komunikace><Data Typ=\"ODPOVED\" Ucel=\"HOZ\"><Soubor Jmeno=\"12345678.PRT\" Format=\"BASE64\">" +
                Convert.ToBase64String(encoding.GetBytes("Přijato bez chyb")) + "</Soubor></Data></Komunikace>";
            using (new BusinessDatabase())
            using (var server = new LoopbackServer(request => (200, reply)))
            {
                PvsMessageProcessorTests.LoginUser();
                AppContext.Current.AppSettings.ConnectionSettings.ConnectionType = ConnectionType.NoProxy;
                VZPPointSettings.Url = server.Url;
                VZPPointSettings.VzpUid = "UID-4711";
                // The processor signs the Data with this client certificate from the test PFX, as
                // the signature check below shows.
                VZPPointSettings.ClientCertificate = new CertificateInfo(CertificateType.File, PvsMessageProcessorTests.PfxPath, PvsMessageProcessorTests.Password);
                MessageInfo message = AddMessage(Partner.VZPPoint, MessageType.VZPPoint_PPPZ, MessageState.ReadyToSend, "PPPZ;Žluťoučký kůň", @"C:\VZP\12345678.PPPZ");
                var processor = new VzpPoint();

                string sent = processor.Prepare(message);
                // The text Send gets back from the server goes straight into Reply.
                processor.Reply(message, processor.Send(sent, processor.Url(message)));
                // ResetSettings is called before any assert can throw.
                VZPPointSettings.ResetSettings();

                // The server saw exactly one request, and its body is the text Prepare returned.
                Assert.Equal(sent, server.Requests.Single().Body);
                string data = sent.Substring(sent.IndexOf("<Data "), sent.IndexOf("</Data>") + 7 - sent.IndexOf("<Data "));
                // Here UnikatniInfo is the configured VzpUid, not the message Id as for Portál ZP.
                Assert.Equal("<Data Typ=\"POZADAVEK\" Ucel=\"PPPZ\"><Prihlaseni UnikatniInfo=\"UID-4711\"></Prihlaseni><Soubor Jmeno=\"12345678.PPPZ\" Format=\"BASE64\">" +
                    Convert.ToBase64String(encoding.GetBytes("PPPZ;Žluťoučký kůň")) + "</Soubor></Data>", data);
                string signature = sent.Substring(sent.IndexOf("<Podpis>") + 8, sent.IndexOf("</Podpis>") - sent.IndexOf("<Podpis>") - 8);
                var cms = new SignedCms(new ContentInfo(encoding.GetBytes(data)), true);
                cms.Decode(Convert.FromBase64String(signature));
                cms.CheckSignature(true);
                Assert.Equal(MessageState.Processed, message.MessageState);
                Assert.Equal("Přijato bez chyb", message.Response);
            }
        }
    }
}
