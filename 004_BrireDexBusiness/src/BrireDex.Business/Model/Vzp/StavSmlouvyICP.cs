/*
 * Request and response shapes for querying the contract state of a workplace identified by an ICP
 * number on a date. The response holds the specialty, validity range, facility and provider names,
 * address and a person's name, plus a processing state. StavVyrizeniPozadavkuToString turns that
 * state into localized text. The ToString overrides give key=value dumps built with
 * StringHelper.Format.
 */
namespace BrireDex.Business.Model.Vzp
{
    using System;
    using ZallaDor.Framework.Common;
    using BrireDex.Business.Model.Vzp;
    using Properties;

    /// <summary>
    /// Vstupní parametry pro 'Stav smlouvy ICP'.
    /// </summary>
    public class StavSmlouvyICPPozadavek
    {
        /// <summary>
        /// Plain int, so an unset number is 0 and is sent as such.
        /// </summary>
        public int ICP { get; set; }
        /// <summary>
        /// Non-nullable, so an unset date is DateTime.MinValue.
        /// </summary>
        public DateTime KDatu { get; set; }

        public override string ToString()
        {
            return StringHelper.Format("ICP={0}, KDatu={1}", ICP, KDatu);
        }
    }

    /// <summary>
    /// Stav smlouvy pro zadané ICP (internetové pracoviště) v daný den.
    /// </summary>
    public class StavSmlouvyICPOdpoved
    {
        public int ICP { get; set; }

        /// <summary>
        /// Obory a specializace u zdravotníků pro jednotlivá internetová pracoviště lékařů.
        /// </summary>
        public string Odbornost { get; set; }

        /// <summary>
        /// DatumOd and DatumDo are non-nullable, so a reply without dates leaves DateTime.MinValue.
        /// </summary>
        public DateTime DatumOd { get; set; }

        public DateTime DatumDo { get; set; }

        public string NazevZZ { get; set; }

        public string NazevP { get; set; }

        public string Ulice { get; set; }

        public string Misto { get; set; }

        public string Psc { get; set; }

        public string PrijmeniJmeno { get; set; }

        /// <summary>
        /// Unlike the other VZP responses, this state set has Status2 in place of Status9.
        /// </summary>
        public StavSmlouvyICPStavVyrizeni StavVyrizeniPozadavku { get; set; }

        /// <summary>
        /// States Status0, Status1 and Status2 each get their own resource text, and NoLicense and
        /// Unexpected use shared texts. Any other value throws BradatiaException naming the
        /// property and value, so callers must not pass an unmapped state.
        /// </summary>
        public string StavVyrizeniPozadavkuToString()
        {
            switch (StavVyrizeniPozadavku)
            {
                case StavSmlouvyICPStavVyrizeni.Status0:
                    return ResourcePartners.VzpB2b_StavSmlouvICPy0;
                case StavSmlouvyICPStavVyrizeni.Status1:
                    return ResourcePartners.VzpB2b_StavSmlouvyICP1;
                case StavSmlouvyICPStavVyrizeni.Status2:
                    return ResourcePartners.VzpB2b_StavSmlouvyICP2;
                case StavSmlouvyICPStavVyrizeni.NoLicense:
                    return Resources.UI_State_NoLicence;
                case StavSmlouvyICPStavVyrizeni.Unexpected:
                    return ResourcePartners.VzpB2b_UnexpectedResultState;
                default:
                    throw new BradatiaException(Resources.ProgramErrorUnknownCase, "StavVyrizeniPozadavku", StavVyrizeniPozadavku);
            }
        }

        /// <summary>
        /// Lists the address, date and name fields in a fixed key=value order.
        /// </summary>
        public override string ToString()
        {
            return StringHelper.Format("Odbornost={0}, DatumOd={1}, DatumDo={2}, NazevZZ={3}, NazevP={4}, Ulice={5}, Misto={6}, Psc={7}, PrijmeniJmeno={8}", Odbornost, DatumOd, DatumDo, NazevZZ, NazevP, Ulice, Misto, Psc, PrijmeniJmeno);
        }
    }
}
