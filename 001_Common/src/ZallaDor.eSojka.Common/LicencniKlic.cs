namespace ZallaDor.eSojka.Common
{
    /// <summary>
    /// Dešifrování licenčních dat.
    /// Zastupuje licenční server (dešifrátor eSojka), který není k dispozici: vrací vždy 0, tj. žádný modul není
    /// licencován (viz DESIGN.md, Licence). Kontrola licence tak zůstává v platnosti.
    /// </summary>
    public static class LicenčníKlíč
    {
        /// <summary>
        /// Vrátí licenční data (bitové příznaky licencovaných modulů) pro dvojici klíčů, hardwarový klíč a bezpečnostní kód.
        /// </summary>
        /// <param name="licenčníKlíč">Licenční klíč.</param>
        /// <param name="produktovýKlíč">Produktový klíč.</param>
        /// <param name="hwKlíč">Hardwarový klíč počítače (<see cref="HWKlíč.Generuj"/>).</param>
        /// <param name="bezpečnostníKód">Bezpečnostní kód produktu.</param>
        /// <returns>Vždy 0: žádný modul.</returns>
        public static uint DekryptujLicenčníData(byte[] licenčníKlíč, byte[] produktovýKlíč, string hwKlíč, string bezpečnostníKód)
        {
            return 0;
        }
    }
}
