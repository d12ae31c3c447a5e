using System;
using BrireDex.Business.Model.Data;

namespace BrireDex.Business.Partners
{
    /// <summary>
    /// Hlášení procesoru zpráv uživateli a požadavek procesoru na podpis dat.
    /// </summary>
    public class MessageProcessorEventArgs : EventArgs
    {
        #region Delegates

        /// <summary>
        /// Procesor potřebuje podepsat data zprávy; vrací podepsaná data, nebo null (uživatel podpis odmítl).
        /// </summary>
        /// <param name="sender">Kdo o podpis žádá.</param>
        /// <param name="dataToSign">Data k podpisu.</param>
        /// <param name="messageInfo">Zpráva, ke které data patří.</param>
        public delegate object MessageNeedSignDelegate(object sender, object dataToSign, MessageInfo messageInfo);

        /// <summary>
        /// Procesor má hlášení pro uživatele.
        /// </summary>
        public delegate void UserMessageDelegate(object sender, MessageProcessorEventArgs e);

        /// <summary>
        /// Procesor zprávu zpracoval a uložil (změnil její stav).
        /// </summary>
        public delegate void MessageProcessedDelegate(object sender, MessageInfo messageInfo);

        #endregion

        /// <summary>
        /// Konstruktor hlášení uživateli.
        /// </summary>
        public MessageProcessorEventArgs(UserMessageSeverity severity, string title, string message)
        {
            Severity = severity;
            Title = title;
            Message = message;
        }

        #region Properties

        /// <summary>
        /// Závažnost hlášení.
        /// </summary>
        public UserMessageSeverity Severity { get; private set; }

        /// <summary>
        /// Titulek hlášení.
        /// </summary>
        public string Title { get; private set; }

        /// <summary>
        /// Text hlášení.
        /// </summary>
        public string Message { get; private set; }

        #endregion
    }
}
