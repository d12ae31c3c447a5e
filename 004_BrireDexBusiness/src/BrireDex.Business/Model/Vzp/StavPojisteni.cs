/*
 * Request and response shapes for an insurance-status query. The request identifies a person by
 * insured number and surname on a given date. The response carries the returned state, insurer
 * code and name, insurance code and a processing state. The processing state is turned into
 * user-facing text from localized resources. Both classes override ToString to produce a one-line
 * key=value dump built with StringHelper.Format.
 */
namespace BrireDex.Business.Model.Vzp
{
    using System;
    using ZallaDor.Framework.Common;
    using Properties;

    /// <summary>
    /// Vstupní parametry pro 'Stav pojištění'.
    /// </summary>
    public class StavPojisteniPozadavek
    {
        public string CisloPojistence { get; set; }
        public string Prijmeni { get; set; }
        /// <summary>
        /// Non-nullable, so an unset date is DateTime.MinValue rather than null.
        /// </summary>
        public DateTime KDatu { get; set; }

        public override string ToString()
        {
            return StringHelper.Format("CisloPojistence={0}, Prijmeni={1}, KDatu={2}", CisloPojistence, Prijmeni, KDatu);
        }
    }

    /// <summary>
    /// Vrací informaci o pojištění pojištěnce v daný den.
    /// Pojištěnec je určen číslem pojištěnce a jménem.
    /// </summary>
    public class StavPojisteniOdpoved
    {
        /// <summary>
        /// Stav: Kód pojištěnce
        /// </summary>
        public string Stav { get; set; }

        public string KodPojistovny { get; set; }

        public string NazevPojistovny { get; set; }

        public string PojisteniKod { get; set; }

        /// <summary>
        /// Drives StavVyrizeniPozadavkuToString; the other fields are read from the reply.
        /// </summary>
        public StavPojisteniStavVyrizeni StavVyrizeniPozadavku { get; set; }
        
        /// <summary>
        /// Each known state returns its own resource text. NoLicense shares the general no-licence
        /// text, and Unexpected shares the text used by the other VZP query types. Any other value,
        /// for example an integer cast to the enum, throws BradatiaException carrying the property
        /// name and the value.
        /// </summary>
        public string StavVyrizeniPozadavkuToString()
        {
            switch (StavVyrizeniPozadavku)
            {
                case StavPojisteniStavVyrizeni.Status0:
                    return ResourcePartners.VzpB2b_StavPojisteni0;
                case StavPojisteniStavVyrizeni.Status1:
                    return ResourcePartners.VzpB2b_StavPojisteni1;
                case StavPojisteniStavVyrizeni.Status9:
                    return ResourcePartners.VzpB2b_StavPojisteni9;
                case StavPojisteniStavVyrizeni.NoLicense:
                    return Resources.UI_State_NoLicence;
                case StavPojisteniStavVyrizeni.Unexpected:
                    return ResourcePartners.VzpB2b_UnexpectedResultState;
                default:
                    throw new BradatiaException(Resources.ProgramErrorUnknownCase, "StavVyrizeniPozadavku", StavVyrizeniPozadavku);
            }
        }

        /// <summary>
        /// Prints all five response values, including the raw enum name of the processing state.
        /// </summary>
        public override string ToString()
        {
            return StringHelper.Format("Stav={0}, KodPojistovny={1}, NazevPojistovny={2}, PojisteniKod={3}, StavVyrizeniPozadavku={4}", Stav, KodPojistovny, NazevPojistovny, PojisteniKod, StavVyrizeniPozadavku);
        }
    }
}
