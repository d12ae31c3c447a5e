/*
 * Turns a response model into the report's data source. The first row is the header, with every
 * public property; then comes one row per detail item, with only the fields the subclass names.
 * Each row is a separate single-row DataTable whose column names are labels from the shared
 * m_popisky table, and every value is stored as a string. Subclass constructors call SetData once,
 * and Show then opens the preview.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DevExpress.XtraReports.UI;

namespace BrireDex.Win.Reports
{
    /// <summary>
    /// Základ sestav z odpovědí ČSSZ (notifikace DZDPN a DZNP): data sestavy jsou hlavička modelu
    /// a po ní řádky detailu, každý s poli, která sestava tiskne, pod jejich popisky.
    /// </summary>
    public abstract class ReportOdpoved : XtraReport
    {
        #region Members.

        /// <summary>
        /// Built once for the type and shared by every report. Labels are looked up by property
        /// name whenever a row's columns are created.
        /// </summary>
        private static readonly DescriptionHelper m_popisky = CreatePopisky();

        #endregion

        #region Public Methods.

        /// <summary>
        /// Zobrazí náhled sestavy; vrátí se až po jeho zavření.
        /// </summary>
        public void Show()
        {
            ShowPreviewDialog();
        }

        #endregion

        #region Protected Methods.

        /// <summary>
        /// Nastaví data sestavy.
        /// </summary>
        /// <param name="header">Hlavička modelu (všechna její pole), <c>null</c> u prázdné odpovědi.</param>
        /// <param name="detail">Řádky detailu, <c>null</c> u prázdné odpovědi.</param>
        /// <param name="fields">Pole řádků detailu, která sestava tiskne.</param>
        protected void SetData(object header, IEnumerable detail, params string[] fields)
        {
            var rows = new List<object>();
            if (header != null)
            {
                // The header row takes all public properties of the header's runtime type, so no
                // two of those properties may map to the same label.
                rows.Add(CreateRow(header, header.GetType().GetProperties().Select(p => p.Name).ToArray()));
            }
            // A null detail counts as empty. With both header and detail null, the data source is
            // an empty list.
            foreach (var item in detail ?? new object[0])
            {
                rows.Add(CreateRow(item, fields));
            }
            DataSource = rows;
        }

        #endregion

        #region Private Methods.

        private static DataRowView CreateRow(object item, string[] fields)
        {
            // Each row gets its own table, so header and detail rows can have different columns,
            // and a row's columns follow the order of its fields.
            var table = new DataTable();
            foreach (var field in fields)
            {
                // DataTable rejects a duplicate column name, so one row must not list two fields
                // with the same label, e.g. RodneCislo and ZamestnanecRodneCislo are both "Rodné
                // číslo".
                table.Columns.Add(m_popisky.GetDescription(field));
            }
            // Each field must name a public property of the item, or GetProperty returns null and
            // the call throws. A null value becomes an empty string, and other values are
            // formatted with the current culture, so a date prints in the user's local format.
            table.Rows.Add(fields.Select(field => (object)Convert.ToString(item.GetType().GetProperty(field).GetValue(item))).ToArray());
            return table.DefaultView[0];
        }

        private static DescriptionHelper CreatePopisky()
        {
            var popisky = new DescriptionHelper();
            // Several keys share a label (NazevPzs and LekarNazevPzs, JmenoLekare and LekarJmeno,
            // DatumNarozeni and ZamestnanecDatumNarozeni). This works only while no single row
            // lists both keys of a pair.
            popisky.Add("VS", "Variabilní symbol");
            popisky.Add("NotifikaceOd", "Notifikace od");
            popisky.Add("NotifikaceDo", "Notifikace do");
            popisky.Add("TypOdpovedi", "Typ odpovědi");
            popisky.Add("GroupName", "Druh záznamu");
            popisky.Add("CisloPolozky", "Pořadí");
            popisky.Add("IdNotifikace", "ID notifikace");
            popisky.Add("DatumVznikuNotifikace", "Datum vzniku notifikace");
            popisky.Add("IdPripadu", "ID případu");
            popisky.Add("IdPodani", "ID podání");
            popisky.Add("CisloRozhodnuti", "Číslo rozhodnutí");
            popisky.Add("OpravnePodani", "Opravné podání");
            popisky.Add("StavPodani", "Stav podání");
            popisky.Add("CasZmeny", "Datum změny stavu");
            popisky.Add("DatumVystaveni", "Datum vystavení");
            popisky.Add("DatumPrijeti", "Datum přijetí");
            popisky.Add("Zamestnanec", "Zaměstnanec");
            popisky.Add("ZamestnanecPrijmeni", "Příjmení");
            popisky.Add("ZamestnanecJmeno", "Jméno");
            popisky.Add("ZamestnanecDatumNarozeni", "Datum narození");
            popisky.Add("ZamestnanecRodneCislo", "Rodné číslo");
            popisky.Add("ZamestnaniNazev", "Zaměstnavatel");
            popisky.Add("ZamestnaniVS", "Variabilní symbol zaměstnavatele");
            popisky.Add("ZamestnaniNazevDruhuCinnosti", "Druh činnosti");
            popisky.Add("Osoba", "Osoba");
            popisky.Add("RodneCislo", "Rodné číslo");
            popisky.Add("DatumNarozeni", "Datum narození");
            popisky.Add("NeschopenOd", "Neschopen od");
            popisky.Add("VystaveniKeDni", "Vystaveno ke dni");
            popisky.Add("NeschopenDo", "Neschopen do");
            popisky.Add("DatumOd", "Od");
            popisky.Add("DatumDo", "Do");
            popisky.Add("DatumKeDni", "Ke dni");
            popisky.Add("DatumPorodu", "Datum porodu");
            popisky.Add("DatumOcekavanehoPorodu", "Očekávané datum porodu");
            popisky.Add("LekarNazevPzs", "Poskytovatel zdravotních služeb");
            popisky.Add("NazevPzs", "Poskytovatel zdravotních služeb");
            popisky.Add("LekarJmeno", "Lékař");
            popisky.Add("JmenoLekare", "Lékař");
            popisky.Add("LekarAdresaIcpe", "Adresa pracoviště lékaře");
            popisky.Add("LekarPredalNazevPzs", "Předal – poskytovatel zdravotních služeb");
            popisky.Add("LekarPredalJmenoLekare", "Předal – lékař");
            popisky.Add("LekarPredalLekarAdresaIcpe", "Předal – adresa pracoviště lékaře");
            popisky.Add("UpresneniNeschopnosti", "Upřesnění neschopnosti");
            popisky.Add("AdresaMístaPobytu", "Adresa místa pobytu");
            popisky.Add("Vychazky", "Vycházky");
            popisky.Add("Zmeny", "Změny");
            popisky.Add("Poznamka", "Poznámka");
            popisky.Add("InkurabilniStav", "Inkurabilní stav");
            popisky.Add("NavazujiciRozhodnuti", "Navazující rozhodnutí");
            popisky.Add("Onemocnela", "Onemocněla");
            popisky.Add("NarizenaKarantena", "Nařízená karanténa");
            popisky.Add("NemuzePecovatODite", "Nemůže pečovat o dítě");
            popisky.Add("HospitalizaceDatumOd", "Hospitalizace od");
            popisky.Add("HospitalizaceDatumDo", "Hospitalizace do");
            popisky.Add("PrevzetiDoPece", "Převzetí do péče");
            popisky.Add("PrevzetiDoPeceDatumZmeny", "Datum převzetí do péče");
            return popisky;
        }

        #endregion
    }
}
