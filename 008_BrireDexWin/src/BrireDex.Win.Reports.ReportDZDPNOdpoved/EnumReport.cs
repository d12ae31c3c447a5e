/*
 * Declares TypDPN, six named values with no explicit numbers, so they run from zero to five in the
 * order listed.
 */
namespace BrireDex.Win.Reports.ReportDZDPNOdpoved
{
    public enum TypDPN
    {
        Prehled,
        Vznik,
        Trvani,
        Ukonceni,
        Zmena,
        Storno
    }
}
