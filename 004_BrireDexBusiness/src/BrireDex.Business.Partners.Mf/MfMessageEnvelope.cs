/*
 * Wraps an already prepared message body in an XML Message envelope. The envelope has a Header
 * that names the product and the entry assembly version, then a Body marked as encrypted raw
 * content. The whole string is built once in the constructor and read through MfMessage.
 */
namespace BrireDex.Business.Partners.Mf
{
    class MfMessageEnvelope
    {
        private string body;

        private string m_MfMessage;
        public string MfMessage
        {
            get { return m_MfMessage; }
        }

        public MfMessageEnvelope(string body)
        {
            this.body = body;
            CreateMfMessageEnvelope();
        }

        private void CreateMfMessageEnvelope()
        {
            // Only trailing CR and LF are removed, so the closing Body tag follows the content
            // directly. A null body makes this call throw NullReferenceException.
            this.body = this.body.TrimEnd(new char[] { '\n', '\r' });

            System.Text.StringBuilder buffer = new System.Text.StringBuilder();
            buffer.Append(@"        <Message version=""1.0"" xmlns=""http://adis.mfcr.cz/adis/submission"">" + System.Environment.NewLine);
            buffer.Append(@"            <Header>" + System.Environment.NewLine);
            buffer.AppendFormat(@"                <Vendor productName=""BrireDex"" version=""{1}""/>{0}", System.Environment.NewLine, ZallaDor.Framework.Common.AssemblyHelper.GetEntryAssemblyVersion());
            buffer.Append(@"            </Header>" + System.Environment.NewLine);
            // The body goes into the element unchanged, without escaping.
            buffer.AppendFormat(@"            <Body encrypted=""yes"" contentEncoding=""raw"">{1}</Body>{0}", System.Environment.NewLine, this.body);
            buffer.Append(@"        </Message>");

            m_MfMessage = buffer.ToString();
        }
    }
}
