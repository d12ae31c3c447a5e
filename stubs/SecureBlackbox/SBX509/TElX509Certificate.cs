// Stand-in for SBX509.TElX509Certificate of EldoS SecureBlackbox, kept over X509Certificate2.
using System;
using System.Security.Cryptography.X509Certificates;

namespace SBX509
{
    /// <summary>
    /// An X.509 certificate, with its private key when the store has one.
    /// </summary>
    public class TElX509Certificate
    {
        internal TElX509Certificate(X509Certificate2 certificate)
        {
            Certificate = certificate;
        }

        internal X509Certificate2 Certificate { get; private set; }

        /// <summary>
        /// The serial number, most significant byte first.
        /// </summary>
        public byte[] SerialNumber
        {
            get
            {
                byte[] serial = Certificate.GetSerialNumber();
                Array.Reverse(serial);
                return serial;
            }
        }
    }
}
