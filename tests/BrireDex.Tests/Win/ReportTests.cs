/*
 * Checks the models and printable reports built from two employer answers held as XML constants,
 * one DZDPN and one DZNP. Each model is built from the XML and a kind, and fills either the list
 * for that kind or an overview across kinds. Models turn ISO dates into dd.MM.yyyy and put a
 * placeholder where a value is missing. The report tests read the rows the reports bind to, and
 * merge the pages of two rendered documents.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BrireDex.Win.Reports;
using BrireDex.Win.Reports.ReportDZDPNOdpoved;
using BrireDex.Win.Reports.ReportDZNPOdpoved;
using Xunit;

namespace BrireDex.Tests.Win
{
    public class ReportTests
    {
        /// <summary>
        /// Internal so MessageScreenTests can store it as a decrypted answer. It holds one
        /// notification of each kind except Ukonceni, which has two, the second without an end
        /// date.
        /// </summary>
        internal const string Dzdpn = @"<VratNotifikaceOdpoved>
  <Zamestnavatel><VS>1234567890</VS></Zamestnavatel>
  <IntervalNotifikaci><DatumOd>2024-03-01</DatumOd><DatumDo>2024-03-31</DatumDo></IntervalNotifikaci>
  <Notifikace>
    <VznikDpnInfo>
      <IdNotifikace>N1</IdNotifikace><CisloRozhodnuti>R1</CisloRozhodnuti><DatumNeschopenOd>2024-03-04</DatumNeschopenOd>
      <Zamestnanec><Jmeno>Jan</Jmeno><Prijmeni>Novák</Prijmeni><DatumNarozeni>1980-05-06</DatumNarozeni></Zamestnanec>
      <LekarVystavil><JmenoLekare>MUDr. Malá</JmenoLekare><NazevPzs>Ordinace Malá</NazevPzs></LekarVystavil>
      <UpresneniNeschopnosti><KodDruhuNemoci>N</KodDruhuNemoci><PracovniUraz>A</PracovniUraz></UpresneniNeschopnosti>
      <AdresaMistaPobytu><Ulice>Dlouhá</Ulice><CisloPopisne>5</CisloPopisne><NazevObce>Brno</NazevObce></AdresaMistaPobytu>
    </VznikDpnInfo>
    <TrvaniDpnInfo><IdNotifikace>N2</IdNotifikace><DatumVystaveniKeDni>2024-03-15T10:00:00</DatumVystaveniKeDni>
      <LekarPotvrdil><JmenoLekare>MUDr. Velký</JmenoLekare><AdresaIcpe><Ulice>Krátká</Ulice><CisloPopisne>7</CisloPopisne><CisloOrientacni>2</CisloOrientacni><PostovniSmerovaciCislo>60200</PostovniSmerovaciCislo></AdresaIcpe></LekarPotvrdil>
    </TrvaniDpnInfo>
    <UkonceniDpnInfo><IdNotifikace>N3</IdNotifikace><DatumNeschopenDo>2024-03-20</DatumNeschopenDo></UkonceniDpnInfo>
    <UkonceniDpnInfo><IdNotifikace>N4</IdNotifikace></UkonceniDpnInfo>
    <ZmenaDpnInfo><IdNotifikace>N5</IdNotifikace><ZmenaAtributu>Vycházky</ZmenaAtributu><ZmenaAtributu>Adresa</ZmenaAtributu></ZmenaDpnInfo>
    <StornoDpnInfo><IdNotifikace>N6</IdNotifikace><Poznamka>chybně</Poznamka>
      <Zamestnanec><Prijmeni>Nová</Prijmeni></Zamestnanec></StornoDpnInfo>
  </Notifikace>
</VratNotifikaceOdpoved>";

        /// <summary>
        /// Two OdpovedData blocks let numbering and overview order be checked across blocks. P4
        /// carries a Dite in place of OsetrovanaOsoba.
        /// </summary>
        const string Dznp = @"<Odpoved>
  <Zamestnavatel><VS>987654</VS></Zamestnavatel>
  <VratDzNpZaObdobiOdpoved>
    <ObdobiZmen><DatumOd>2025-01-01</DatumOd><DatumDo>2025-01-31</DatumDo></ObdobiZmen>
    <OdpovedData>
      <PodaniRpop1><IdPodani>P1</IdPodani><OpravnePodani>N</OpravnePodani><DatumOd>2025-01-05</DatumOd>
        <OsetrovanaOsoba><Jmeno>Eva</Jmeno><Prijmeni>Malá</Prijmeni></OsetrovanaOsoba>
        <Hospitalizace><DatumOd>2025-01-06</DatumOd></Hospitalizace>
        <UdajeOsetrovaniPece><NarizenaKarantena>A</NarizenaKarantena></UdajeOsetrovaniPece>
        <StavZpracovani><StavPodani>Přijato</StavPodani><CasZmeny>2025-01-07T08:30:00+01:00</CasZmeny></StavZpracovani>
      </PodaniRpop1>
      <PodaniPtNp><IdPodani>P2</IdPodani><DatumKeDni>2025-01-10</DatumKeDni><DatumDo>2025-01-12</DatumDo></PodaniPtNp>
      <PodaniPdp><IdPodani>P3</IdPodani><DatumPorodu>2025-01-20</DatumPorodu></PodaniPdp>
    </OdpovedData>
    <OdpovedData>
      <PodaniRpop1><IdPodani>P4</IdPodani><Dite><Jmeno>Petr</Jmeno><Prijmeni>Malý</Prijmeni><DatumNarozeni>2020-02-02</DatumNarozeni></Dite></PodaniRpop1>
    </OdpovedData>
  </VratDzNpZaObdobiOdpoved>
</Odpoved>";

        [Fact]
        public void DzdpnModelReadsHeaderAndRowsOfEachKind()
        {
            var vznik = new ReportDZDPNOdpovedModel(Dzdpn, TypDPN.Vznik);
            // The period dates are reformatted, e.g. 2024-03-01 becomes 01.03.2024.
            Assert.Equal(("1234567890", "01.03.2024", "31.03.2024"), (vznik.Header.VS, vznik.Header.NotifikaceOd, vznik.Header.NotifikaceDo));
            var row = Assert.Single(vznik.DetailVznik);
            // An end date absent from the XML reads "Neuvedeno".
            Assert.Equal(("N1", "R1", "04.03.2024", "Neuvedeno", "06.05.1980"), (row.IdNotifikace, row.CisloRozhodnuti, row.NeschopenOd, row.NeschopenDo, row.ZamestnanecDatumNarozeni));
            // lékař bez adresy pracoviště: jméno a zařízení zůstanou, chybí jen adresa
            Assert.Equal(("MUDr. Malá", "Ordinace Malá", "Neuvedeno"), (row.LekarJmeno, row.LekarNazevPzs, row.LekarAdresaIcpe));
            // The PracovniUraz flag A is appended to the disease code as text.
            Assert.Equal("N, pracovní úraz", row.UpresneniNeschopnosti);
            Assert.Equal("1. Dlouhá  5  Brno", row.AdresaMístaPobytu);
            Assert.Equal("Neuvedeno", row.Vychazky);
            // A model for one kind leaves the lists of the other kinds null.
            Assert.Null(vznik.DetailTrvani);

            var trvani = Assert.Single(new ReportDZDPNOdpovedModel(Dzdpn, TypDPN.Trvani).DetailTrvani);
            // The address joins street, CisloPopisne/CisloOrientacni and, after a comma, the
            // postcode. The time of DatumVystaveniKeDni is dropped.
            Assert.Equal(("15.03.2024", "MUDr. Velký", "Krátká 7/2, 60200"), (trvani.VystaveniKeDni, trvani.LekarJmeno, trvani.LekarAdresaIcpe));

            var ukonceni = new ReportDZDPNOdpovedModel(Dzdpn, TypDPN.Ukonceni).DetailUkonceni;
            // CisloPolozky counts rows within the kind from 1. N4, which has no DatumNeschopenDo,
            // gets the placeholder.
            Assert.Equal(new[] { ("N3", "20.03.2024", 1), ("N4", "Neuvedeno", 2) }, ukonceni.Select(r => (r.IdNotifikace, r.NeschopenDo, r.CisloPolozky)));
            Assert.Equal("Neuvedeno", ukonceni[0].LekarAdresaIcpe);

            // Repeated ZmenaAtributu elements are joined with a comma and a space.
            Assert.Equal("Vycházky, Adresa", Assert.Single(new ReportDZDPNOdpovedModel(Dzdpn, TypDPN.Zmena).DetailZmena).Zmeny);

            var storno = Assert.Single(new ReportDZDPNOdpovedModel(Dzdpn, TypDPN.Storno).DetailStorno);
            // Unlike in Vznik rows, a missing doctor name stays null here.
            Assert.Equal(("chybně", "Nová", (string)null), (storno.Poznamka, storno.ZamestnanecPrijmeni, storno.LekarJmeno));

            var prehled = new ReportDZDPNOdpovedModel(Dzdpn, TypDPN.Prehled).Detail;
            // The overview has one row per notification, so the two Ukonceni notifications give
            // two rows.
            Assert.Equal(new[] { "Vznik DPN", "Trvání DPN", "Ukončení DPN", "Ukončení DPN", "Změna DPN", "Storno DPN" }, prehled.Select(r => r.GroupName));
            // The employee name is written surname first.
            Assert.Equal("Novák Jan", prehled[0].Zamestnanec);
            Assert.Null(prehled[0].LekarJmeno);

            // A missing Notifikace element gives an empty list.
            Assert.Empty(new ReportDZDPNOdpovedModel("<VratNotifikaceOdpoved><Zamestnavatel/></VratNotifikaceOdpoved>", TypDPN.Prehled).Detail);
        }

        [Fact]
        public void DznpModelReadsHeaderAndRowsOfEachKind()
        {
            var rpop = new ReportDZNPOdpovedModel(Dznp, TypZaznamu.Rpop1);
            Assert.Equal(("987654", "01.01.2025", "31.01.2025", TypOdpovedi.ZaObdobi),
                (rpop.Header.VS, rpop.Header.NotifikaceOd, rpop.Header.NotifikaceDo, rpop.Header.TypOdpovedi));
            // Rows from both OdpovedData blocks are numbered together. Osoba is first name then
            // surname, taken from OsetrovanaOsoba or, for P4, from Dite.
            Assert.Equal(new[] { ("P1", 1, "Eva Malá"), ("P4", 2, "Petr Malý") }, rpop.DetailRPOP1.Select(r => (r.IdPodani, r.CisloPolozky, r.Osoba)));
            var first = rpop.DetailRPOP1[0];
            Assert.Equal("Rozhodnutí o potřebě ošetřování/péče - VZNIK", first.GroupName);
            // The flags A and N become ANO and NE, and missing values read "---". CasZmeny keeps
            // only its date, so 2025-01-07T08:30:00+01:00 gives 07.01.2025.
            Assert.Equal(("NE", "ANO", "---", "Přijato", "07.01.2025"), (first.OpravnePodani, first.NarizenaKarantena, first.Onemocnela, first.StavPodani, first.CasZmeny));
            // hospitalizace posune začátek péče
            Assert.Equal(("06.01.2025", "06.01.2025", "---"), (first.DatumOd, first.HospitalizaceDatumOd, first.DatumDo));
            Assert.Equal("02.02.2020", rpop.DetailRPOP1[1].DatumNarozeni);
            Assert.Empty(rpop.DetailPDP);

            var ptnp = Assert.Single(new ReportDZNPOdpovedModel(Dznp, TypZaznamu.PtNp).DetailPTNP);
            // The start date is taken from DatumKeDni.
            Assert.Equal(("10.01.2025", ""), (ptnp.DatumOd, ptnp.DatumDo));

            var pdp = Assert.Single(new ReportDZNPOdpovedModel(Dznp, TypZaznamu.Pdp).DetailPDP);
            Assert.Equal(("20.01.2025", "---"), (pdp.DatumOd, pdp.DatumDo));
            Assert.Empty(new ReportDZNPOdpovedModel(Dznp, TypZaznamu.HolNp).DetailHOLNP);

            var prehled = new ReportDZNPOdpovedModel(Dznp, TypZaznamu.Prehled).Prehled;
            // The overview groups rows by kind rather than following the document, so P4 from the
            // second block comes before P2 and P3.
            Assert.Equal(new[] { "P1", "P4", "P2", "P3" }, prehled.Select(r => r.IdPodani));
            Assert.Equal(new[] { 1, 1, 6, 9 }, prehled.Select(r => r.GroupId));
            Assert.Equal("Potvrzení o datu porodu", prehled[3].GroupName);

            // An answer element the model does not recognise gives Neznamy.
            Assert.Equal(TypOdpovedi.Neznamy, new ReportDZNPOdpovedModel("<Odpoved><Zamestnavatel/><Jine/></Odpoved>", TypZaznamu.Prehled).Header.TypOdpovedi);
        }

        [Fact]
        public void ReportsAreBuiltFromTheResponse()
        {
            using (var report = new ReportDZDPNOdpovedUkonceni(Dzdpn))
            {
                // The first row carries the header and each further row one notification, so 1
                // header plus 2 Ukonceni makes 3.
                var rows = ((IEnumerable<object>)report.DataSource).Cast<DataRowView>().ToList();
                Assert.Equal(3, rows.Count);
                Assert.Equal("1234567890", rows[0]["Variabilní symbol"]);
                Assert.Equal(new[] { "N3", "N4" }, rows.Skip(1).Select(r => r["ID notifikace"]));
                Assert.Equal("20.03.2024", rows[1]["Neschopen do"]);

                // CreateDocument must run before Pages is read. The two reports have one page
                // each, and adding the second's pages to the first makes 2.
                report.CreateDocument();
                using (var rest = new ReportDZNPOdpovedPDP(Dznp))
                {
                    rest.CreateDocument();
                    report.Pages.AddRange(rest.Pages);
                }
                Assert.Equal(2, report.Pages.Count);
            }

            using (var prehled = new ReportDZNPOdpoved2(Dznp))
            {
                var rows = ((IEnumerable<object>)prehled.DataSource).Cast<DataRowView>().ToList();
                Assert.Equal(new[] { "P1", "P4", "P2", "P3" }, rows.Skip(1).Select(r => r["ID podání"]));
                // The header row holds the enum name of the answer type.
                Assert.Equal("ZaObdobi", rows[0]["Typ odpovědi"]);
            }
        }
    }
}
