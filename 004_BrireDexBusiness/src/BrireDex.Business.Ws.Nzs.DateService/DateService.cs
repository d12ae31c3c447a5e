// Stand-in for the web reference proxy of the licence date server (DateService, GetUtcDateEnc): the server
// cannot be had, so every call is refused as an unreachable server would refuse it.
using System.ComponentModel;
using System.Net;

namespace BrireDex.Business.Ws.Nzs.DateService
{
    /// <summary>
    /// Klient služby licenčního serveru, která vrací zašifrované datum UTC.
    /// </summary>
    public class DateService : Component
    {
        /// <summary>
        /// Proxy pro volání služby.
        /// </summary>
        public IWebProxy Proxy { get; set; }

        /// <summary>
        /// Zašifrované datum UTC ze serveru. Server není k dispozici: volání vždy skončí výjimkou.
        /// </summary>
        /// <exception cref="WebException">Vždy: server licencí odmítl spojení.</exception>
        public string GetUtcDateEnc()
        {
            throw new WebException("Server licencí není k dispozici.", WebExceptionStatus.ConnectFailure);
        }
    }
}
