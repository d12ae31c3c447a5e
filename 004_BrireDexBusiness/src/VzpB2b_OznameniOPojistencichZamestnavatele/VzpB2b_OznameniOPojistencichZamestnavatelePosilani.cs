using NLog;
using BrireDex.Business;
using BrireDex.Business.Ws;
using System;
using System.Xml.Serialization;

namespace VzpB2b_OznameniOPojistencichZamestnavatele
{
    #region POJISTENÍ ZAMĚSTNAVATELÉ - POSÍLÁNÍ - Request/Response

    // Request type
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://xmlns.gemsystem.cz/OznameniOPojistencichZamestnavateleB2B")]
    [XmlRoot("oznameniOPojistencichZamestnavateleB2BPozadavek", Namespace = "http://xmlns.gemsystem.cz/OznameniOPojistencichZamestnavateleB2B", IsNullable = false)]
    public class OznameniOPojistencichZamestnavateleB2BPozadavekTyp
    {
        private string idZpravyField;
        private string idSubjektuField;
        private TypSubjektuTyp typSubjektuField;
        private string uzemniPracovisteField;
        private DateTime datumPodaniField;
        private bool datumPodaniFieldSpecified;
        private oznameniOPojistencichZamestnavateleTyp oznameniOPojistencichZamestnavateleField;
        public string idZpravy { get { return this.idZpravyField; } set { this.idZpravyField = value; } }
        public string idSubjektu { get { return this.idSubjektuField; } set { this.idSubjektuField = value; } }
        public TypSubjektuTyp typSubjektu { get { return this.typSubjektuField; } set { this.typSubjektuField = value; } }
        public string uzemniPracoviste { get { return this.uzemniPracovisteField; } set { this.uzemniPracovisteField = value; } }
        public DateTime datumPodani { get { return this.datumPodaniField; } set { this.datumPodaniField = value; } }
        [XmlIgnoreAttribute()]
        public bool datumPodaniSpecified { get { return this.datumPodaniFieldSpecified; } set { this.datumPodaniFieldSpecified = value; } }
        public oznameniOPojistencichZamestnavateleTyp oznameniOPojistencichZamestnavatele { get { return this.oznameniOPojistencichZamestnavateleField; } set { this.oznameniOPojistencichZamestnavateleField = value; } }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://xmlns.gemsystem.cz/OznameniOPojistencichZamestnavateleB2B")]
    public class oznameniOPojistencichZamestnavateleTyp
    {
        private typVstupuTyp typVstupuField;
        private oznameniOPojistencichZamestnavateleTypOznameniZamestnavatele[] seznamOznameniField;
        private DokumentTyp dokumentField;
        public typVstupuTyp typVstupu { get { return this.typVstupuField; } set { this.typVstupuField = value; } }
        [XmlArrayItemAttribute("oznameniZamestnavatele", IsNullable = false)]
        public oznameniOPojistencichZamestnavateleTypOznameniZamestnavatele[] seznamOznameni { get { return this.seznamOznameniField; } set { this.seznamOznameniField = value; } }
        public DokumentTyp dokument { get { return this.dokumentField; } set { this.dokumentField = value; } }
    }

    // Request item
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://xmlns.gemsystem.cz/OznameniOPojistencichZamestnavateleB2B")]
    public class oznameniOPojistencichZamestnavateleTypOznameniZamestnavatele
    {
        private string kodZmenyField;
        private DateTime datumZmenyField;
        private string cisloPojistenceField;
        private string jmenoField;
        private string prijmeniField;
        private oznameniOPojistencichZamestnavateleTypOznameniZamestnavateleAdresa adresaField;
        public string kodZmeny { get { return this.kodZmenyField; } set { this.kodZmenyField = value; } }
        [XmlElementAttribute(DataType = "date")]
        public DateTime datumZmeny { get { return this.datumZmenyField; } set { this.datumZmenyField = value; } }
        public string cisloPojistence { get { return this.cisloPojistenceField; } set { this.cisloPojistenceField = value; } }
        public string jmeno { get { return this.jmenoField; } set { this.jmenoField = value; } }
        public string prijmeni { get { return this.prijmeniField; } set { this.prijmeniField = value; } }
        public oznameniOPojistencichZamestnavateleTypOznameniZamestnavateleAdresa adresa { get { return this.adresaField; } set { this.adresaField = value; } }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://xmlns.gemsystem.cz/OznameniOPojistencichZamestnavateleB2B")]
    public class oznameniOPojistencichZamestnavateleTypOznameniZamestnavateleAdresa
    {
        private string uliceField;
        private string obecField;
        private string pscField;
        public string ulice { get { return this.uliceField; } set { this.uliceField = value; } }
        public string obec { get { return this.obecField; } set { this.obecField = value; } }
        public string psc { get { return this.pscField; } set { this.pscField = value; } }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://xmlns.gemsystem.cz/OznameniOPojistencichZamestnavateleB2B")]
    public class DokumentTyp
    {
        private string nazevField;
        private string mimeField;
        private byte[] obsahField;
        public string nazev { get { return this.nazevField; } set { this.nazevField = value; } }
        public string mime { get { return this.mimeField; } set { this.mimeField = value; } }
        [XmlElementAttribute(DataType = "base64Binary")]
        public byte[] obsah { get { return this.obsahField; } set { this.obsahField = value; } }
    }


    // Response type
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://xmlns.gemsystem.cz/OznameniOPojistencichZamestnavateleB2B")]
    [XmlRoot("oznameniOPojistencichZamestnavateleB2BOdpoved", Namespace = "http://xmlns.gemsystem.cz/OznameniOPojistencichZamestnavateleB2B", IsNullable = false)]
    public class OznameniOPojistencichZamestnavateleB2BBOdpovedTyp
    {
        private string korelaceZpravyField;
        private string textOdpovediField;
        private DokumentTyp dokumentField;
        private StavVyrizeniPozadavkuTyp stavVyrizeniPozadavkuField;
        public string korelaceZpravy { get { return this.korelaceZpravyField; } set { this.korelaceZpravyField = value; } }
        public string textOdpovedi { get { return this.textOdpovediField; } set { this.textOdpovediField = value; } }
        public DokumentTyp dokument { get { return this.dokumentField; } set { this.dokumentField = value; } }
        public StavVyrizeniPozadavkuTyp stavVyrizeniPozadavku { get { return this.stavVyrizeniPozadavkuField; } set { this.stavVyrizeniPozadavkuField = value; } }
    }

    #endregion

}
