namespace ZallaDor.Framework.Common
{
    /// <summary>
    /// Způsob připojení k internetu (ukládá se jako číslo).
    /// </summary>
    public enum ConnectionType
    {
        /// <summary>
        /// Přímé připojení, bez proxy.
        /// </summary>
        NoProxy = 0,

        /// <summary>
        /// Proxy podle nastavení systému.
        /// </summary>
        IESettings = 1,

        /// <summary>
        /// Vlastní proxy server (viz <see cref="ConnectionSettings"/>).
        /// </summary>
        CustomSettings = 2,
    }
}
