using System;

namespace BrireDex.Business.Partners.Instat
{
    /// <summary>
    /// Error occured during validating
    /// </summary>
    [Serializable]
    public class InstatMessageException : Exception
    {
        /// <summary>
        /// The message text is passed unchanged to Exception; no inner exception is kept.
        /// </summary>
        public InstatMessageException(string message) : base(message)
        {
        }
    }
}
