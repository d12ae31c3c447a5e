/*
 * Builds, once and in its constructor, the text of a GovTalk poll message that asks about an
 * earlier submission. The message is identified by a correlation ID and a message class. The XML
 * is assembled line by line as a string and exposed unchanged through SubmissionPoll, so the
 * object is immutable after construction.
 */
using System;
using System.Text;
using ZallaDor.Framework.Common;

namespace BrireDex.Business.Partners.Pvs
{
    public class GovTalkSubmissionPollEnvelope
    {
        /// <summary>
        /// Starts empty, but the constructor always fills it before any caller can read it.
        /// </summary>
        private string submissionPollMessage = "";
        private string correlationID;
        private string govTalkMessageClass;

        #region Properties
        public string SubmissionPoll => submissionPollMessage;
        #endregion

        /// <summary>
        /// Vytváří GovTalkMessage pro dotaz na stav aktuálního podání
        /// </summary>
        public GovTalkSubmissionPollEnvelope(string correlationID, string govTalkMessageClass)
        {
            // Both values must be stored before the builder runs, because it reads them from these
            // fields.
            this.correlationID = correlationID;
            this.govTalkMessageClass = govTalkMessageClass;

            CreateSubmissionPollMessage();
        }

        /// <summary>
        /// Uses the platform newline on each line, so the text ends with a trailing newline.
        /// </summary>
        private void CreateSubmissionPollMessage()
        {
            string NewLine = System.Environment.NewLine;
            StringBuilder xmlStringBuilder = new StringBuilder();

            xmlStringBuilder.Append("<?xml version=\"1.0\"?>" + NewLine);
            xmlStringBuilder.Append("<GovTalkMessage xmlns=\"http://www.govtalk.gov.uk/CM/envelope\">" + NewLine);
            xmlStringBuilder.Append("    <EnvelopeVersion>2.0</EnvelopeVersion>" + NewLine);
            xmlStringBuilder.Append("    <Header>" + NewLine);
            xmlStringBuilder.Append("        <MessageDetails>" + NewLine);
            // The {1} slot takes the class and {0} the newline. A class of "X" yields the line
            // "<Class>X</Class>" followed by a newline. Values are inserted verbatim, so they must
            // already be valid XML text.
            xmlStringBuilder.Append(String.Format("            <Class>{1}</Class>{0}", NewLine, govTalkMessageClass));
            // The qualifier "poll" paired with the function "submit" marks this as a status query
            // for a submission, not a new submission.
            xmlStringBuilder.Append("            <Qualifier>poll</Qualifier>" + NewLine);
            xmlStringBuilder.Append("            <Function>submit</Function>" + NewLine);
            // With correlation ID "ABC" this writes "<CorrelationID>ABC</CorrelationID>" and a
            // newline.
            xmlStringBuilder.AppendFormat("            <CorrelationID>{1}</CorrelationID>{0}", NewLine, correlationID);
            xmlStringBuilder.Append("            <Transformation>XML</Transformation>" + Environment.NewLine);
            xmlStringBuilder.Append("        </MessageDetails>" + NewLine);
            // Sender, keys and body are emitted as empty elements; the poll needs only the header
            // values.
            xmlStringBuilder.Append("        <SenderDetails/>" + NewLine);
            xmlStringBuilder.Append("    </Header>" + NewLine);
            xmlStringBuilder.Append("    <GovTalkDetails>" + NewLine);
            xmlStringBuilder.Append("        <Keys/>" + NewLine);
            xmlStringBuilder.Append("    </GovTalkDetails>" + NewLine);
            xmlStringBuilder.Append("    <Body/>" + NewLine);
            xmlStringBuilder.Append("</GovTalkMessage>" + NewLine);

            submissionPollMessage = xmlStringBuilder.ToString();
        }
    }
}
