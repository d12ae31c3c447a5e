// Stand-in for SBWinCertStorage.TElWinCertStorage of EldoS SecureBlackbox: the system certificate stores of the
// current user, read through X509Store (on Mono its store in ~/.config/.mono/certs).
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using SBX509;

namespace SBWinCertStorage
{
    /// <summary>
    /// The certificates of the system stores named in <see cref="SystemStores"/>.
    /// </summary>
    public class TElWinCertStorage
    {
        private List<TElX509Certificate> m_certificates;
        private string m_loadedStores;

        public TElWinCertStorage()
        {
            SystemStores = new TElStringList();
        }

        /// <summary>
        /// Names of the stores, one a line (e.g. "MY").
        /// </summary>
        public TElStringList SystemStores { get; private set; }

        public int Count
        {
            get { return Certificates.Count; }
        }

        public TElX509Certificate get_Certificates(int index)
        {
            return Certificates[index];
        }

        private List<TElX509Certificate> Certificates
        {
            get
            {
                string stores = SystemStores.Text ?? string.Empty;
                if (m_certificates == null || m_loadedStores != stores)
                {
                    m_certificates = new List<TElX509Certificate>();
                    foreach (string name in stores.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        StoreName storeName;
                        using (X509Store store = Enum.TryParse(name.Trim(), true, out storeName) ? new X509Store(storeName, StoreLocation.CurrentUser) : new X509Store(name.Trim(), StoreLocation.CurrentUser))
                        {
                            store.Open(OpenFlags.ReadOnly);
                            foreach (X509Certificate2 certificate in store.Certificates)
                            {
                                m_certificates.Add(new TElX509Certificate(certificate));
                            }
                        }
                    }
                    m_loadedStores = stores;
                }
                return m_certificates;
            }
        }
    }

    /// <summary>
    /// A list of strings set as text, one a line.
    /// </summary>
    public class TElStringList
    {
        public string Text { get; set; }
    }
}
