/*
 * Runs the PVS engine's steps one at a time for CSSZ, DZDPN and Instat submissions, with the
 * gateway's replies built as GovTalk text by Reply. Each test can then check the request that was
 * prepared, and the state and stored details each reply leads to. Processor opens the protected
 * steps and signs with the certificate loaded from BrireDexTest.pfx. That same certificate is also
 * set as the encryption and decryption certificate, so the tests can open whatever the engine
 * encrypts. Two tests post over HTTP: one to an HttpListener that answers with status 500, one to
 * LoopbackServer.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using AppContext = BrireDex.Business.AppContext;
using BrireDex.Business.Model;
using BrireDex.Business.Model.Data;
using BrireDex.Business.Partners;
using BrireDex.Business.Partners.Cssz;
using BrireDex.Business.Partners.Pvs;
using BrireDex.Tests.Common;
using Xunit;
using ZallaDor.Framework.Common;
using ZallaDor.Framework.Common.Security;

namespace BrireDex.Tests.Business
{
    /// <summary>
    /// The PVS (GovTalk) engine from behind the licence check: its steps are called directly, the gateway's replies are given as text.
    /// </summary>
    [Collection("DataDirectory")]
    public class PvsMessageProcessorTests
    {
        internal const string Password = "heslo";

        /// <summary>
        /// The PFX is looked up in the Common folder beside the test assembly, whose folder comes
        /// from its CodeBase URI.
        /// </summary>
        internal static string PfxPath => Path.Combine(Path.GetDirectoryName(new Uri(typeof(PvsMessageProcessorTests).Assembly.CodeBase).LocalPath), "Common", "BrireDexTest.pfx");

        /// <summary>
        /// Each read of this property loads the certificate from the file again.
        /// </summary>
        internal static X509Certificate2 Certificate => CertificateInfo.LoadCertificateFromFile(PfxPath, Password);

        /// <summary>
        /// The processor with its steps opened to the test; the UI's signing is the processor's own SignData.
        /// </summary>
        class Processor : PvsMessageProcessor
        {
            /// <summary>
            /// Counts NotifyUserPollTime calls; the override below records them here instead of
            /// telling a user.
            /// </summary>
            public int PollTimeNotices;

            public Processor()
            {
                // The event data is cast to string, so the text to be signed is expected as a
                // string.
                MessageNeedSign += (sender, data, message) => SignData((string)data, Certificate, message.Partner);
            }

            public bool Can(MessageInfo message) => CanProcessMessage(message);

            public string Url(MessageInfo message) => GetServiceUrl(message);

            public string Prepare(MessageInfo message)
            {
                bool confirm;
                string request = PrepareServiceRequest(message.Partner, message, out confirm);
                // A request that PrepareServiceRequest does not confirm comes back as null; the
                // poll test relies on this to see a refused poll.
                return confirm ? request : null;
            }

            public void Reply(MessageInfo message, string request, string reply) => ProcessServiceResponse(message, request, reply);

            public string Send(string request, string url) => SendMessage(request, url);

            protected override void NotifyUserPollTime() => PollTimeNotices++;
        }

        /// <summary>
        /// Builds a gateway reply: qualifier and function go into MessageDetails, details after the
        /// empty Keys, and body into Body. Every reply carries CorrelationID 7F3A and a
        /// ResponseEndPoint with PollInterval 0.
        /// </summary>
        static string Reply(string qualifier, string function, string details = "", string body = "") =>
            "<GovTalkMessage xmlns=\"http://www.govtalk.gov.uk/CM/envelope\"><EnvelopeVersion>2.0</EnvelopeVersion><Header><MessageDetails>" +
            "<Class>CSSZ_PVPOJ</Class><Qualifier>" + qualifier + "</Qualifier><Function>" + function + "</Function>" +
            "<CorrelationID>7F3A</CorrelationID><ResponseEndPoint PollInterval=\"0\">https://gateway.invalid/poll</ResponseEndPoint>" +
            "</MessageDetails></Header><GovTalkDetails><Keys/>" + details + "</GovTalkDetails><Body>" + body + "</Body></GovTalkMessage>";

        static MessageInfo AddMessage(MessageType type, MessageState state, string body, Partner partner = Partner.Cssz)
        {
            var message = new MessageInfo
            {
                Id = Guid.NewGuid(), Name = "zprava.xml", Partner = partner, MessageType = type,
                MessageSource = MessageSource.FileSystem, MessageState = state, Received = DateTime.Now, Body = body,
            };
            AppContext.DataContext.MessageInfos.Add(message);
            AppContext.DataContext.SaveChanges();
            // The message is saved before its PVS record is set up, and CompanyVS is then saved on
            // that record; the CSSZ test maps this value to the one sent.
            PvsMessageInfo.EnsurePvsMessgeInfo(message).CompanyVS = "1234567890";
            AppContext.DataContext.SaveChanges();
            return message;
        }

        /// <summary>
        /// Logs a user of this database in: settings are written for the current user, and the cached default user
        /// belongs to the data context of an earlier test.
        /// </summary>
        internal static void LoginUser()
        {
            AppContext.DataContext.Users.Add(new User { Id = Guid.NewGuid(), UserName = "Tester", Login = "tester", Password = "", IsSystem = false });
            AppContext.DataContext.SaveChanges();
            AppContext.Current.LoginUser("tester", "");
        }

        static XmlNamespaceManager Namespaces(XmlDocument document)
        {
            // The prefixes g, c and s are bound to the GovTalk envelope, CSSZ envelope and
            // XML-DSig namespaces used in the XPath queries.
            var namespaces = new XmlNamespaceManager(document.NameTable);
            namespaces.AddNamespace("g", "http://www.govtalk.gov.uk/CM/envelope");
            namespaces.AddNamespace("c", "http://www.cssz.cz/XMLSchema/envelope");
            namespaces.AddNamespace("s", "http://www.w3.org/2000/09/xmldsig#");
            return namespaces;
        }

        [Fact]
        public void CsszSubmissionIsSignedSentPolledAndClosed()
        {
            using (var database = new BusinessDatabase())
            {
                LoginUser();
                // The encryption certificate is the public part of the test certificate, exported
                // to a .cer file, so the body can be decrypted with the PFX's private key.
                string cer = Path.Combine(database.Folder.Path, "cssz.cer");
                File.WriteAllBytes(cer, Certificate.Export(X509ContentType.Cert));
                CsszSettings.EncryptCertificate = new CertificateInfo(CertificateType.File, cer, null);
                PvsSettings.SignType = PvsSettings.PvsSignType.Certificate;
                PvsSettings.SignCertificate = new CertificateInfo(CertificateType.File, PfxPath, Password);
                // The VS mapping turns CompanyVS 1234567890 into 9876543210, which is the value
                // the vars key must carry.
                AppContext.DataContext.PvsVsMappings.Add(new PvsVsMapping { Id = Guid.NewGuid(), VS = "1234567890", PVS_VS = "9876543210" });
                const string body = "<PVPOJ><Zamestnavatel>Žluťoučký kůň s.r.o.</Zamestnavatel></PVPOJ>";
                MessageInfo message = AddMessage(MessageType.CSSZ_PVPOJ21, MessageState.ReadyToSend, body);
                var processor = new Processor();

                string submission = processor.Prepare(message);

                var request = new XmlDocument();
                request.LoadXml(submission);
                XmlNamespaceManager ns = Namespaces(request);
                Assert.Equal("CSSZ_PVPOJ", request.SelectSingleNode("/g:GovTalkMessage/g:Header/g:MessageDetails/g:Class", ns).InnerText);
                Assert.Equal("9876543210", request.SelectSingleNode("//g:Keys/g:Key[@Type='vars']", ns).InnerText);
                // The envelope is signed with an XML signature under the W3Csigned method, and the
                // signing certificate itself is sent in SenderDetails.
                Assert.Equal("W3Csigned", request.SelectSingleNode("//g:Authentication/g:Method", ns).InnerText);
                Assert.NotEmpty(request.SelectSingleNode("//g:Authentication/s:Signature/s:SignatureValue", ns).InnerText);
                Assert.Equal(Convert.ToBase64String(Certificate.RawData), request.SelectSingleNode("//g:SenderDetails/g:X509Certificate", ns).InnerText);
                XmlNode cssz = request.SelectSingleNode("/g:GovTalkMessage/g:Body/c:Message", ns);
                // eType is the message type without its "CSSZ_" prefix: CSSZ_PVPOJ21 gives
                // PVPOJ21.
                Assert.Equal("PVPOJ21", cssz.Attributes["eType"].Value);
                var encrypted = new EnvelopedCms();
                // The CSSZ body is CMS-enveloped for the encryption certificate and decrypts to
                // the UTF-8 body; the header holds a detached CMS signature over the same UTF-8
                // bytes.
                encrypted.Decode(Convert.FromBase64String(cssz.SelectSingleNode("c:Body", ns).InnerText));
                encrypted.Decrypt(new X509Certificate2Collection(Certificate));
                Assert.Equal(body, Encoding.UTF8.GetString(encrypted.ContentInfo.Content));
                var signature = new SignedCms(new ContentInfo(Encoding.UTF8.GetBytes(body)), true);
                signature.Decode(Convert.FromBase64String(cssz.SelectSingleNode("c:Header/c:Signature", ns).InnerText));
                signature.CheckSignature(true);
                // Before the first reply, the URL is that of the channel last used for this
                // message type, here VREP2.
                ChannelType.SetLastChannelUsed(AppContext.DataContext, MessageType.CSSZ_PVPOJ21, ChannelTypeIdentifier.VREP2);
                Assert.Equal(AppContext.DataContext.ChannelTypes.Single(item => item.ID == (int)ChannelTypeIdentifier.VREP2).Url, processor.Url(message));

                // An acknowledgement puts the message into SubmissionPoll and takes its
                // CorrelationID, and its ResponseEndPoint becomes the URL for the next step.
                processor.Reply(message, submission, Reply("acknowledgement", "submit"));
                Assert.Equal(MessageState.SubmissionPoll, message.MessageState);
                Assert.Equal("7F3A", message.PvsMessageInfo.CorrelationID);
                Assert.Equal("https://gateway.invalid/poll", processor.Url(message));

                // The next Prepare builds a poll with that CorrelationID. A response with a body
                // moves the message to SubmissionResponse and stores the body as Response.
                string poll = processor.Prepare(message);
                Assert.Contains("<Qualifier>poll</Qualifier>", poll);
                Assert.Contains("<CorrelationID>7F3A</CorrelationID>", poll);
                processor.Reply(message, poll, Reply("response", "submit", body: "<Odpoved>Přijato</Odpoved>"));
                Assert.Equal(MessageState.SubmissionResponse, message.MessageState);
                Assert.Equal("<Odpoved>Přijato</Odpoved>", message.Response);

                // After a response, Prepare builds a delete request. Its response ends the
                // protocol with DeleteResponseSuccess and marks the PVS record Finished.
                string delete = processor.Prepare(message);
                Assert.Contains("<Function>delete</Function>", delete);
                processor.Reply(message, delete, Reply("response", "delete"));
                Assert.Equal(MessageState.DeleteResponseSuccess, message.MessageState);
                Assert.Equal((int)FinishedStatesFormatter.FinishedStates.Finished, message.PvsMessageInfo.Finished);

                AppContext.DataContext.SaveChanges();
                database.NewContext();
                // Three details are stored for the message, and the one of type Submission holds
                // the poll request, not the first submission.
                var details = AppContext.DataContext.PvsMessageInfoDetails.Where(item => item.PvsMessageInfo.MessageInfo.Id == message.Id).ToList();
                Assert.Equal(new[] { 1, 2, 6 }, details.Select(item => item.ResponseType.Value).OrderBy(type => type).ToArray());
                Assert.Equal(poll, details.Single(item => item.ResponseType == (int)PvsSubmissionApplicationResponseTypes.Submission).ResultRequest);
            }
        }

        /// <summary>
        /// The Type of a gateway error decides the state: fatal, recoverable and business each give
        /// the matching Submission error state.
        /// </summary>
        [Theory]
        [InlineData("fatal", MessageState.SubmissionFatalError)]
        [InlineData("recoverable", MessageState.SubmissionRecoverableError)]
        [InlineData("business", MessageState.SubmissionBusinessError)]
        public void GatewayErrorSetsStateByErrorType(string errorType, MessageState expected)
        {
            using (new BusinessDatabase())
            {
                MessageInfo message = AddMessage(MessageType.CSSZ_NEMPRI25, MessageState.SubmissionPoll, "<NEMPRI/>");
                var processor = new Processor();

                // Number 1046 is stored as ErrorCode. The state text begins with the processor's
                // own wording rather than the gateway's "Bad login".
                processor.Reply(message, "<poll/>", Reply("error", "submit",
                    "<GovTalkErrors><Error><RaisedBy>Gateway</RaisedBy><Number>1046</Number><Type>" + errorType + "</Type><Text>Bad login</Text></Error></GovTalkErrors>"));

                Assert.Equal(expected, message.MessageState);
                Assert.Equal("1046", message.PvsMessageInfo.ErrorCode);
                Assert.StartsWith("Autentizace se nezdařila.", message.MessageStateText);
                // Local holds the tracked, not yet saved detail: exactly one, of type
                // AnyErrorResponse.
                Assert.Equal((int)ResponseTypeFormatter.ResponseTypes.AnyErrorResponse,
                    AppContext.DataContext.PvsMessageInfoDetails.Local.Single().ResponseType);
                // a recoverable error is submitted again, a business error closes the protocol, a fatal one ends it
                Assert.Equal(expected != MessageState.SubmissionFatalError, processor.Can(message));
                if (expected == MessageState.SubmissionBusinessError)
                {
                    Assert.Contains("<Function>delete</Function>", processor.Prepare(message));
                }
            }
        }

        [Fact]
        public void PollWaitsForPollTimeAndStopsAtPollLimit()
        {
            using (new BusinessDatabase())
            {
                LoginUser();
                // With PVS_POLL_LIMIT at 2, at most two poll requests are prepared for the
                // message.
                AppContext.Current.AppSettings["PVS_POLL_LIMIT"] = "2";
                MessageInfo message = AddMessage(MessageType.CSSZ_PVPOJ25, MessageState.SubmissionPoll, "<PVPOJ/>");
                message.PvsMessageInfo.PollTime = DateTime.Now.AddMinutes(5);
                var processor = new Processor();

                // With PollTime five minutes ahead, Prepare returns null and calls
                // NotifyUserPollTime once.
                Assert.Null(processor.Prepare(message));
                Assert.Equal(1, processor.PollTimeNotices);

                message.PvsMessageInfo.PollTime = DateTime.Now.AddSeconds(-1);
                Assert.NotNull(processor.Prepare(message));
                Assert.NotNull(processor.Prepare(message));
                // Once PollTime has passed, two polls are prepared; the third Prepare returns null
                // and sets SubmissionPollLimitReachedError.
                Assert.Null(processor.Prepare(message));
                Assert.Equal(MessageState.SubmissionPollLimitReachedError, message.MessageState);
            }
        }

        [Fact]
        public void DzdpnResponseIsDecryptedWithCsszDecryptCertificate()
        {
            using (new BusinessDatabase())
            {
                LoginUser();
                CsszSettings.DecryptCertificate = new CertificateInfo(CertificateType.File, PfxPath, Password);
                MessageInfo message = AddMessage(MessageType.CSSZ_DZDPN20, MessageState.SubmissionPoll, "<DZDPN/>");
                // The answer is CMS-enveloped for the test certificate, which is also the CSSZ
                // decryption certificate, and is sent in a CSSZ Message whose Body is marked
                // encrypted="yes".
                var answer = new EnvelopedCms(new ContentInfo(Encoding.UTF8.GetBytes("<DzdpnOdpoved>Vznik DPN</DzdpnOdpoved>")));
                answer.Encrypt(new CmsRecipient(new X509Certificate2(Certificate.RawData)));
                string body = "<Message xmlns=\"http://www.cssz.cz/XMLSchema/envelope\" eType=\"DZDPN20\"><Header/><Body encrypted=\"yes\">" +
                    Convert.ToBase64String(answer.Encode()) + "</Body></Message>";

                new Processor().Reply(message, "<poll/>", Reply("response", "submit", body: body));

                // The decrypted text is kept as a detail of type DataDecrypted, together with the
                // request the reply answered.
                PvsMessageInfoDetail decrypted = AppContext.DataContext.PvsMessageInfoDetails.Local
                    .Single(item => item.ResponseType == (int)PvsSubmissionApplicationResponseTypes.DataDecrypted);
                Assert.Equal("<DzdpnOdpoved>Vznik DPN</DzdpnOdpoved>", decrypted.ResultResponse);
                Assert.Equal("<poll/>", decrypted.ResultRequest);
                Assert.Equal(MessageState.SubmissionResponse, message.MessageState);
            }
        }

        [Fact]
        public async Task RequestIsPostedAndGatewayErrorReplyIsRead()
        {
            using (new BusinessDatabase())
            {
                LoginUser();
                AppContext.Current.AppSettings.ConnectionSettings.ConnectionType = ConnectionType.NoProxy;
                // Binding a TcpListener to port 0 lets the system pick a free port; it is stopped
                // at once so HttpListener can take that port.
                var port = new TcpListener(IPAddress.Loopback, 0);
                port.Start();
                string url = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port + "/submission/";
                port.Stop();

                using (var listener = new HttpListener())
                {
                    listener.Prefixes.Add(url);
                    listener.Start();
                    // The server task handles one request. It reads the body as UTF-8, answers
                    // with status 500 and an error envelope, and returns the content type and body
                    // it received.
                    Task<string> served = Task.Run(() =>
                    {
                        HttpListenerContext context = listener.GetContext();
                        string received = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                        byte[] answer = Encoding.UTF8.GetBytes(Reply("error", "submit"));
                        context.Response.StatusCode = 500;
                        context.Response.OutputStream.Write(answer, 0, answer.Length);
                        context.Response.Close();
                        return context.Request.ContentType + "|" + received;
                    });

                    // Send returns the reply text even though the status is 500, so a gateway
                    // error can still be read from it.
                    string reply = new Processor().Send("<GovTalkMessage>Žádost</GovTalkMessage>", url);

                    Assert.Equal(Reply("error", "submit"), reply);
                    // The request is posted as text/xml in UTF-8, and the non-ASCII letters in the
                    // body check that encoding.
                    Assert.Equal("text/xml; charset=utf-8|<GovTalkMessage>Žádost</GovTalkMessage>", await served);
                }
            }
        }

        [Fact]
        public void InstatSubmissionCarriesEcrEnvelopeAndItsEncryptedReplyIsRead()
        {
            using (var database = new BusinessDatabase())
            using (new SecurityTests.StoreEntry(Certificate))
            {
                LoginUser();
                AppContext.Current.AppSettings.ConnectionSettings.ConnectionType = ConnectionType.NoProxy;
                InstatSettings.EncryptCertificate = new CertificateInfo { X509Certificate = new X509Certificate2(Certificate.RawData) };
                // The CS mapping turns DIC CZ12345678, set as CompanyICO, into subject 12345678
                // for the IdSubjektu key.
                AppContext.DataContext.PvsCsMappings.Add(new PvsCsMapping { Id = Guid.NewGuid(), DIC = "CZ12345678", SubjectId = "12345678" });
                const string body = "<Vykaz><Zbozi>Žluťoučký kůň</Zbozi></Vykaz>";
                MessageInfo message = AddMessage(MessageType.CS_INSTAT, MessageState.ReadyToSend, body, Partner.Instat);
                message.PvsMessageInfo.CompanyICO = "CZ12345678";
                var answer = new XmlDocument { PreserveWhitespace = true };
                answer.LoadXml(Reply("response", "submit", body: "<EcrObalka><Data>Přijato</Data></EcrObalka>"));
                // The reply's Data element is encrypted for the test certificate with
                // XmlDocumentCrypter, the same helper used to decrypt the request below.
                string reply = XmlDocumentCrypter.EncryptDocument(answer, "Data", new X509Certificate2(Certificate.RawData)).OuterXml;
                var processor = new Processor();
                string submission;

                using (var server = new LoopbackServer(request => (200, reply)))
                {
                    // The PVS channel's URL is pointed at the loopback server, so Url returns it
                    // and Send posts there.
                    AppContext.DataContext.ChannelTypes.Single(item => item.ID == (int)ChannelTypeIdentifier.PVS).Url = server.Url;
                    submission = processor.Prepare(message);
                    processor.Reply(message, submission, processor.Send(submission, processor.Url(message)));
                    Assert.Equal(submission, server.Requests.Single().Body);
                }

                var request = new XmlDocument { PreserveWhitespace = true };
                request.LoadXml(submission);
                XmlNamespaceManager ns = Namespaces(request);
                ns.AddNamespace("e", "http://www.cs.mfcr.cz/schemas/EcrObalka/V_2.0");
                Assert.Equal("GRC_INTRASTAT", request.SelectSingleNode("/g:GovTalkMessage/g:Header/g:MessageDetails/g:Class", ns).InnerText);
                Assert.Equal("12345678", request.SelectSingleNode("//g:Keys/g:Key[@Type='IdSubjektu']", ns).InnerText);
                // HlavniID is the message Id in upper case.
                Assert.Equal(message.Id.ToString().ToUpper(), request.SelectSingleNode("/g:GovTalkMessage/g:Body/e:EcrObalka/e:Zprava/@HlavniID", ns).Value);
                // Once decrypted, the request holds a signed BinarniZprava whose Data is a Base64
                // zip archive with a single entry: the message body.
                XmlDocumentCrypter.DecryptDocument(request);
                Assert.NotNull(request.SelectSingleNode("//e:BinarniZprava/s:Signature", ns));
                using (var zip = new ZipArchive(new MemoryStream(Convert.FromBase64String(request.SelectSingleNode("//e:BinarniZprava/e:Data", ns).InnerText))))
                using (var reader = new StreamReader(zip.Entries.Single().Open()))
                {
                    Assert.Equal(body, reader.ReadToEnd());
                }
                // The reply is decrypted and its EcrObalka becomes Response, and the one tracked
                // detail records the submission as its request.
                Assert.Equal(MessageState.SubmissionResponse, message.MessageState);
                Assert.Equal("<EcrObalka><Data>Přijato</Data></EcrObalka>", message.Response);
                Assert.Equal(submission, AppContext.DataContext.PvsMessageInfoDetails.Local.Single().ResultRequest);
            }
        }
    }
}
