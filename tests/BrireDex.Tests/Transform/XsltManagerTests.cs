/*
 * Builds form previews through XsltManager for several partners and message types, then checks the
 * temporary XML, XSLT and HTML files it writes, including the insurer logo copied next to them.
 * Portal bodies are fixed-width text that is parsed into XML first, so the static constructor
 * points the parser at the build's FileFormats.xml. XML bodies keep their own namespace in the XML
 * view. xUnit disposes the class after each test, and Dispose deletes the preview files.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using BrireDex.Business.Model;
using BrireDex.Business.Model.Data;
using BrireDex.Transform;
using Xunit;
using ZallaDor.Framework.Common;

namespace BrireDex.Tests.Transform
{
    /// <summary>
    /// The form previews as 008 asks for them (FormMessageInfoDetail, FormSignMessage): XML, XSLT and HTML in temporary
    /// files, the insurer's logo copied from Stuff/Images/Logos beside the business assembly.
    /// </summary>
    public class XsltManagerTests : IDisposable
    {
        static XsltManagerTests()
        {
            BrireDex.Tests.PortalParser.PortalParserTests.UseFileFormatsOfTheBuild();
        }

        public void Dispose() => XsltManager.DeleteFormPreviewFiles();

        static MessageInfo Message(Partner partner, MessageType type, string body = null, string response = null) =>
            new MessageInfo { Partner = partner, MessageType = type, Body = body, Response = response };

        /// <summary>
        /// Fails the test if preparation recorded an Error; otherwise returns the HTML text.
        /// </summary>
        static string Html(FormViewFileNames files)
        {
            Assert.Null(files.Error);
            return File.ReadAllText(files.HtmlFileName);
        }

        /// <summary>
        /// The same 153-character HOZ line as in the parser tests, with street, town and postcode
        /// fixed.
        /// </summary>
        static string HozLine(string kod, string cislo, string prijmeni, string jmeno, string datum) =>
            kod.PadRight(1) + cislo.PadRight(10) + prijmeni.PadRight(35) + jmeno.PadRight(24) + datum.PadRight(8)
            + "Husova 12".PadRight(35) + "Plzeň".PadRight(35) + "30100";

        [Fact]
        public void PortalZpHozBodyBecomesHtmlWithEmployerAndRows()
        {
            var message = Message(Partner.PortalZP_CPZP, MessageType.ZP_HOZ,
                HozLine("P", "8001011234", "Dvořák", "Jiří", "01032024") + "\r\n" + HozLine("O", "7552123456", "Nováková", "Žofie", "31032024"));

            // The body contains no 12345678; the only source in this test of the employer ICO
            // asserted below is this file name.
            var files = XsltManager.PrepareFormPreviewFiles(message, Encoding.UTF8, "12345678.txt");

            var xml = new XmlDocument();
            xml.Load(files.XmlFileName);
            Assert.Equal("12345678", xml.SelectSingleNode("/PortalHoz/Zamestnavatel/@Ico").Value);
            Assert.Equal(4, xml.SelectNodes("/PortalHoz/Rows/PortalHozRow").Count);
            string logo = xml.SelectSingleNode("/PortalHoz/Pojistovna/@LogoSoubor").Value;
            // The logo is copied to a file whose name starts with the partner prefix, and the path
            // written into the XML must exist.
            Assert.StartsWith("BrireDex_Logo_CPZP_", Path.GetFileName(logo));
            Assert.True(File.Exists(logo));

            string html = Html(files);
            // The HTML carries its styles inline in a style element.
            Assert.Contains("<style>", html);
            Assert.Contains("12345678", html);
            Assert.Contains("Dvořák", html);
            Assert.Contains("Žofie", html);
        }

        [Theory]
        [InlineData(Partner.Cssz, MessageType.CSSZ_NEMPRI25, "<nempri xmlns=\"http://schemas.cssz.cz/NEMPRI25\"><zam ico=\"12345678\"/><prijmeni>Dvořák</prijmeni></nempri>", "12345678", "Dvořák")]
        [InlineData(Partner.B2B_Vzp, MessageType.VZP_PPZ, "<v:ppz xmlns:v=\"urn:vzp:ppz\"><v:zamestnavatel ico=\"87654321\"/><v:pojistenec>Nováková</v:pojistenec></v:ppz>", "87654321", "Nováková")]
        public void CsszAndVzpMessagesBecomeHtml(Partner partner, MessageType type, string body, string ico, string name)
        {
            // No file name is given here; the body is XML and holds the ICO and name asserted
            // below.
            var files = XsltManager.PrepareFormPreviewFiles(Message(partner, type, body), Encoding.UTF8, null);

            string html = Html(files);
            Assert.Contains(ico, html);
            Assert.Contains(name, html);
            // the XML view shows the message as it came, with its namespace
            Assert.Equal(NamespaceOf(body), NamespaceOf(File.ReadAllText(files.XmlFileName)));
        }

        /// <summary>
        /// Parses the text and returns the root element's namespace URI, which is empty when the
        /// root has none.
        /// </summary>
        static string NamespaceOf(string xml)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc.DocumentElement.NamespaceURI;
        }

        [Fact]
        public void DzdpnResponseDetailBecomesHtmlAndAFailedOneCarriesItsError()
        {
            var message = Message(Partner.Cssz, MessageType.CSSZ_DZDPN20);

            // The message has no body; the response XML passed here is what the detail view shows.
            var files = XsltManager.PrepareDZDPNResponseDetailViewFiles(
                "<Odpoved><Pojistenec rc=\"8001011234\"><Neschopnost od=\"2024-03-01\">Dvořák</Neschopnost></Pojistenec></Odpoved>", Encoding.UTF8, null, message);
            string html = Html(files);
            Assert.Contains("8001011234", html);
            Assert.Contains("Dvořák", html);

            // An unclosed root is not well-formed, so preparation fails. The failure is returned
            // in Error rather than thrown, and its message is written into the HTML file.
            var failed = XsltManager.PrepareDZDPNResponseDetailViewFiles("<Odpoved>", Encoding.UTF8, null, message);
            Assert.NotNull(failed.Error);
            Assert.Contains(failed.Error.Message, File.ReadAllText(failed.HtmlFileName));
        }

        [Fact]
        public void ZpmvcrBodyWithoutPpzOrHozStillGivesAPreview()
        {
            var files = XsltManager.PrepareFormPreviewFiles(
                Message(Partner.ZPMVCR, MessageType.ZPMVCR_HOZ, "<Zprava xmlns=\"urn:zpmvcr\"><Zamestnavatel ico=\"12345678\"/></Zprava>"), Encoding.UTF8, null);

            string html = Html(files);
            Assert.Contains("12345678", html);
            // The HTML refers to the copied logo by its partner-prefixed file name.
            Assert.Contains("BrireDex_Logo_ZPMVCR_", html);
        }

        [Fact]
        public void VyuIsPreparedWithoutAFormAndAnUnknownPartnerGivesTheCodesError()
        {
            // VYU has no form: its detail gets an empty stylesheet
            var vyu = XsltManager.PrepareFormPreviewFiles(Message(Partner.PortalZP_OZP, MessageType.ZP_VYU, ""), Encoding.UTF8, "12345678.txt");
            Assert.Empty(File.ReadAllText(vyu.XsltFileName));

            // A partner the preview does not handle throws NzsExceptionUnknownCase, whose message
            // quotes the partner's name.
            var partner = Assert.Throws<NzsExceptionUnknownCase>(() =>
                XsltManager.PrepareFormPreviewFiles(Message(Partner.eForms, MessageType.CSSZ_NEMPRI25, "<a/>"), Encoding.UTF8, null));
            Assert.Contains("'eForms'", partner.Message);
        }

        [Fact]
        public void DeleteFormPreviewFilesRemovesTheFiles()
        {
            var files = XsltManager.PrepareFormPreviewFiles(Message(Partner.Cssz, MessageType.CSSZ_NEMPRI25, "<nempri/>"), Encoding.UTF8, null);
            var names = new[] { files.XsltFileName, files.XmlFileName, files.HtmlFileName };
            // All three files must exist before deletion, so the later check really tests their
            // removal.
            Assert.All(names, name => Assert.True(File.Exists(name)));

            XsltManager.DeleteFormPreviewFiles();

            Assert.All(names, name => Assert.False(File.Exists(name)));
        }
    }
}
