using System;
using System.Collections.Generic;
using BrireDex.Business.Model.Data;

namespace BrireDex.Business.Utility
{
    /// <summary>
    /// Zprávy, které hlídač (IMessageWatcher) vytvořil ze vstupních dat.
    /// </summary>
    public class MessageWatcherEventArgs : EventArgs
    {
        /// <summary>
        /// Nalezeny nové zprávy.
        /// </summary>
        public delegate void NewMessagesDelegate(object sender, MessageWatcherEventArgs e);

        /// <summary>
        /// Nalezena zpráva, jejíž obsah nejde určit.
        /// </summary>
        public delegate void UnknownMessageDelegate(object sender, MessageWatcherEventArgs e);

        /// <summary>
        /// Konstruktor; seznam zpráv je prázdný.
        /// </summary>
        public MessageWatcherEventArgs()
        {
            Messages = new List<MessageInfo>();
        }

        /// <summary>
        /// Vytvořené zprávy.
        /// </summary>
        public List<MessageInfo> Messages { get; private set; }
    }
}
