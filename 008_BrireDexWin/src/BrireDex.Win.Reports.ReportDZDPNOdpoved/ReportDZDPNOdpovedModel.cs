/*
 * Turns an XML response of notifications into flat, display-ready models for a report. The
 * constructor parses the text once, builds the shared header from the employer and interval
 * elements, and then fills only the one detail list that matches the requested TypDPN, leaving the
 * other lists null. PrepareDetailPages picks the matching notification elements and hands each to
 * ProcessDetailItem. ProcessDetailItem copies values into a ReportDZDPNOdpovedDetailModel,
 * reformats dates through ParseDate and builds composite text with GetSeparator, so a missing
 * leading part never leaves a stray separator. Several absent values become the placeholder
 * "Neuvedeno"; others simply stay null.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Globalization;
using System.Xml.Linq;

namespace BrireDex.Win.Reports.ReportDZDPNOdpoved
{
    // hlavni model prehledu notifikaci
    public class ReportDZDPNOdpovedModel
    {
        /// <summary>
        /// ProcessDetailItem stores this same instance in the Header of every detail item, so
        /// changing it afterwards changes what all items show.
        /// </summary>
        public ReportDZDPNOdpovedHeaderModel Header { get; set; }

        /// <summary>
        /// Filled only for TypDPN.Prehled, where it holds all five kinds of notification in one
        /// list. It stays null for any other type or when the XML text is empty.
        /// </summary>
        public List<ReportDZDPNOdpovedDetailModel> Detail { get; set; }

        /// <summary>
        /// Each per-kind list is filled only when its own TypDPN was requested; otherwise it stays
        /// null, so a consumer must check for null rather than for an empty list.
        /// </summary>
        public List<ReportDZDPNOdpovedDetailModel> DetailVznik { get; set; }

        public List<ReportDZDPNOdpovedDetailModel> DetailTrvani { get; set; }

        public List<ReportDZDPNOdpovedDetailModel> DetailUkonceni { get; set; }

        public List<ReportDZDPNOdpovedDetailModel> DetailZmena { get; set; }

        public List<ReportDZDPNOdpovedDetailModel> DetailStorno { get; set; }

        /// <summary>
        /// Leaves every property null.
        /// </summary>
        public ReportDZDPNOdpovedModel()
        {
        }

        /// <summary>
        /// A null or empty xmlData skips parsing entirely, so Header and all lists stay null.
        /// Malformed XML makes XElement.Parse throw out of the constructor.
        /// </summary>
        public ReportDZDPNOdpovedModel(string xmlData, TypDPN dpnType)
        {
            if (!string.IsNullOrEmpty(xmlData))
            {
                PrepareData(xmlData, dpnType);
            }
        }

        /// <summary>
        /// The header is built before the details because every detail item keeps a reference to
        /// it.
        /// </summary>
        private void PrepareData(string xmlData, TypDPN dpnType)
        {
            var rootElement = XElement.Parse(xmlData);

            Header = PrepareHeaderData(rootElement);

            // Only one list is assigned per call. A TypDPN value not listed here leaves all lists
            // null while Header is still set.
            switch (dpnType)
            {
                case TypDPN.Prehled:
                    Detail = PrepareDetailPages(rootElement, Header, dpnType);
                    break;

                case TypDPN.Vznik:
                    DetailVznik = PrepareDetailPages(rootElement, Header, dpnType);
                    break;

                case TypDPN.Trvani:
                    DetailTrvani = PrepareDetailPages(rootElement, Header, dpnType);
                    break;

                case TypDPN.Ukonceni:
                    DetailUkonceni = PrepareDetailPages(rootElement, Header, dpnType);
                    break;

                case TypDPN.Zmena:
                    DetailZmena = PrepareDetailPages(rootElement, Header, dpnType);
                    break;

                case TypDPN.Storno:
                    DetailStorno = PrepareDetailPages(rootElement, Header, dpnType);
                    break;
            }
        }

        /// <summary>
        /// A missing Zamestnavatel or IntervalNotifikaci element, or a missing child, leaves the
        /// matching header property null rather than failing.
        /// </summary>
        private ReportDZDPNOdpovedHeaderModel PrepareHeaderData(XElement rootElement)
        {
            var headerData = new ReportDZDPNOdpovedHeaderModel();

            XElement element;

            var zamestnavatel = rootElement.Element("Zamestnavatel");

            if (zamestnavatel != null)
            {
                if ((element = zamestnavatel.Element("VS")) != null)
                {
                    headerData.VS = element.Value;
                }
            }

            var intervalNotifikaci = rootElement.Element("IntervalNotifikaci");

            if (intervalNotifikaci != null)
            {
                // Unlike ParseDate, this parse is strict: the whole value must be exactly
                // yyyy-MM-dd, so a value carrying a time part throws FormatException here. The
                // result is reformatted to dd.MM.yyyy.
                if ((element = intervalNotifikaci.Element("DatumOd")) != null)
                {
                    headerData.NotifikaceOd = DateTime.ParseExact(element.Value, "yyyy-MM-dd", CultureInfo.InvariantCulture).ToString("dd.MM.yyyy");
                }

                if ((element = intervalNotifikaci.Element("DatumDo")) != null)
                {
                    headerData.NotifikaceDo = DateTime.ParseExact(element.Value, "yyyy-MM-dd", CultureInfo.InvariantCulture).ToString("dd.MM.yyyy");
                }
            }

            return headerData;
        }

        /// <summary>
        /// Only the first Notifikace element found anywhere under the root is read, and further
        /// Notifikace elements are ignored. If none exists, the result is an empty list rather than
        /// null.
        /// </summary>
        private List<ReportDZDPNOdpovedDetailModel> PrepareDetailPages(XElement rootElement, ReportDZDPNOdpovedHeaderModel header, TypDPN dpnType)
        {
            var detailItemList = new List<ReportDZDPNOdpovedDetailModel>();

            var notifikaceList = rootElement.Descendants("Notifikace").FirstOrDefault();

            if (notifikaceList == null)
            {
                return detailItemList;
            }

            var index = 0;

            // The groupId values 1 to 5 passed below must stay in step with the groupName and
            // containerName arrays in ProcessDetailItem, which are indexed by groupId - 1.
            switch (dpnType)
            {
                // For the overview, all five kinds are appended in this fixed order and the item
                // number restarts at 1 for each kind. Example: two VznikDpnInfo and three
                // TrvaniDpnInfo elements give CisloPolozky 1, 2, then 1, 2, 3, with GroupId 1, 1,
                // 2, 2, 2.
                case TypDPN.Prehled:
                    index = 0;
                    foreach (var notifikaceNode in notifikaceList.Elements("VznikDpnInfo"))
                    {
                        index++;
                        detailItemList.Add(ProcessDetailItem(notifikaceNode, 1, header, index, dpnType));
                    }
                    index = 0;
                    foreach (var notifikaceNode in notifikaceList.Elements("TrvaniDpnInfo"))
                    {
                        index++;
                        detailItemList.Add(ProcessDetailItem(notifikaceNode, 2, header, index, dpnType));
                    }
                    index = 0;
                    foreach (var notifikaceNode in notifikaceList.Elements("UkonceniDpnInfo"))
                    {
                        index++;
                        detailItemList.Add(ProcessDetailItem(notifikaceNode, 3, header, index, dpnType));
                    }
                    index = 0;
                    foreach (var notifikaceNode in notifikaceList.Elements("ZmenaDpnInfo"))
                    {
                        index++;
                        detailItemList.Add(ProcessDetailItem(notifikaceNode, 4, header, index, dpnType));
                    }
                    index = 0;
                    foreach (var notifikaceNode in notifikaceList.Elements("StornoDpnInfo"))
                    {
                        index++;
                        detailItemList.Add(ProcessDetailItem(notifikaceNode, 5, header, index, dpnType));
                    }
                    break;
                // Each single-kind case reads just its own element name and numbers its items from
                // 1.
                case TypDPN.Vznik:
                    index = 0;
                    foreach (var notifikaceNode in notifikaceList.Elements("VznikDpnInfo"))
                    {
                        index++;
                        detailItemList.Add(ProcessDetailItem(notifikaceNode, 1, header, index, dpnType));
                    }
                    break;
                case TypDPN.Trvani:
                    index = 0;
                    foreach (var notifikaceNode in notifikaceList.Elements("TrvaniDpnInfo"))
                    {
                        index++;
                        detailItemList.Add(ProcessDetailItem(notifikaceNode, 2, header, index, dpnType));
                    }
                    break;
                case TypDPN.Ukonceni:
                    index = 0;
                    foreach (var notifikaceNode in notifikaceList.Elements("UkonceniDpnInfo"))
                    {
                        index++;
                        detailItemList.Add(ProcessDetailItem(notifikaceNode, 3, header, index, dpnType));
                    }
                    break;
                case TypDPN.Zmena:
                    index = 0;
                    foreach (var notifikaceNode in notifikaceList.Elements("ZmenaDpnInfo"))
                    {
                        index++;
                        detailItemList.Add(ProcessDetailItem(notifikaceNode, 4, header, index, dpnType));
                    }
                    break;
                case TypDPN.Storno:
                    index = 0;
                    foreach (var notifikaceNode in notifikaceList.Elements("StornoDpnInfo"))
                    {
                        index++;
                        detailItemList.Add(ProcessDetailItem(notifikaceNode, 5, header, index, dpnType));
                    }
                    break;
            }

            // A dpnType not listed in the switch falls through and returns the empty list.
            return detailItemList;
        }

        /// <summary>
        /// Builds one display row. groupId must be 1 to 5 because it indexes both name arrays; any
        /// other value throws IndexOutOfRangeException.
        /// </summary>
        private ReportDZDPNOdpovedDetailModel ProcessDetailItem(XElement detailNode, int groupId, ReportDZDPNOdpovedHeaderModel header, int index, TypDPN dpnType)
        {
            XElement element, container, element1;
            string tmp = "";
            string[] groupName = { "Vznik DPN", "Trvání DPN", "Ukončení DPN", "Změna DPN", "Storno DPN" };
            // The fifth entry is empty and is never looked up, because the doctor block below is
            // skipped for Storno and Prehled.
            string[] containerName = { "LekarVystavil", "LekarPotvrdil", "LekarRozhodl", "Lekar", "" };

            var detailItemData = new ReportDZDPNOdpovedDetailModel();
            detailItemData.Header = header;
            detailItemData.GroupId = groupId;
            // GroupName follows GroupId; for example, groupId 4 gives "Změna DPN".
            detailItemData.GroupName = groupName[groupId - 1];

            detailItemData.CisloPolozky = index;
            // Preset to the placeholder so the field reads Neuvedeno when DatumNeschopenDo is
            // absent. The other dates stay null in that case.
            detailItemData.NeschopenDo = "Neuvedeno";

            if ((element = detailNode.Element("IdNotifikace")) != null)
            {
                // set property value
                detailItemData.IdNotifikace = element.Value;
            }

            if ((element = detailNode.Element("CisloRozhodnuti")) != null)
            {
                // set property value
                detailItemData.CisloRozhodnuti = element.Value;
            }

            if ((element = detailNode.Element("IdPripadu")) != null)
            {
                // set property value
                detailItemData.IdPripadu = element.Value;
            }

            // Dates go through ParseDate, which keeps only the first ten characters, so values
            // with a time part are accepted here.
            if ((element = detailNode.Element("DatumVznikuNotifikace")) != null)
            {
                detailItemData.DatumVznikuNotifikace = ParseDate(element);
            }

            if ((element = detailNode.Element("DatumNeschopenOd")) != null)
            {
                detailItemData.NeschopenOd = ParseDate(element);
            }

            if ((element = detailNode.Element("DatumVystaveniKeDni")) != null)
            {
                detailItemData.VystaveniKeDni = ParseDate(element);
            }

            if ((element = detailNode.Element("DatumNeschopenDo")) != null)
            {
                detailItemData.NeschopenDo = ParseDate(element);
            }

            if ((element = detailNode.Element("Poznamka")) != null)
            {
                detailItemData.Poznamka = element.Value;
            }

            container = detailNode.Element("Zamestnanec");

            if (container != null)
            {
                // The combined name is built only for the overview, surname first, so Prijmeni "P"
                // and Jmeno "J" give "P J". With only Jmeno present, no leading space is added
                // because GetSeparator sees an empty string.
                if (dpnType == TypDPN.Prehled)
                {
                    tmp = "";

                    if ((element = container.Element("Prijmeni")) != null)
                    {
                        tmp = tmp + element.Value;
                    }

                    if ((element = container.Element("Jmeno")) != null)
                    {
                        tmp = tmp + GetSeparator(tmp, " ") + element.Value;
                    }

                    detailItemData.Zamestnanec = tmp;
                }

                // The separate name parts are filled for every type, including the overview.
                if ((element = container.Element("Jmeno")) != null)
                {
                    detailItemData.ZamestnanecJmeno = element.Value;
                }

                if ((element = container.Element("Prijmeni")) != null)
                {
                    detailItemData.ZamestnanecPrijmeni = element.Value;
                }

                if ((element = container.Element("DatumNarozeni")) != null)
                {
                    detailItemData.ZamestnanecDatumNarozeni = ParseDate(element);
                }

                if ((element = container.Element("RodneCislo")) != null)
                {
                    detailItemData.ZamestnanecRodneCislo = element.Value;
                }
            }

            container = detailNode.Element("Zamestnani");

            if (container != null)
            {
                if ((element = container.Element("NazevZamestnavatele")) != null)
                {
                    detailItemData.ZamestnaniNazev = element.Value;
                }

                if ((element = container.Element("VariabilniSymbol")) != null)
                {
                    detailItemData.ZamestnaniVS = element.Value;
                }

                if ((element = container.Element("NazevDruhuCinnosti")) != null)
                {
                    detailItemData.ZamestnaniNazevDruhuCinnosti = element.Value;
                }
            }

            // Doctor details are read only for Vznik, Trvani, Ukonceni and Zmena. The container
            // name comes from containerName by groupId; for example, groupId 3 reads LekarRozhodl.
            // For Storno and Prehled, LekarJmeno, LekarNazevPzs and LekarAdresaIcpe stay null.
            if (dpnType != TypDPN.Storno && dpnType != TypDPN.Prehled)
            {
                container = detailNode.Element(containerName[groupId - 1]);

                if (container != null)
                {
                    if ((element = container.Element("JmenoLekare")) != null)
                    {
                        detailItemData.LekarJmeno = element.Value;
                    }

                    if (dpnType != TypDPN.Prehled)
                    {
                        if ((element = container.Element("NazevPzs")) != null)
                        {
                            detailItemData.LekarNazevPzs = element.Value;
                        }

                        // The address is joined part by part, and each separator is added only
                        // when some text precedes it. Example: Ulice "U", CisloPopisne "12",
                        // CisloOrientacni "3", PostovniSmerovaciCislo "P" and NazevObce "X" give
                        // "U 12/3, P  X". A missing part drops out, and the next part is joined by
                        // its own separator instead.
                        element1 = container.Element("AdresaIcpe");

                        if (element1 != null)
                        {
                            tmp = "";

                            if ((element = element1.Element("Ulice")) != null)
                            {
                                tmp = tmp + element.Value;
                            }

                            if ((element = element1.Element("CisloPopisne")) != null)
                            {
                                tmp = tmp + GetSeparator(tmp, " ") + element.Value;
                            }

                            if ((element = element1.Element("CisloOrientacni")) != null)
                            {
                                tmp = tmp + GetSeparator(tmp, "/") + element.Value;
                            }

                            if ((element = element1.Element("PostovniSmerovaciCislo")) != null)
                            {
                                tmp = tmp + GetSeparator(tmp, ", ") + element.Value;
                            }

                            if ((element = element1.Element("NazevObce")) != null)
                            {
                                tmp = tmp + GetSeparator(tmp, "  ") + element.Value;
                            }

                            if ((element = element1.Element("KodStatu")) != null)
                            {
                                tmp = tmp + GetSeparator(tmp, ", ") + element.Value;
                            }

                            // An AdresaIcpe element with none of the known children still yields
                            // the placeholder, not an empty string.
                            detailItemData.LekarAdresaIcpe = string.IsNullOrEmpty(tmp) ? "Neuvedeno" : tmp;
                        }
                        else
                        {
                            detailItemData.LekarAdresaIcpe = "Neuvedeno";
                        }
                    }
                }
                else
                {
                    // Without the doctor container, only the address gets the placeholder; the
                    // doctor name and LekarNazevPzs stay null.
                    detailItemData.LekarAdresaIcpe = "Neuvedeno";
                }
            }

            // The remaining fields are built only for Vznik and Zmena; for every other type they
            // stay null.
            if (dpnType == TypDPN.Vznik || dpnType == TypDPN.Zmena)
            {
                container = detailNode.Element("UpresneniNeschopnosti");

                if (container != null)
                {
                    tmp = "";

                    // KodDruhuNemoci starts the text, and each flag equal to exactly "A" appends
                    // its phrase. Example: code "B" with PracovniUraz "A" and UrazJinaOsoba "N"
                    // gives "B, pracovní úraz"; any other flag value adds nothing.
                    if ((element = container.Element("KodDruhuNemoci")) != null)
                    {
                        tmp = element.Value;
                    }

                    if ((element = container.Element("PracovniUraz")) != null)
                    {
                        if (element.Value == "A")
                        {
                            tmp = tmp + GetSeparator(tmp, ", ") + "pracovní úraz";
                        }
                    }

                    if ((element = container.Element("UrazJinaOsoba")) != null)
                    {
                        if (element.Value == "A")
                        {
                            tmp = tmp + GetSeparator(tmp, ", ") + "úraz zaviněný jinou osobou";
                        }
                    }

                    if ((element = container.Element("AlkoholOmamneLatky")) != null)
                    {
                        if (element.Value == "A")
                        {
                            tmp = tmp + GetSeparator(tmp, ", ") + "alkohol nebo omamné látky";
                        }
                    }

                    detailItemData.UpresneniNeschopnosti = string.IsNullOrEmpty(tmp) ? "Neuvedeno" : tmp;
                }
                else
                {
                    detailItemData.UpresneniNeschopnosti = "Neuvedeno";
                }

                // Each AdresaMistaPobytu element becomes one numbered entry. Example: a first
                // element with both dates and a street, and a second with no known children, give
                // "1. Od d1 do d2, street", then a comma and a line break, then "2. Neuvedeno".
                var index1 = 0;
                detailItemData.AdresaMístaPobytu = "";
                string element3;

                foreach (var detailNodeElement in detailNode.Elements("AdresaMistaPobytu"))
                {
                    tmp = "";
                    index1++;

                    if ((element = detailNodeElement.Element("DatumAdresaOd")) != null)
                    {
                        // set property value
                        tmp = "Od " + ParseDate(element);
                    }

                    if ((element = detailNodeElement.Element("DatumAdresaDo")) != null)
                    {
                        // set property value
                        tmp = tmp + GetSeparator(tmp, " do ") + ParseDate(element);
                    }

                    if ((element = detailNodeElement.Element("Ulice")) != null)
                    {
                        // set property value
                        tmp = tmp + GetSeparator(tmp, ", ") + element.Value;
                    }

                    if ((element = detailNodeElement.Element("CisloPopisne")) != null)
                    {
                        // set property value
                        tmp = tmp + GetSeparator(tmp, "  ") + element.Value;
                    }

                    if ((element = detailNodeElement.Element("CisloOrientacni")) != null)
                    {
                        // set property value
                        tmp = tmp + GetSeparator(tmp, "/") + element.Value;
                    }

                    if ((element = detailNodeElement.Element("PostovniSmerovaciCislo")) != null)
                    {
                        // set property value
                        tmp = tmp + GetSeparator(tmp, ", ") + element.Value;
                    }

                    if ((element = detailNodeElement.Element("NazevObce")) != null)
                    {
                        // set property value
                        tmp = tmp + GetSeparator(tmp, "  ") + element.Value;
                    }

                    if ((element = detailNodeElement.Element("KodStatu")) != null)
                    {
                        // set property value
                        tmp = tmp + GetSeparator(tmp, ", ") + element.Value;
                    }

                    element3 = string.IsNullOrEmpty(tmp) ? "Neuvedeno" : tmp;
                    // The comma and newline are inserted only from the second entry on, since the
                    // accumulated text is still empty before the first.
                    detailItemData.AdresaMístaPobytu = string.Format("{0}{1}{2}{3}", detailItemData.AdresaMístaPobytu, detailItemData.AdresaMístaPobytu.Length > 0 ? string.Format(",{0}", Environment.NewLine) : "", string.Format("{0}. ", index1), element3);
                }

                // When there are no AdresaMistaPobytu elements at all, the text is still empty and
                // is replaced by the placeholder.
                if (detailItemData.AdresaMístaPobytu.Length == 0)
                {
                    detailItemData.AdresaMístaPobytu = "Neuvedeno";
                }

                detailItemData.Vychazky = "";
                element3 = "";
                var num = 0;

                // Each Vychazky element becomes one numbered entry in the same joined format as
                // the addresses. Its date range comes first, then every IntervalVychazek is
                // appended as CasOd-CasDo. Example: an element with only the intervals 08:00 to
                // 10:00 and 14:00 to 16:00 gives "1. 08:00-10:00, 14:00-16:00".
                foreach (var detailNodeElement1 in detailNode.Elements("Vychazky"))
                {
                    tmp = ""; 
                    num++;

                    if ((element = detailNodeElement1.Element("DatumVychazkyOd")) != null)
                    {
                        // set property value
                        tmp = "Od " + ParseDate(element);
                    }

                    if ((element = detailNodeElement1.Element("DatumVychazkyDo")) != null)
                    {
                        // set property value
                        tmp = tmp + GetSeparator(tmp, " do ") + ParseDate(element);
                    }

                    foreach (var detailNodeElemnetVychazka in detailNodeElement1.Elements("IntervalVychazek"))
                    {
                        if ((element = detailNodeElemnetVychazka.Element("CasOd")) != null)
                        {
                            tmp = tmp + GetSeparator(tmp, ", ") + element.Value;
                        }

                        // When CasOd is missing, CasDo is joined with a dash to whatever text
                        // precedes it.
                        if ((element = detailNodeElemnetVychazka.Element("CasDo")) != null)
                        {
                            tmp = tmp + GetSeparator(tmp, "-") + element.Value;
                        }
                    }

                    element3 = string.IsNullOrEmpty(tmp) ? "Neuvedeno" : tmp;
                    detailItemData.Vychazky = string.Format("{0}{1}{2}{3}", detailItemData.Vychazky, detailItemData.Vychazky.Length > 0 ? string.Format(",{0}", Environment.NewLine) : "", string.Format("{0}. ", num), element3);
                }

                if (detailItemData.Vychazky.Length == 0)
                {
                    detailItemData.Vychazky = "Neuvedeno";
                }

                detailItemData.Zmeny = "";

                // Each ZmenaAtributu element contributes its Value, the concatenated text of
                // everything inside it, joined by ", ". When there is no such element, the
                // placeholder is used.
                foreach (var detailNodeElement2 in detailNode.Elements("ZmenaAtributu"))
                {
                    if (detailNodeElement2 != null)
                    {
                        // set property value
                        detailItemData.Zmeny = detailItemData.Zmeny + GetSeparator(detailItemData.Zmeny, ", ") + detailNodeElement2.Value;
                    }
                }

                if (detailItemData.Zmeny.Length == 0)
                {
                    detailItemData.Zmeny = "Neuvedeno";
                }
            }

            return detailItemData;
        }

        /// <summary>
        /// Keeps the first ten characters, so values with a trailing time part parse. A value
        /// shorter than ten characters makes Substring throw ArgumentOutOfRangeException, and a
        /// prefix not in yyyy-MM-dd form throws FormatException. The returned text is in dd.MM.yyyy
        /// form.
        /// </summary>
        private static string ParseDate(XElement node)
        {
            return DateTime.ParseExact(node.Value.Substring(0, 10), "yyyy-MM-dd", CultureInfo.InvariantCulture).ToString("dd.MM.yyyy");
        }

        /// <summary>
        /// Returns the separator only when the text already has content, which keeps composite
        /// strings from starting with a separator; null counts as empty.
        /// </summary>
        private string GetSeparator(string text, string separator)
        {
            return (!string.IsNullOrEmpty(text) ? separator : "");
        }
    }

    // detail jednotlive vety s notifikaci
    public class ReportDZDPNOdpovedDetailModel
    {
        /// <summary>
        /// This is the same header instance for all items from one parse.
        /// </summary>
        public ReportDZDPNOdpovedHeaderModel Header { get; set; }

        /// <summary>
        /// Position within its own kind, starting at 1. In the overview list it restarts for each
        /// kind, so it is not unique there.
        /// </summary>
        public int CisloPolozky { get; set; }

        /// <summary>
        /// Values 1 to 5 stand for the Vznik, Trvani, Ukonceni, Zmena and Storno entries, in the
        /// order of groupName.
        /// </summary>
        public int GroupId { get; set; }

        public string GroupName { get; set; }

        public string IdNotifikace { get; set; }

        /// <summary>
        /// All date properties hold text already formatted as dd.MM.yyyy, not DateTime values.
        /// </summary>
        public string DatumVznikuNotifikace { get; set; }

        public string IdPripadu { get; set; }

        public string CisloRozhodnuti { get; set; }

        public string Poznamka { get; set; }

        public string NeschopenOd { get; set; }

        public string VystaveniKeDni { get; set; }

        public string NeschopenDo { get; set; }

        /// <summary>
        /// Filled only for the overview, while the separate name parts below are filled for all
        /// types.
        /// </summary>
        public string Zamestnanec { get; set; }

        public string ZamestnanecJmeno { get; set; }

        public string ZamestnanecPrijmeni { get; set; }

        public string ZamestnanecDatumNarozeni { get; set; }

        public string ZamestnanecRodneCislo { get; set; }

        public string ZamestnaniNazev { get; set; }

        public string ZamestnaniVS { get; set; }

        public string ZamestnaniNazevDruhuCinnosti { get; set; }

        public string LekarNazevPzs { get; set; }

        public string LekarJmeno { get; set; }

        /// <summary>
        /// Holds a one-line composite address or the placeholder Neuvedeno, and stays null when
        /// doctor data is not read.
        /// </summary>
        public string LekarAdresaIcpe { get; set; }

        public string UpresneniNeschopnosti { get; set; }

        /// <summary>
        /// Holds multi-line numbered text whose entries are separated by a comma and
        /// Environment.NewLine, or Neuvedeno when there are none.
        /// </summary>
        public string AdresaMístaPobytu { get; set; }

        public string Vychazky { get; set; }

        public string Zmeny { get; set; }
    }

    /// <summary>
    /// Holds values taken from the employer and notification interval elements; the two dates are
    /// dd.MM.yyyy text.
    /// </summary>
    public class ReportDZDPNOdpovedHeaderModel
    {
        public string VS { get; set; }
        public string NotifikaceOd { get; set; }
        public string NotifikaceDo { get; set; }
    }
}
