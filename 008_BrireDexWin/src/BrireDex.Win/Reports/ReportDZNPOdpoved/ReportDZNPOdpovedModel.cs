/*
 * Turns an XML response string into report rows for a single record type. The constructor parses
 * the XML and PrepareData builds one header from the employer and period elements.
 * PrepareDetailPages then gathers the matching submission elements under every OdpovedData node,
 * and ProcessDetailItem flattens each one into a detail row. Each row holds a reference to that
 * same header, a group id and display name taken from the record type, and a running item number.
 * Values missing from the XML keep a "---" placeholder, yes/no flags become ANO/NE, and dates are
 * rewritten from yyyy-MM-dd to dd.MM.yyyy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace BrireDex.Win.Reports.ReportDZNPOdpoved
{
    /// <summary>
    /// Extension helpers for enums; here they supply the group name shown for each detail row.
    /// </summary>
    public static class EnumExtensions
	{
		/// <summary>
		/// Returns the Name of the DisplayAttribute on the enum member, or the member's plain name
		/// when the member has no such attribute. If the attribute sets no Name, the result is
		/// null.
		/// </summary>
		public static string GetDisplayName(this Enum enumValue)
		{
			// The lookup goes by the text of ToString(). A combined flags value or an undefined
			// numeric value gives text such as "A, B" or "5", which matches no member, so the
			// method falls through to the plain ToString() result.
			var memInfo = enumValue.GetType().GetMember(enumValue.ToString());

			if (memInfo.Length > 0)
			{
				var attributes = memInfo[0].GetCustomAttributes(typeof(DisplayAttribute), false);
				// The second argument to GetCustomAttributes is false, so only attributes declared
				// directly on the member count. If several are found, the first one wins.
				if (attributes.Any())
				{
					return ((DisplayAttribute)attributes.First()).Name;
				}
			}

			// This fallback also covers members that carry no DisplayAttribute.
			return enumValue.ToString();
		}
	}
    
    /// <summary>
    /// Report data source: one shared header plus one list of detail rows per record type. A single
    /// instance fills only the list that matches the record type it was built for.
    /// </summary>
    public class ReportDZNPOdpovedModel
    {
        public ReportDZNPOdpovedHeaderModel Header { get; set; }

        /// <summary>
        /// Every list starts empty rather than null, so a list not picked by the record type can be
        /// read or bound without a null check.
        /// </summary>
        public List<ReportDZNPOdpovedDetailModel> Prehled { get; set; } = new List<ReportDZNPOdpovedDetailModel>();

        public List<ReportDZNPOdpovedDetailModel> DetailRPOP1 { get; set; } = new List<ReportDZNPOdpovedDetailModel>();
        public List<ReportDZNPOdpovedDetailModel> DetailRPOP2 { get; set; } = new List<ReportDZNPOdpovedDetailModel>();
        public List<ReportDZNPOdpovedDetailModel> DetailRPOP { get; set; } = new List<ReportDZNPOdpovedDetailModel>();
        public List<ReportDZNPOdpovedDetailModel> DetailRPDP1 { get; set; } = new List<ReportDZNPOdpovedDetailModel>();
        public List<ReportDZNPOdpovedDetailModel> DetailRPDP2 { get; set; } = new List<ReportDZNPOdpovedDetailModel>();
        public List<ReportDZNPOdpovedDetailModel> DetailRPDP { get; set; } = new List<ReportDZNPOdpovedDetailModel>();
        public List<ReportDZNPOdpovedDetailModel> DetailHOLNP { get; set; } = new List<ReportDZNPOdpovedDetailModel>();
        public List<ReportDZNPOdpovedDetailModel> DetailPTNP { get; set; } = new List<ReportDZNPOdpovedDetailModel>();
        public List<ReportDZNPOdpovedDetailModel> DetailPDP { get; set; } = new List<ReportDZNPOdpovedDetailModel>();
        public List<ReportDZNPOdpovedDetailModel> DetailPHDZD { get; set; } = new List<ReportDZNPOdpovedDetailModel>();

        /// <summary>
        /// Leaves Header unset and every list empty. This is the same state the other constructor
        /// leaves when it is given null or empty XML.
        /// </summary>
        public ReportDZNPOdpovedModel() { }

        /// <summary>
        /// Builds the model from the raw response XML and the record type whose rows are wanted.
        /// </summary>
        public ReportDZNPOdpovedModel(string xmlData, TypZaznamu typZaznamu)
        {
            // Null or empty input is skipped entirely, so no parse exception is raised for it.
            if (!string.IsNullOrEmpty(xmlData))
            {
                PrepareData(xmlData, typZaznamu);
            }
        }
        /// <summary>
        /// Parses the XML once, builds the header, and then fills exactly one detail list based on
        /// typZaznamu. The header has to exist first because every detail row keeps a reference to
        /// it.
        /// </summary>
        private void PrepareData(string xmlData, TypZaznamu typZaznamu)
        {
            // Malformed XML raises XmlException here, and it propagates out of the constructor.
            var xmlDoc = XElement.Parse(xmlData);

            Header = PrepareHeaderData(xmlDoc);

            // A record type with no case below still gets a Header, but every detail list stays
            // empty.
            switch (typZaznamu)
            {
                case TypZaznamu.Prehled:
                    Prehled = PrepareDetailPages(xmlDoc, Header, typZaznamu);
                    break;
                case TypZaznamu.Rpop1:
                    DetailRPOP1 = PrepareDetailPages(xmlDoc, Header, typZaznamu);
                    break;
                case TypZaznamu.Rpop2:
                    DetailRPOP2 = PrepareDetailPages(xmlDoc, Header, typZaznamu);
                    break;
                case TypZaznamu.Rpdp1:
                    DetailRPDP1 = PrepareDetailPages(xmlDoc, Header, typZaznamu);
                    break;
                case TypZaznamu.Rpdp2:
                    DetailRPDP2 = PrepareDetailPages(xmlDoc, Header, typZaznamu);
                    break;
                case TypZaznamu.HolNp:
                    DetailHOLNP = PrepareDetailPages(xmlDoc, Header, typZaznamu);
                    break;
                case TypZaznamu.PtNp:
                    DetailPTNP = PrepareDetailPages(xmlDoc, Header, typZaznamu);
                    break;
                case TypZaznamu.Pdp:
                    DetailPDP = PrepareDetailPages(xmlDoc, Header, typZaznamu);
                    break;
                case TypZaznamu.Phdzd:
                    DetailPHDZD = PrepareDetailPages(xmlDoc, Header, typZaznamu);
                    break;
            }
        }

        /// <summary>
        /// Připraví data pro hlavičku sestavy.
        /// </summary>
        /// <param name="rootElement">Kořenový element requestu.</param>
        private ReportDZNPOdpovedHeaderModel PrepareHeaderData(XElement rootElement)
        {
            // Reads VS from the Zamestnavatel element, the response kind from the root's second
            // child element, and the notification period from ObdobiZmen under that child. Any
            // part that is missing leaves the matching header property untouched.
            var model = new ReportDZNPOdpovedHeaderModel();
            XElement node;

            // VS
            var zamestnavatel = rootElement.Element("Zamestnavatel");
            // Without Zamestnavatel, VS stays unset; nothing else in the header depends on it.
            if (zamestnavatel != null)
            {
                if ((node = zamestnavatel.Element("VS")) != null)
                {
                    model.VS = node.Value;
                }
            }

            // The response kind is taken from position, not name. For children [Zamestnavatel,
            // VratDzNpZaObdobiOdpoved] this gives "VratDzNpZaObdobiOdpoved" and so ZaObdobi. A
            // root with fewer than two child elements gives null, and the switch sends that to
            // Neznamy.
            var typOdpovedi = rootElement.Elements().ElementAtOrDefault(1)?.Name.LocalName;
            // Typ odpovedi
            switch(typOdpovedi)
            {
                case "VratDzNpDleCislaRozhodnutiOdpoved":
                    model.TypOdpovedi = TypOdpovedi.DleCislaRozhodnuti;
                    break;
                case "VratDzNpZaObdobiOdpoved":
                    model.TypOdpovedi = TypOdpovedi.ZaObdobi;
                    break;
                case "ZrusVraceniZmen":
                    model.TypOdpovedi = TypOdpovedi.ZrusVraceniZmen;
                    break;
                default:
                    model.TypOdpovedi = TypOdpovedi.Neznamy;
                    break;
            }

            // hlavička je na stejném místě v ZrusitPotvrzeniDnENPDleDnENP_Vstup i VratDNENPZaObdobiVstup.
            var obdobiZmen = rootElement.Element(typOdpovedi)?.Element("ObdobiZmen");
            // The period dates are optional. If the element named by the response kind has no
            // ObdobiZmen, both notification dates stay unset.
            if (obdobiZmen != null)
            {
                // Notifikace od
                if ((node = obdobiZmen.Element("DatumOd")) != null)
                {
                    // Unlike ParseDate, this call has no fallback. A value not exactly in
                    // yyyy-MM-dd form throws FormatException out of header preparation, and so out
                    // of the constructor.
                    model.NotifikaceOd = DateTime.ParseExact(node.Value, "yyyy-MM-dd", CultureInfo.InvariantCulture).ToString("dd.MM.yyyy");
                }

                // Notifikace do
                if ((node = obdobiZmen.Element("DatumDo")) != null)
                {
                    model.NotifikaceDo = DateTime.ParseExact(node.Value, "yyyy-MM-dd",CultureInfo.InvariantCulture).ToString("dd.MM.yyyy");
                }
            }

            return model;
        }

        /// <summary>
        /// Připraví data pro detail sestavy.
        /// </summary>
        /// <param name="rootElement">Kořenový element requestu.</param>
        /// <param name="header">Data pro hlavičku.</param>
        /// <param name="typZaznamu">Typ záznamu.</param>
        private List<ReportDZNPOdpovedDetailModel> PrepareDetailPages(XElement rootElement, ReportDZNPOdpovedHeaderModel header, TypZaznamu typZaznamu)
        {
            // Builds the detail rows for one record type, or for all mapped types when Prehled is
            // requested. Item numbers are counted separately for each record type.
            var detailList = new List<ReportDZNPOdpovedDetailModel>();
            // Descendants searches at any depth under the root, so OdpovedData elements nested
            // inside the response element are found as well.
            var odpovedDataNodes = rootElement.Descendants("OdpovedData");
            // With no OdpovedData anywhere in the document, the result is an empty list whatever
            // the record type.
            if (odpovedDataNodes.Count() == 0)
            {
                return detailList;
            }
            // Maps each record type to the element name of its submissions. Prehled has no entry
            // here, so it can only be served by the overview branch below.
            var typZaznamuDict = new Dictionary<TypZaznamu, string>
            {
                { TypZaznamu.Rpop1, "PodaniRpop1" },
                { TypZaznamu.Rpop2, "PodaniRpop2" },
                { TypZaznamu.Rpdp1, "PodaniRpdp1" },
                { TypZaznamu.Rpdp2, "PodaniRpdp2" },
                { TypZaznamu.HolNp, "PodaniHolNp" },
                { TypZaznamu.PtNp, "PodaniPtNp" },
                { TypZaznamu.Pdp, "PodaniPdp" },
                { TypZaznamu.Phdzd, "PodaniPhdzd" }
            };

            var detailNodes = new List<XElement>();

            // The overview combines every mapped type into one list, and each row keeps the
            // GroupId and GroupName of its own type so the report can group them.
            if (typZaznamu == TypZaznamu.Prehled)
            {
                // Vezmeme všechny jednotlivé typy záznamu.
                foreach (var item in typZaznamuDict)
                {
                    int cislo = 0;
                    // The clear is required because detailNodes is reused for every type; without
                    // it, the rows of earlier types would be added again under the next type's
                    // key.
                    detailNodes.Clear();
                    foreach (var odpovedDataNode in odpovedDataNodes)
                    {
                        // Elements matches only direct children of each OdpovedData node.
                        // Submissions from all OdpovedData nodes are pooled before numbering.
                        detailNodes.AddRange(odpovedDataNode.Elements(item.Value));
                    }

                    foreach(var detailNode in detailNodes)
                    {
                        // Numbering restarts for each type. For example, two OdpovedData nodes
                        // holding two PodaniRpop1 each plus one PodaniPdp give Rpop1 items 1 to 4
                        // and Pdp item 1.
                        cislo++;
                        detailList.Add(ProcessDetailItem(detailNode, header, cislo, item.Key));
                    }
                }
            }
            else
            {
                // A record type missing from the map produces an empty list rather than an
                // exception.
                if (typZaznamuDict.TryGetValue(typZaznamu, out string name))
                {
                    foreach (var odpovedDataNode in odpovedDataNodes)
                    {
                        detailNodes.AddRange(odpovedDataNode.Elements(name));
                    }

                    int cislo = 0;
                    foreach (var detailNode in detailNodes)
                    {
                        cislo++;
                        detailList.Add(ProcessDetailItem(detailNode, header, cislo, typZaznamu));
                    }
                }
            }

            return detailList;
        }

        /// <summary>
        /// Maps one submission element to a flat row. It first fills placeholders, then overwrites
        /// them with whatever the XML provides, then derives the combined person name and the
        /// effective DatumOd/DatumDo. The step order matters because later blocks overwrite earlier
        /// ones.
        /// </summary>
        private ReportDZNPOdpovedDetailModel ProcessDetailItem(XElement detailNode, ReportDZNPOdpovedHeaderModel header, int index, TypZaznamu typZaznamu)
        {
            XElement node;
            // Adresa
            string adresa = "";
            // Zatím mapujeme jako int
            int typZaznamuInt = (int)typZaznamu;

            // The header is assigned by reference, so every row of this model shares one header
            // instance. Most text fields are preset to "---" so the report prints a visible
            // placeholder; the final date rules also test against "---" to see whether a value
            // came from the XML.
            var detailDataModel = new ReportDZNPOdpovedDetailModel();

            // Header obsahuje výchozí hodnoty pro VS, Ico, NotifikaceOd a NotifikaceDo
            detailDataModel.Header = header;

            // GroupId a GroupName
            detailDataModel.GroupId = typZaznamuInt;
            // The group name comes from the enum's DisplayAttribute where one exists, otherwise
            // from the member name.
            detailDataModel.GroupName = typZaznamu.GetDisplayName();

            // Číslo položky
            detailDataModel.CisloPolozky = index;

            // IdPodani
            detailDataModel.IdPodani = "---";

            // OpravnePodani
            detailDataModel.OpravnePodani = "---";

            // Poznamka
            detailDataModel.Poznamka = "---";

            // NazevPzs
            detailDataModel.NazevPzs = "---";

            // JmenoLekare
            detailDataModel.JmenoLekare = "---";

            // LekarAdresaIcpe
            detailDataModel.LekarAdresaIcpe = "---";

            // RodneCislo
            detailDataModel.RodneCislo = "---";

            // DatumNarozeni
            detailDataModel.DatumNarozeni = "---";

            // NavazujiciRozhodnuti
            detailDataModel.NavazujiciRozhodnuti = "---";

            // InkurabilniStav
            detailDataModel.InkurabilniStav = "---";

            // Onemocnela
            detailDataModel.Onemocnela = "---";

            // NarizenaKarantena
            detailDataModel.NarizenaKarantena = "---";

            // NemuzePecovatODite
            detailDataModel.NemuzePecovatODite = "---";

            // HospitalizaceDatumOd
            detailDataModel.HospitalizaceDatumOd = "---";

            // HospitalizaceDatumDo
            detailDataModel.HospitalizaceDatumDo = "---";

            // PrevzetiDoPeceDatumZmeny
            detailDataModel.PrevzetiDoPeceDatumZmeny = "---";

            // LekarPredalNazevPzs
            detailDataModel.LekarPredalNazevPzs = "---";

            // LekarPredalJmenoLekare
            detailDataModel.LekarPredalJmenoLekare = "---";

            // LekarPredalLekarAdresaIcpe
            detailDataModel.LekarPredalLekarAdresaIcpe = "---";

            // PrevzetiDoPece
            detailDataModel.PrevzetiDoPece = "---";

            // DatumOd
            detailDataModel.DatumOd = "---";

            // DatumDo
            detailDataModel.DatumDo = "---";

            // DatumKeDni
            detailDataModel.DatumKeDni = "---";

            // DatumPorodu
            detailDataModel.DatumPorodu = "---";

            // DatumOcekavanehoPorodu
            detailDataModel.DatumOcekavanehoPorodu = "---";


            // Id Podania
            if ((node = detailNode.Element("IdPodani")) != null)
            {
                // IdPodani starts as "---" and is replaced only when the element exists. An empty
                // element replaces it with an empty string.
                detailDataModel.IdPodani = node.Value;
            }

            // Cislo rozhodnuti
            if ((node = detailNode.Element("CisloRozhodnuti")) != null)
            {
                // CisloRozhodnuti, DatumVystaveni, DatumPrijeti, StavPodani, CasZmeny, Jmeno and
                // Prijmeni get no "---" preset, so when absent they keep whatever the row model
                // starts with.
                detailDataModel.CisloRozhodnuti = node.Value;
            }

            // Opravný požadavek
            if ((node = detailNode.Element("OpravnePodani")) != null)
            {
                // Only the exact value "A" maps to "ANO". Any other value, including an empty one
                // or a lowercase "a", maps to "NE". The same rule applies to every yes/no flag
                // below.
                detailDataModel.OpravnePodani = node.Value == "A" ? "ANO" : "NE";
            }

            // Datum vystaveni
            if ((node = detailNode.Element("DatumVystaveni")) != null)
            {
                // Dates go through ParseDate, so a malformed value is kept as raw text instead of
                // failing the whole report.
                detailDataModel.DatumVystaveni = ParseDate(node);
            }

            // Datum prijeti
            if ((node = detailNode.Element("DatumPrijeti")) != null)
            {
                detailDataModel.DatumPrijeti = ParseDate(node);
            }

            // Datum od, z detailu rozhodnutí
            if ((node = detailNode.Element("DatumOd")) != null)
            {
                // DatumOd and DatumDo read here may still be replaced by the birth,
                // hospitalisation or DatumKeDni rules at the end of the method.
                detailDataModel.DatumOd = ParseDate(node);
            }

            // Datum do, z detailu rozhodnutí
            if ((node = detailNode.Element("DatumDo")) != null)
            {
                detailDataModel.DatumDo = ParseDate(node);
            }

            // DatumKeDni
            if ((node = detailNode.Element("DatumKeDni")) != null)
            {
                detailDataModel.DatumKeDni = ParseDate(node);
            }

            // Datum porodu
            if ((node = detailNode.Element("DatumPorodu")) != null)
            {
                detailDataModel.DatumPorodu = ParseDate(node);
            }

            // Datum ocekavaneho porodu
            if ((node = detailNode.Element("DatumOcekavanehoPorodu")) != null)
            {
                detailDataModel.DatumOcekavanehoPorodu = ParseDate(node);
            }

            // Navazujici rozhodnuti
            if ((node = detailNode.Element("NavazujiciRozhodnuti")) != null)
            {
                detailDataModel.NavazujiciRozhodnuti = node.Value == "A" ? "ANO" : "NE";
            }

            // Inkurabilní stav
            if ((node = detailNode.Element("InkurabilniStav")) != null)
            {
                detailDataModel.InkurabilniStav = node.Value == "A" ? "ANO" : "NE";
            }

            // STAV ZPRACOVANI
            var stavZpracovaniNode = detailNode.Element("StavZpracovani");
            // Processing state is optional. When it is missing, Poznamka keeps "---" and
            // StavPodani and CasZmeny stay unset.
            if (stavZpracovaniNode != null)
            {
                // Stav podani
                if ((node = stavZpracovaniNode.Element("StavPodani")) != null)
                {
                    detailDataModel.StavPodani = node.Value;
                }

                // Poznamka
                if ((node = stavZpracovaniNode.Element("Poznamka")) != null)
                {
                    detailDataModel.Poznamka = node.Value;
                }

                // Cas zmeny
                if ((node = stavZpracovaniNode.Element("CasZmeny")) != null)
                {
                    detailDataModel.CasZmeny = ParseDate(node);
                }
            }

            // VYSTAVIL
            var vystavilNode = detailNode.Element("LekarVystavil");
            // Without LekarVystavil, NazevPzs, JmenoLekare and LekarAdresaIcpe all keep "---".
            // With it but without an address, the address becomes "Neuvedeno".
            if (vystavilNode != null)
            {
                // NazevPzs
                if ((node = vystavilNode.Element("NazevPzs")) != null)
                {
                    detailDataModel.NazevPzs = node.Value;
                }

                // Jmeno
                if ((node = vystavilNode.Element("JmenoLekare")) != null)
                {
                    detailDataModel.JmenoLekare = node.Value;
                }

                // Adresa
                var adresaNode = vystavilNode.Element("AdresaIcpe");
                if (adresaNode != null)
                {
                    // The address accumulator is shared with the handing-over doctor's address
                    // further down, so it has to be reset before each build.
                    adresa = "";
                    // Ulice
                    if ((node = adresaNode.Element("Ulice")) != null)
                    {
                        adresa += node.Value;
                    }
                    // Cislo popisne
                    if ((node = adresaNode.Element("CisloPopisne")) != null)
                    {
                        // GetSeparator adds the separator only after existing text. With street U,
                        // numbers 12 and 3, postcode P, town O and country S, the result is "U
                        // 12/3, P  O, S"; with only the town present it is just "O".
                        adresa += GetSeparator(adresa, " ") + node.Value;
                    }
                    // Cislo orientacni
                    if ((node = adresaNode.Element("CisloOrientacni")) != null)
                    {
                        adresa += GetSeparator(adresa, "/") + node.Value;
                    }
                    // Psc
                    if ((node = adresaNode.Element("PostovniSmerovaciCislo")) != null)
                    {
                        adresa += GetSeparator(adresa, ", ") + node.Value;
                    }
                    // Obec
                    if ((node = adresaNode.Element("NazevObce")) != null)
                    {
                        adresa += GetSeparator(adresa, "  ") + node.Value;
                    }
                    // Stat
                    if ((node = adresaNode.Element("KodStatu")) != null)
                    {
                        adresa += GetSeparator(adresa, ", ") + node.Value;
                    }
                    // An AdresaIcpe element that exists but contains none of the known parts still
                    // shows "Neuvedeno" rather than an empty cell.
                    detailDataModel.LekarAdresaIcpe = string.IsNullOrEmpty(adresa) ? "Neuvedeno" : adresa;
                }
                else
                {
                    detailDataModel.LekarAdresaIcpe = "Neuvedeno";
                }

            }

            // OSETROVANA OSOBA
            var osoba = detailNode.Element("OsetrovanaOsoba");
            // Four person blocks (OsetrovanaOsoba, Pojistenec, Pojistenka, Dite) fill the same
            // four fields in this order. When several are present, the last one present wins field
            // by field, so names can mix if a later block lacks some elements.
            if (osoba != null)
            {
                // Jmeno
                if ((node = osoba.Element("Jmeno")) != null)
                {
                    detailDataModel.Jmeno = node.Value;
                }

                // Prijmeni
                if ((node = osoba.Element("Prijmeni")) != null)
                {
                    detailDataModel.Prijmeni = node.Value;
                }

                // Rodne cislo
                if ((node = osoba.Element("RodneCislo")) != null)
                {
                    detailDataModel.RodneCislo = node.Value;
                }

                // Datum nar
                if ((node = osoba.Element("DatumNarozeni")) != null)
                {
                    detailDataModel.DatumNarozeni = ParseDate(node);
                }
            }

            // POJISTENEC
            var pojistenec = detailNode.Element("Pojistenec");
            // Pojistenec overwrites any values already taken from OsetrovanaOsoba.
            if (pojistenec != null)
            {
                // Jmeno
                if ((node = pojistenec.Element("Jmeno")) != null)
                {
                    detailDataModel.Jmeno = node.Value;
                }

                // Prijmeni
                if ((node = pojistenec.Element("Prijmeni")) != null)
                {
                    detailDataModel.Prijmeni = node.Value;
                }

                // Rodne cislo
                if ((node = pojistenec.Element("RodneCislo")) != null)
                {
                    detailDataModel.RodneCislo = node.Value;
                }

                // Datum nar
                if ((node = pojistenec.Element("DatumNarozeni")) != null)
                {
                    detailDataModel.DatumNarozeni = ParseDate(node);
                }

            }

            // POJISTENKA
            var pojistenka = detailNode.Element("Pojistenka");
            // Pojistenka overwrites values from both earlier person blocks.
            if (pojistenka != null)
            {
                // Jmeno
                if ((node = pojistenka.Element("Jmeno")) != null)
                {
                    detailDataModel.Jmeno = node.Value;
                }

                // Prijmeni
                if ((node = pojistenka.Element("Prijmeni")) != null)
                {
                    detailDataModel.Prijmeni = node.Value;
                }

                // Rodne cislo
                if ((node = pojistenka.Element("RodneCislo")) != null)
                {
                    detailDataModel.RodneCislo = node.Value;
                }

                // Datum nar
                if ((node = pojistenka.Element("DatumNarozeni")) != null)
                {
                    detailDataModel.DatumNarozeni = ParseDate(node);
                }

            }

            // DITE
            var dite = detailNode.Element("Dite");
            // Dite comes last, so a child's details take precedence over every other person block.
            if (dite != null)
            {
                // Jmeno
                if ((node = dite.Element("Jmeno")) != null)
                {
                    detailDataModel.Jmeno = node.Value;
                }

                // Prijmeni
                if ((node = dite.Element("Prijmeni")) != null)
                {
                    detailDataModel.Prijmeni = node.Value;
                }

                // Rodne cislo
                if ((node = dite.Element("RodneCislo")) != null)
                {
                    detailDataModel.RodneCislo = node.Value;
                }

                // Datum nar
                if ((node = dite.Element("DatumNarozeni")) != null)
                {
                    detailDataModel.DatumNarozeni = ParseDate(node);
                }
            }

            // UdajeOsetrovaniPece
            var piceOsetrovani = detailNode.Element("UdajeOsetrovaniPece");
            // Care flags stay "---" when the whole block or an individual element is missing, and
            // become ANO/NE only when the element exists.
            if (piceOsetrovani != null)
            {
                // Onemocnela
                if ((node = piceOsetrovani.Element("Onemocnela")) != null)
                {
                    detailDataModel.Onemocnela = node.Value == "A" ? "ANO" : "NE";
                }

                // Narizena karantena
                if ((node = piceOsetrovani.Element("NarizenaKarantena")) != null)
                {
                    detailDataModel.NarizenaKarantena = node.Value == "A" ? "ANO" : "NE";
                }

                // Nemuze pecovat o dite
                if ((node = piceOsetrovani.Element("NemuzePecovatODite")) != null)
                {
                    detailDataModel.NemuzePecovatODite = node.Value == "A" ? "ANO" : "NE";
                }
            }

            // HOSPITALIZACE
            var hospitalizace = detailNode.Element("Hospitalizace");
            // Three hospitalisation blocks write the same two fields in the order Hospitalizace,
            // ZmenaHospitalizace, HospitalizaceDitete, so the last block present supplies the
            // dates.
            if (hospitalizace != null)
            {
                // Datum hospitalizace od
                if ((node = hospitalizace.Element("DatumOd")) != null)
                {
                    detailDataModel.HospitalizaceDatumOd = node.Value = ParseDate(node);
                }

                // Datum hospitalizace do
                if ((node = hospitalizace.Element("DatumDo")) != null)
                {
                    detailDataModel.HospitalizaceDatumDo = node.Value = ParseDate(node);
                }
            }

            var zmenaHospitalizace = detailNode.Element("ZmenaHospitalizace");
            // The change block uses the element names HospitalizaceOd and HospitalizaceDo instead
            // of DatumOd and DatumDo.
            if (zmenaHospitalizace != null)
            {
                // Datum hospitalizace od
                if ((node = zmenaHospitalizace.Element("HospitalizaceOd")) != null)
                {
                    detailDataModel.HospitalizaceDatumOd = node.Value = ParseDate(node);
                }

                // Datum hospitalizace do
                if ((node = zmenaHospitalizace.Element("HospitalizaceDo")) != null)
                {
                    detailDataModel.HospitalizaceDatumDo = node.Value = ParseDate(node);
                }
            }

            // HospitalizaceDitete
            var hospitalizaceDitete = detailNode.Element("HospitalizaceDitete");
            if (hospitalizaceDitete != null)
            {
                // Datum hospitalizace od
                if ((node = hospitalizaceDitete.Element("DatumOd")) != null)
                {
                    detailDataModel.HospitalizaceDatumOd = node.Value = ParseDate(node);
                }

                // Datum hospitalizace do
                if ((node = hospitalizaceDitete.Element("DatumDo")) != null)
                {
                    detailDataModel.HospitalizaceDatumDo = node.Value = ParseDate(node);
                }
            }

            // PrevzetiDoPece
            var prevzetiDoPece = detailNode.Element("PrevzetiDoPece");
            // Transfer into care: a flag, a change date, and the doctor who handed the person
            // over, each optional.
            if (prevzetiDoPece != null)
            {
                // PrevzetiDoPece
                if ((node = prevzetiDoPece.Element("PrevzetiDoPece")) != null)
                {
                    // The inner element has the same name as its parent; only the child's value is
                    // read as the flag.
                    detailDataModel.PrevzetiDoPece = node.Value == "A" ? "ANO" : "NE";
                }

                // DatumZmeny
                if ((node = prevzetiDoPece.Element("DatumZmeny")) != null)
                {
                    detailDataModel.PrevzetiDoPeceDatumZmeny = node.Value = ParseDate(node);
                }

                var lekarPredal = prevzetiDoPece.Element("LekarPredal");
                // Without LekarPredal, the three handing-over doctor fields keep "---".
                if (lekarPredal != null)
                {
                    // NazevPzs
                    if ((node = lekarPredal.Element("NazevPzs")) != null)
                    {
                        detailDataModel.LekarPredalNazevPzs = node.Value;
                    }

                    // Jmeno
                    if ((node = lekarPredal.Element("JmenoLekare")) != null)
                    {
                        detailDataModel.LekarPredalJmenoLekare = node.Value;
                    }

                    // Adresa
                    var adresaNode = lekarPredal.Element("AdresaIcpe");
                    if (adresaNode != null)
                    {
                        // Reset so the issuing doctor's address built earlier does not carry over
                        // into this one.
                        adresa = "";
                        // Ulice
                        if ((node = adresaNode.Element("Ulice")) != null)
                        {
                            adresa += node.Value;
                        }
                        // Cislo popisne
                        if ((node = adresaNode.Element("CisloPopisne")) != null)
                        {
                            adresa += GetSeparator(adresa, " ") + node.Value;
                        }
                        // Cislo orientacni
                        if ((node = adresaNode.Element("CisloOrientacni")) != null)
                        {
                            adresa += GetSeparator(adresa, "/") + node.Value;
                        }
                        // Psc
                        if ((node = adresaNode.Element("PostovniSmerovaciCislo")) != null)
                        {
                            adresa += GetSeparator(adresa, ", ") + node.Value;
                        }
                        // Obec
                        if ((node = adresaNode.Element("NazevObce")) != null)
                        {
                            adresa += GetSeparator(adresa, "  ") + node.Value;
                        }
                        // Stat
                        if ((node = adresaNode.Element("KodStatu")) != null)
                        {
                            adresa += GetSeparator(adresa, ", ") + node.Value;
                        }
                        // Same "Neuvedeno" rule as for the issuing doctor: a missing or fully
                        // empty address.
                        detailDataModel.LekarPredalLekarAdresaIcpe = string.IsNullOrEmpty(adresa) ? "Neuvedeno" : adresa;
                    }
                    else
                    {
                        detailDataModel.LekarPredalLekarAdresaIcpe = "Neuvedeno";
                    }

                }
            }


            // Složit informace "Osoba"
            detailDataModel.Osoba = string.Join(" ", new string[] { detailDataModel.Jmeno, detailDataModel.Prijmeni });

            // Nastavit datum Od a Do podle doby pece
            if (detailDataModel.DatumPorodu != "---")
            {
                // Effective period rules, applied in order with later ones overriding: birth date
                // sets DatumOd, expected birth date sets DatumDo, hospitalisation dates override
                // both, and DatumKeDni overrides DatumOd last.
                detailDataModel.DatumOd = detailDataModel.DatumPorodu;
            }
            // A ParseDate fallback that returns an empty raw value also differs from "---", so it
            // too replaces DatumDo.
            if (detailDataModel.DatumOcekavanehoPorodu != "---")
            {
                detailDataModel.DatumDo = detailDataModel.DatumOcekavanehoPorodu;
            }
            // Hospitalisation start takes precedence over both the detail's own DatumOd and the
            // birth date.
            if (detailDataModel.HospitalizaceDatumOd != "---")
            {
                detailDataModel.DatumOd = detailDataModel.HospitalizaceDatumOd;
            }
            if (detailDataModel.HospitalizaceDatumDo != "---")
            {
                detailDataModel.DatumDo = detailDataModel.HospitalizaceDatumDo;
            }
            // A single reference date turns the period into a one-day value: DatumOd takes it,
            // whatever was set before.
            if(detailDataModel.DatumKeDni != "---")
            {
                detailDataModel.DatumOd = detailDataModel.DatumKeDni;
                // DatumDo is blanked rather than reset to "---", so the report shows an empty end
                // date instead of the placeholder.
                detailDataModel.DatumDo = "";
            }

            return detailDataModel;
        }

        /// <summary>
        /// Converts an XML date or date-time to dd.MM.yyyy using only its first ten characters. Any
        /// failure returns the original text unchanged.
        /// </summary>
        private static string ParseDate(XElement node)
        {
            try
            {
                // Substring(0, 10) keeps the yyyy-MM-dd prefix of values such as
                // yyyy-MM-ddTHH:mm:ss. A value shorter than ten characters throws
                // ArgumentOutOfRangeException, which the catch below handles.
                var datum = DateTime.ParseExact(node.Value.Substring(0, 10), "yyyy-MM-dd", CultureInfo.InvariantCulture);
                return datum.ToString("dd.MM.yyyy");
            }
            catch
            {
                // The catch takes every exception type, so both short and badly formatted values
                // come back verbatim.
                return node.Value;
            }
        }

        /// <summary>
        /// Returns the separator only when text already has content, which prevents a leading
        /// separator when earlier address parts are missing.
        /// </summary>
        private string GetSeparator(string text, string separator)
        {
            return !string.IsNullOrEmpty(text) ? separator : "";
        }
    }
}
