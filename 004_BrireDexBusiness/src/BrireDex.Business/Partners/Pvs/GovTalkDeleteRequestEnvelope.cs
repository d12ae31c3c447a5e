/*
 * Builds a GovTalk delete-request envelope as fixed XML text when the object is constructed, and
 * exposes it through DeleteRequest. Only the message class and the correlation ID come from the
 * caller. Lines are joined with the platform newline, so the exact text differs between operating
 * systems. Both values are inserted as plain text with no escaping, so callers must pass text that
 * is already valid inside XML.
 */
using System;

namespace BrireDex.Business.Partners.Pvs
{
    public class GovTalkDeleteRequestEnvelope
    {
        private string deleteRequestMessage;
        private string correlationID;
        private string govTalkMessageClass;
        public string DeleteRequest { get { return deleteRequestMessage; } }
        /// <summary>
        /// The message is built here, so DeleteRequest is already set when the constructor returns;
        /// a null argument becomes an empty element.
        /// </summary>
        public GovTalkDeleteRequestEnvelope(string correlationID, string govTalkMessageClass)
        {
            this.correlationID = correlationID;
            this.govTalkMessageClass = govTalkMessageClass;
            CreateSubmissionDeleteMessage();
        }

        private void CreateSubmissionDeleteMessage()
        {
            string newLine = Environment.NewLine;
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append(@"<?xml version=""1.0""?>" + newLine);
            builder.Append(
                @"<GovTalkMessage xmlns=""http://www.govtalk.gov.uk/CM/envelope"">" +
                newLine);
            builder.Append("    <EnvelopeVersion>2.0</EnvelopeVersion>" + newLine);
            builder.Append("    <Header>" + newLine);
            builder.Append("        <MessageDetails>" + newLine);
            // Placeholder {0} is the newline and {1} is the value, so the line ends correctly. For
            // example, class "X" yields "<Class>X</Class>" followed by a newline.
            builder.Append(string.Format("            <Class>{1}</Class>{0}", newLine, govTalkMessageClass));
            builder.Append("            <Qualifier>request</Qualifier>" + newLine);
            builder.Append("            <Function>delete</Function>" + newLine);
            builder.AppendFormat("            <CorrelationID>{1}</CorrelationID>{0}", newLine, correlationID);
            builder.Append("            <Transformation>XML</Transformation>" + newLine);
            builder.Append("            <GatewayTimestamp/>" + newLine);
            builder.Append("        </MessageDetails>" + newLine);
            builder.Append("        <SenderDetails/>" + newLine);
            builder.Append("    </Header>" + newLine);
            builder.Append("    <GovTalkDetails>" + newLine);
            builder.Append("        <Keys/>" + newLine);
            builder.Append("    </GovTalkDetails>" + newLine);
            builder.Append("    <Body/>" + newLine);
            builder.Append("</GovTalkMessage>" + newLine);
            deleteRequestMessage = builder.ToString();
        }
    }
}
