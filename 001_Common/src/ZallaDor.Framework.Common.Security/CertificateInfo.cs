using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace ZallaDor.Framework.Common.Security
{
    /// <summary>
    /// Certifikát z nastavení: odkud se načítá (<see cref="Type"/>, <see cref="Data"/>, <see cref="Password"/>) a načtený certifikát.
    /// </summary>
    public class CertificateInfo
    {
        #region Konstruktory

        /// <summary>
        /// Konstruktor; certifikát nenačítá.
        /// </summary>
        public CertificateInfo()
        {
        }

        /// <summary>
        /// Konstruktor; načte certifikát.
        /// </summary>
        /// <param name="type">Odkud se certifikát načítá.</param>
        /// <param name="data">Cesta k souboru (<see cref="CertificateType.File"/>, <see cref="CertificateType.None"/>), jinak otisk certifikátu v úložišti.</param>
        /// <param name="password">Heslo souboru .pfx.</param>
        /// <exception cref="CryptographicException">Certifikát nelze načíst (soubor chybí, špatné heslo, otisk v úložišti není).</exception>
        public CertificateInfo(CertificateType type, string data, string password)
        {
            Type = type;
            Data = data;
            Password = password;

            switch (type)
            {
                case CertificateType.CurrentUserStorePrivate:
                    X509Certificate = LoadCertificateFromStore(StoreName.My, data);
                    break;

                case CertificateType.CurrentUserStorePublic:
                    X509Certificate = LoadCertificateFromStore(StoreName.AddressBook, data);
                    break;

                default:
                    X509Certificate = LoadCertificateFromFile(data, password);
                    break;
            }
        }

        #endregion Konstruktory

        #region Properties

        /// <summary>
        /// Odkud se certifikát načítá.
        /// </summary>
        public CertificateType Type { get; set; }

        /// <summary>
        /// Cesta k souboru nebo otisk certifikátu v úložišti.
        /// </summary>
        public string Data { get; set; }

        /// <summary>
        /// Heslo souboru .pfx.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Načtený certifikát.
        /// </summary>
        public X509Certificate2 X509Certificate { get; set; }

        /// <summary>
        /// Název certifikátu: popisný název, bez něj jméno subjektu (CN).
        /// </summary>
        public string FriendlyName
        {
            get
            {
                if (X509Certificate == null)
                {
                    return string.Empty;
                }

                return string.IsNullOrEmpty(X509Certificate.FriendlyName)
                    ? X509Certificate.GetNameInfo(X509NameType.SimpleName, false)
                    : X509Certificate.FriendlyName;
            }
        }

        /// <summary>
        /// Popis certifikátu pro uživatele: subjekt, vydavatel, platnost a otisk.
        /// </summary>
        public string Description
        {
            get
            {
                if (X509Certificate == null)
                {
                    return string.Empty;
                }

                return string.Format("Vydáno pro: {1}{0}Vydal: {2}{0}Platnost: {3:d} - {4:d}{0}Otisk: {5}",
                    Environment.NewLine, X509Certificate.Subject, X509Certificate.Issuer,
                    X509Certificate.NotBefore, X509Certificate.NotAfter, X509Certificate.Thumbprint);
            }
        }

        #endregion Properties

        #region Statické metody

        /// <summary>
        /// Načte certifikát ze souboru .pfx (s heslem), .cer nebo .der.
        /// </summary>
        /// <exception cref="CryptographicException">Soubor neexistuje nebo ho nelze načíst (např. špatné heslo).</exception>
        public static X509Certificate2 LoadCertificateFromFile(string file, string password)
        {
            if (!File.Exists(file))
            {
                throw new CryptographicException(string.Format("Soubor certifikátu '{0}' neexistuje.", file));
            }

            return new X509Certificate2(file, password, X509KeyStorageFlags.Exportable);
        }

        /// <summary>
        /// Nabídne uživateli certifikáty úložiště k výběru.
        /// </summary>
        /// <param name="storeName">Úložiště.</param>
        /// <param name="storeLocation">Umístění úložiště.</param>
        /// <param name="title">Titulek okna.</param>
        /// <param name="message">Zpráva v okně.</param>
        /// <param name="hwndParent">Okno vlastníka (nebo <see cref="IntPtr.Zero"/>).</param>
        /// <returns>Vybraný certifikát; null, když uživatel výběr zrušil.</returns>
        public static X509Certificate2 SelectCertificateFromStore(StoreName storeName, StoreLocation storeLocation, string title, string message, IntPtr hwndParent)
        {
            var store = new X509Store(storeName, storeLocation);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                using (var form = new FormSelectCertificate(store.Certificates, title, message))
                {
                    Control owner = hwndParent == IntPtr.Zero ? null : Control.FromHandle(hwndParent);
                    DialogResult result = owner != null ? form.ShowDialog(owner) : form.ShowDialog();
                    return result == DialogResult.OK ? form.SelectedCertificate : null;
                }
            }
            finally
            {
                store.Close();
            }
        }

        private static X509Certificate2 LoadCertificateFromStore(StoreName storeName, string thumbprint)
        {
            var store = new X509Store(storeName, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                X509Certificate2Collection found = store.Certificates.Find(X509FindType.FindByThumbprint, thumbprint ?? string.Empty, false);
                if (found.Count == 0)
                {
                    throw new CryptographicException(string.Format("Certifikát s otiskem '{0}' nebyl v úložišti nalezen.", thumbprint));
                }

                return found[0];
            }
            finally
            {
                store.Close();
            }
        }

        #endregion Statické metody
    }
}
