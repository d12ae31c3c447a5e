using NLog;
using BrireDex.Business;
using BrireDex.Business.Ws;
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace VzpB2b_DataZamestnavatele
{
    #region DATA ZAMĚSTNAVATELE - VYZVEDÁVÁNÍ - Request/Response

    #region repsonse types
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://xmlns.gemsystem.cz/DataZamestnavateleB2B")]
    public class PuKontoUser
    {
        private decimal cisloUctuField;
        private string kodBankyField;
        private string ssField;
        private string ksField;
        private string vsField;
        public decimal cisloUctu { get { return this.cisloUctuField; } set { this.cisloUctuField = value; } }
        public string kodBanky { get { return this.kodBankyField; } set { this.kodBankyField = value; } }
        public string SS { get { return this.ssField; } set { this.ssField = value; } }
        public string KS { get { return this.ksField; } set { this.ksField = value; } }
        public string VS { get { return this.vsField; } set { this.vsField = value; } }
    }
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://xmlns.gemsystem.cz/DataZamestnavateleB2B")]
    public class PuKodNazevUser
    {
        private string kodField;
        private string nazevField;
        public string kod { get { return this.kodField; } set { this.kodField = value; } }
        public string nazev { get { return this.nazevField; } set { this.nazevField = value; } }
    }
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://xmlns.gemsystem.cz/DataZamestnavateleB2B")]
    public class PuAdresaUser
    {
        private string uliceField;
        private string obecField;
        private string pscField;
        private PuKodNazevUser statField;
        public string ulice { get { return this.uliceField; } set { this.uliceField = value; } }
        public string obec { get { return this.obecField; } set { this.obecField = value; } }
        public string psc { get { return this.pscField; } set { this.pscField = value; } }
        public PuKodNazevUser stat { get { return this.statField; } set { this.statField = value; } }
    }
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://xmlns.gemsystem.cz/DataZamestnavateleB2B")]
    public class PuSubjektUser
    {
        private string cisloField;
        private string nazevField;
        private PuAdresaUser adresaField;
        private string telefonField;
        private string mailField;
        private string faxField;
        public string cislo { get { return this.cisloField; } set { this.cisloField = value; } }
        public string nazev { get { return this.nazevField; } set { this.nazevField = value; } }
        public PuAdresaUser adresa { get { return this.adresaField; } set { this.adresaField = value; } }
        public string telefon { get { return this.telefonField; } set { this.telefonField = value; } }
        public string mail { get { return this.mailField; } set { this.mailField = value; } }
        public string fax { get { return this.faxField; } set { this.faxField = value; } }
    }
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://xmlns.gemsystem.cz/DataZamestnavateleB2B")]
    public class PuZamestnavatelDataUser
    {
        private PuSubjektUser udajeZamestnavateleField;
        private PuKodNazevUser materskeUpField;
        private string obchodniNazevField;
        private DateTime datumPrihlaseniField;
        private bool datumPrihlaseniFieldSpecified;
        private DateTime datumOdhlaseniField;
        private bool datumOdhlaseniFieldSpecified;
        private DateTime vypocetPrumeruKeDniField;
        private bool vypocetPrumeruKeDniFieldSpecified;
        private decimal prumernaMesicniUhradaField;
        private bool prumernaMesicniUhradaFieldSpecified;
        private decimal prumernyPocetZamestnancuField;
        private bool prumernyPocetZamestnancuFieldSpecified;
        private PuKodNazevUser pravniFormaField;
        private PuSubjektUser udajeFyzickeOsobyField;
        private PuKodNazevUser pravniSubjektivitaField;
        private PuKodNazevUser odvetviField;
        private string denVyplatyMezdField;
        private PuKontoUser bankovniSpojeniField;
        private string ibanField;
        private string bicField;
        private string noveCisloZamestnavateleField;
        private PuKodNazevUser noveMaterskeUpField;
        public PuSubjektUser udajeZamestnavatele { get { return this.udajeZamestnavateleField; } set { this.udajeZamestnavateleField = value; } }
        public PuKodNazevUser materskeUp { get { return this.materskeUpField; } set { this.materskeUpField = value; } }
        public string obchodniNazev { get { return this.obchodniNazevField; } set { this.obchodniNazevField = value; } }
        [XmlElementAttribute(DataType = "date")]
        public DateTime datumPrihlaseni { get { return this.datumPrihlaseniField; } set { this.datumPrihlaseniField = value; } }
        [XmlIgnoreAttribute()]
        public bool datumPrihlaseniSpecified { get { return this.datumPrihlaseniFieldSpecified; } set { this.datumPrihlaseniFieldSpecified = value; } }
        [XmlElementAttribute(DataType = "date")]
        public DateTime datumOdhlaseni { get { return this.datumOdhlaseniField; } set { this.datumOdhlaseniField = value; } }
        [XmlIgnoreAttribute()]
        public bool datumOdhlaseniSpecified { get { return this.datumOdhlaseniFieldSpecified; } set { this.datumOdhlaseniFieldSpecified = value; } }
        [XmlElementAttribute(DataType = "date")]
        public DateTime vypocetPrumeruKeDni { get { return this.vypocetPrumeruKeDniField; } set { this.vypocetPrumeruKeDniField = value; } }
        [XmlIgnoreAttribute()]
        public bool vypocetPrumeruKeDniSpecified { get { return this.vypocetPrumeruKeDniFieldSpecified; } set { this.vypocetPrumeruKeDniFieldSpecified = value; } }
        public decimal prumernaMesicniUhrada { get { return this.prumernaMesicniUhradaField; } set { this.prumernaMesicniUhradaField = value; } }
        [XmlIgnoreAttribute()]
        public bool prumernaMesicniUhradaSpecified { get { return this.prumernaMesicniUhradaFieldSpecified; } set { this.prumernaMesicniUhradaFieldSpecified = value; } }
        public decimal prumernyPocetZamestnancu { get { return this.prumernyPocetZamestnancuField; } set { this.prumernyPocetZamestnancuField = value; } }
        [XmlIgnoreAttribute()]
        public bool prumernyPocetZamestnancuSpecified { get { return this.prumernyPocetZamestnancuFieldSpecified; } set { this.prumernyPocetZamestnancuFieldSpecified = value; } }
        public PuKodNazevUser pravniForma { get { return this.pravniFormaField; } set { this.pravniFormaField = value; } }
        public PuSubjektUser udajeFyzickeOsoby { get { return this.udajeFyzickeOsobyField; } set { this.udajeFyzickeOsobyField = value; } }
        public PuKodNazevUser pravniSubjektivita { get { return this.pravniSubjektivitaField; } set { this.pravniSubjektivitaField = value; } }
        public PuKodNazevUser odvetvi { get { return this.odvetviField; } set { this.odvetviField = value; } }
        public string denVyplatyMezd { get { return this.denVyplatyMezdField; } set { this.denVyplatyMezdField = value; } }
        public PuKontoUser bankovniSpojeni { get { return this.bankovniSpojeniField; } set { this.bankovniSpojeniField = value; } }
        public string iban { get { return this.ibanField; } set { this.ibanField = value; } }
        public string bic { get { return this.bicField; } set { this.bicField = value; } }
        public string noveCisloZamestnavatele { get { return this.noveCisloZamestnavateleField; } set { this.noveCisloZamestnavateleField = value; } }
        public PuKodNazevUser noveMaterskeUp { get { return this.noveMaterskeUpField; } set { this.noveMaterskeUpField = value; } }
    }
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://xmlns.gemsystem.cz/DataZamestnavateleB2B")]
    [XmlRoot("DataZamestnavateleB2BOdpoved", Namespace = "http://xmlns.gemsystem.cz/DataZamestnavateleB2B", IsNullable = false)]
    public class dataZamestnavateleResponse
    {
        private string korelaceField;
        private PuZamestnavatelDataUser[] seznamZamestnavateluField;
        private stavVyrizeniPozadavkuTyp stavVyrizeniPozadavkuField;
        public string korelace { get { return this.korelaceField; } set { this.korelaceField = value; } }
        [XmlArrayItemAttribute("zamestnavatel", IsNullable = false)]
        public PuZamestnavatelDataUser[] seznamZamestnavatelu { get { return this.seznamZamestnavateluField; } set { this.seznamZamestnavateluField = value; } }
        public stavVyrizeniPozadavkuTyp stavVyrizeniPozadavku { get { return this.stavVyrizeniPozadavkuField; } set { this.stavVyrizeniPozadavkuField = value; } }
    }
    #endregion
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://xmlns.gemsystem.cz/DataZamestnavateleB2B")]
    [XmlRoot("DataZamestnavateleB2BPozadavek", Namespace = "http://xmlns.gemsystem.cz/DataZamestnavateleB2B", IsNullable = false)]
    public class dataZamestnavatele
    {
        private string idZpravyField;
        private string idSubjektuField;
        private string typSubjektuField;
        private string cisloZamestnavateleField;
        private string upField;
        private string nazevZamestnavateleField;
        private DateTime datumPlatnostiField;
        private bool datumPlatnostiFieldSpecified;
        private string typVystupuField;
        public string idZpravy { get { return this.idZpravyField; } set { this.idZpravyField = value; } }
        public string idSubjektu { get { return this.idSubjektuField; } set { this.idSubjektuField = value; } }
        public string typSubjektu { get { return this.typSubjektuField; } set { this.typSubjektuField = value; } }
        public string cisloZamestnavatele { get { return this.cisloZamestnavateleField; } set { this.cisloZamestnavateleField = value; } }
        public string up { get { return this.upField; } set { this.upField = value; } }
        public string nazevZamestnavatele { get { return this.nazevZamestnavateleField; } set { this.nazevZamestnavateleField = value; } }
        [XmlElementAttribute(DataType = "date")]
        public DateTime datumPlatnosti { get { return this.datumPlatnostiField; } set { this.datumPlatnostiField = value; } }
        [XmlIgnoreAttribute()]
        public bool datumPlatnostiSpecified { get { return this.datumPlatnostiFieldSpecified; } set { this.datumPlatnostiFieldSpecified = value; } }
        public string typVystupu { get { return this.typVystupuField; } set { this.typVystupuField = value; } }
    }
    #endregion


}
