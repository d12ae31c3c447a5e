namespace ZallaDor.eSojka.Common
{
    /// <summary>
    /// Náhradní dešifrování licenčních dat, načítané z knihovny ZallaDor.Framework.eSojka.Custom2.dll
    /// (žádná implementace se nedodává).
    /// </summary>
    public interface ICustomDecryptLicenseData2
    {
        /// <summary>
        /// Vrátí licenční data (bitové příznaky licencovaných modulů) pro bezpečnostní kód produktu.
        /// </summary>
        /// <param name="securityCode">Bezpečnostní kód produktu.</param>
        /// <param name="data">Doplňující data (volající předává null).</param>
        uint DecryptLicenseData(string securityCode, object data);
    }
}
