/*
 * Declares the record and response kinds for the DZNP response report. TypZaznamu members carry
 * DataAnnotations Display names that serve as their readable captions, while TypOdpovedi has none.
 */
using System.ComponentModel.DataAnnotations;

namespace BrireDex.Win.Reports.ReportDZNPOdpoved
{
    public enum TypZaznamu
    {
        [Display(Name = "Rozhodnutí o potřebě ošetřování/péče - VZNIK")]
        Prehled,

        [Display(Name = "Rozhodnutí o potřebě ošetřování/péče - VZNIK")]
        Rpop1,

        [Display(Name = "Rozhodnutí o potřebě ošetřování/péče - UKONČENÍ")]
        Rpop2,

        [Display(Name = "Rozhodnutí o potřebě dlouhodobého ošetřování/péče - VZNIK")]
        Rpdp1,

        [Display(Name = "Rozhodnutí o potřebě dlouhodobého ošetřování/péče - UKONČENÍ")]
        Rpdp2,

        [Display(Name = "Hlášení ošetřujícího lékaře")]
        HolNp,

        [Display(Name = "Ošetřování/péče - TRVÁNÍ")]
        PtNp,


        /// <summary>
        /// The escaped quotes put literal quotation marks inside the caption text.
        /// </summary>
        [Display(Name = "Rozhodnutí o potřebě ošetřování/péče - \"PAPÍREM\"")]
        Rpop,

        [Display(Name = "Rozhodnutí o potřebě dlouhodobého ošetřování/péče - \"PAPÍREM\"")]
        Ppdp,

        [Display(Name = "Potvrzení o datu porodu")]
        Pdp,

        [Display(Name = "Potvrzení o hospitalizaci dítěte ze zdravotních důvodů")]
        Phdzd
    }

    /// <summary>
    /// With no explicit numbers, the values run from 0 to 3, with Neznamy last.
    /// </summary>
    public enum TypOdpovedi
    {
        DleCislaRozhodnuti,
        ZaObdobi,
        ZrusVraceniZmen,
        Neznamy
    }
}
