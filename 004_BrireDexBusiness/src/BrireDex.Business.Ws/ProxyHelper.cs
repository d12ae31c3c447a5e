using System.Net;
using ZallaDor.Framework.Common;

namespace BrireDex.Business.Ws
{
    /// <summary>
    /// Nastavení proxy serveru pro požadavky na webové služby.
    /// </summary>
    public static class ProxyHelper
    {
        /// <summary>
        /// Nastaví požadavku proxy podle nastavení připojení aplikace (AppSettings.ConnectionSettings):
        /// bez proxy, proxy systému, nebo vlastní proxy server s přihlášením.
        /// </summary>
        public static void SetProxyToRequest(this HttpWebRequest request)
        {
            ConnectionSettings connectionSettings = AppContext.Current.AppSettings.ConnectionSettings;

            switch (connectionSettings.ConnectionType)
            {
                case ConnectionType.NoProxy:
                    request.Proxy = null;
                    break;

                case ConnectionType.IESettings:
                    request.Proxy = WebRequest.DefaultWebProxy;
                    break;

                case ConnectionType.CustomSettings:
                    request.Proxy = ConnectionSettings.GetWebProxy(connectionSettings);
                    break;
            }
        }
    }
}
