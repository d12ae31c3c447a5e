namespace BrireDex.Business.Partners
{
    /// <summary>
    /// Závažnost hlášení procesoru zpráv uživateli.
    /// </summary>
    public enum UserMessageSeverity
    {
        /// <summary>
        /// Upozornění.
        /// </summary>
        Warning,
    }
}
