namespace ZallaDor.Framework.Common.Security
{
    /// <summary>
    /// Odkud se certifikát načítá (ukládá se v nastavení jako číslo).
    /// </summary>
    public enum CertificateType
    {
        /// <summary>
        /// Nenastaveno.
        /// </summary>
        None = 0,

        /// <summary>
        /// Soubor .pfx, .cer nebo .der (data = cesta k souboru), případně s heslem.
        /// </summary>
        File = 1,

        /// <summary>
        /// Úložiště aktuálního uživatele "Osobní" (My), certifikát s privátním klíčem (data = otisk).
        /// </summary>
        CurrentUserStorePrivate = 2,

        /// <summary>
        /// Úložiště aktuálního uživatele "Ostatní lidé" (AddressBook), veřejný certifikát (data = otisk).
        /// </summary>
        CurrentUserStorePublic = 3,
    }
}
