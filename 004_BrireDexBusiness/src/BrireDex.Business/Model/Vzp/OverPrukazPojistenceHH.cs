namespace BrireDex.Business.Model.Vzp
{
    using System;
    using ZallaDor.Framework.Common;
    using Properties;

    /// <summary>
    /// Vstupní parametry pro 'Ověření průkazu pojištěnce'.
    /// </summary>
    public class OverPrukazPojistencePozadavek
    {
        public string CisloPrukazu { get; set; }
        public DateTime KDatu { get; set; }

        public override string ToString()
        {
            return StringHelper.Format("CisloPrukazu={0}, KDatu={1}", CisloPrukazu, KDatu);
        }
    }

    /// <summary>
    /// Result of the card check. Priznak and Platnost are single-letter codes kept as strings.
    /// DatumPlatnosti is kept as unparsed text.
    /// </summary>
    public class OverPrukazPojistenceOdpoved
    {
        /// <summary>
        /// Pojištěnec je určen číslem pojištěnce a číslem průkazu.
        /// </summary>
        public string CisloPrukazu { get; set; }

        /// <summary>
        /// Příznak: A – Aktivní, N – Neaktivní, B – Pouze pro pobyt náročných chorob, C – Pouze pro udržení plátcovství.
        /// </summary>
        public string Priznak { get; set; }

        /// <summary>
        /// Datum platnosti ve tvaru RRRR-MM-dd.
        /// </summary>
        public string DatumPlatnosti { get; set; }

        /// <summary>
        /// Příznak platnosti průkazu
        /// 'A' – platný,
        /// 'N' – neplatný.
        /// </summary>
        public string Platnost { get; set; }

        public OverPrukazPojistenceStav StavVyrizeniPozadavku { get; set; }
        
        /// <summary>
        /// Each status value maps to a localized text. Any value without a case, including one
        /// newly added to OverPrukazPojistenceStav, throws BradatiaException, so a new enum member
        /// needs a case here.
        /// </summary>
        public string StavVyrizeniPozadavkuToString()
        {
            switch (StavVyrizeniPozadavku)
            {
                case OverPrukazPojistenceStav.Status0:
                    return ResourcePartners.VzpB2b_OverPrukaz0;
                case OverPrukazPojistenceStav.Status1:
                    return ResourcePartners.VzpB2b_OverPrukaz1;
                case OverPrukazPojistenceStav.Status9:
                    return ResourcePartners.VzpB2b_OverPrukaz9;
                case OverPrukazPojistenceStav.NoLicense:
                    return Resources.UI_State_NoLicence;
                case OverPrukazPojistenceStav.Unexpected:
                    return ResourcePartners.VzpB2b_UnexpectedResultState;
                default:
                    throw new BradatiaException(Resources.ProgramErrorUnknownCase, "StavVyrizeniPozadavku", StavVyrizeniPozadavku);
            }
        }

        public override string ToString()
        {
            return StringHelper.Format("CisloPrukazu={0}, Priznak={1}, DatumPlatnosti={2}, Platnost={3}, StavVyrizeniPozadavku={4}", CisloPrukazu, Priznak, DatumPlatnosti, Platnost, StavVyrizeniPozadavku);
        }
    }
}
