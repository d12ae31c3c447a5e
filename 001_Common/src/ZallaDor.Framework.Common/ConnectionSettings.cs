using System.ComponentModel;
using System.Net;

namespace ZallaDor.Framework.Common
{
    /// <summary>
    /// Nastavení připojení k internetu (proxy). Změna vlastnosti vyvolá <see cref="PropertyChanged"/>.
    /// </summary>
    public class ConnectionSettings : INotifyPropertyChanged
    {
        #region Výchozí hodnoty

        /// <summary>
        /// Výchozí způsob připojení.
        /// </summary>
        public const ConnectionType DefaultConnectionType = ConnectionType.IESettings;

        /// <summary>
        /// Výchozí proxy server.
        /// </summary>
        public const string DefaultProxyServer = "";

        /// <summary>
        /// Výchozí port proxy serveru.
        /// </summary>
        public const int DefaultProxyPort = 8080;

        #endregion Výchozí hodnoty

        #region Deklarace

        private ConnectionType m_connectionType = DefaultConnectionType;
        private string m_proxyServer = DefaultProxyServer;
        private int m_proxyPort = DefaultProxyPort;
        private bool m_isAuthenticationNeeded;
        private string m_proxyUser;
        private string m_proxyPassword;

        #endregion Deklarace

        /// <summary>
        /// Změna vlastnosti.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #region Properties

        /// <summary>
        /// Způsob připojení.
        /// </summary>
        public ConnectionType ConnectionType
        {
            get { return m_connectionType; }
            set { SetValue(ref m_connectionType, value, nameof(ConnectionType)); }
        }

        /// <summary>
        /// Adresa proxy serveru.
        /// </summary>
        public string ProxyServer
        {
            get { return m_proxyServer; }
            set { SetValue(ref m_proxyServer, value, nameof(ProxyServer)); }
        }

        /// <summary>
        /// Port proxy serveru.
        /// </summary>
        public int ProxyPort
        {
            get { return m_proxyPort; }
            set { SetValue(ref m_proxyPort, value, nameof(ProxyPort)); }
        }

        /// <summary>
        /// Zda proxy server vyžaduje přihlášení.
        /// </summary>
        public bool IsAuthenticationNeeded
        {
            get { return m_isAuthenticationNeeded; }
            set { SetValue(ref m_isAuthenticationNeeded, value, nameof(IsAuthenticationNeeded)); }
        }

        /// <summary>
        /// Uživatel proxy serveru.
        /// </summary>
        public string ProxyUser
        {
            get { return m_proxyUser; }
            set { SetValue(ref m_proxyUser, value, nameof(ProxyUser)); }
        }

        /// <summary>
        /// Heslo uživatele proxy serveru.
        /// </summary>
        public string ProxyPassword
        {
            get { return m_proxyPassword; }
            set { SetValue(ref m_proxyPassword, value, nameof(ProxyPassword)); }
        }

        #endregion Properties

        /// <summary>
        /// Proxy podle vlastního nastavení (server, port a případně přihlašovací údaje).
        /// </summary>
        public static IWebProxy GetWebProxy(ConnectionSettings settings)
        {
            var proxy = new WebProxy(settings.ProxyServer, settings.ProxyPort);
            if (settings.IsAuthenticationNeeded)
            {
                proxy.Credentials = new NetworkCredential(settings.ProxyUser, settings.ProxyPassword);
            }

            return proxy;
        }

        private void SetValue<T>(ref T field, T value, string propertyName)
        {
            if (Equals(field, value))
            {
                return;
            }

            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
