using System;

namespace BrireDex.Business.Utility
{
    /// <summary>
    /// Hlášení hlídače zpráv uživateli.
    /// </summary>
    public class UserMessageEventArgs : EventArgs
    {
        /// <summary>
        /// Hlídač zpráv má hlášení pro uživatele.
        /// </summary>
        public delegate void UserMessage(object sender, UserMessageEventArgs e);
    }
}
