namespace VzpB2b_OznameniUdajuZamestnavatele {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xmlns.gemsystem.cz/OznameniUdajuZamestnavateleB2B")]
    [System.Xml.Serialization.XmlRootAttribute("oznameniUdajuZamestnavateleB2BPozadavek", Namespace="http://xmlns.gemsystem.cz/OznameniUdajuZamestnavateleB2B", IsNullable=false)]
    public partial class OznameniUdajuZamestnavateleB2BPozadavekTyp {
        
        private string idZpravyField;
        
        private string idSubjektuField;
        
        private TypSubjektuTyp typSubjektuField;
        
        private string uzemniPracovisteField;
        
        private System.DateTime datumPodaniField;
        
        private bool datumPodaniFieldSpecified;
        
        private oznameniUdajuZamestnavateleTyp oznameniUdajuZamestnavateleField;
        
        /// <remarks/>
        public string idZpravy {
            get {
                return this.idZpravyField;
            }
            set {
                this.idZpravyField = value;
            }
        }
        
        /// <remarks/>
        public string idSubjektu {
            get {
                return this.idSubjektuField;
            }
            set {
                this.idSubjektuField = value;
            }
        }
        
        /// <remarks/>
        public TypSubjektuTyp typSubjektu {
            get {
                return this.typSubjektuField;
            }
            set {
                this.typSubjektuField = value;
            }
        }
        
        /// <remarks/>
        public string uzemniPracoviste {
            get {
                return this.uzemniPracovisteField;
            }
            set {
                this.uzemniPracovisteField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime datumPodani {
            get {
                return this.datumPodaniField;
            }
            set {
                this.datumPodaniField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool datumPodaniSpecified {
            get {
                return this.datumPodaniFieldSpecified;
            }
            set {
                this.datumPodaniFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public oznameniUdajuZamestnavateleTyp oznameniUdajuZamestnavatele {
            get {
                return this.oznameniUdajuZamestnavateleField;
            }
            set {
                this.oznameniUdajuZamestnavateleField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xmlns.gemsystem.cz/OznameniUdajuZamestnavateleB2B")]
    public partial class DokumentTyp {
        private string nazevField;
        
        private string mimeField;
        
        private byte[] obsahField;
        
        /// <remarks/>
        public string nazev {
            get {
                return this.nazevField;
            }
            set {
                this.nazevField = value;
            }
        }
        
        /// <remarks/>
        public string mime {
            get {
                return this.mimeField;
            }
            set {
                this.mimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] obsah {
            get {
                return this.obsahField;
            }
            set {
                this.obsahField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xmlns.gemsystem.cz/OznameniUdajuZamestnavateleB2B")]
    public partial class bankovniSpojeniTyp {
        
        private bankovniSpojeniTypPredcisliUctu predcisliUctuField;
        
        private bankovniSpojeniTypCisloUctu cisloUctuField;
        
        private bankovniSpojeniTypKodBanky kodBankyField;
        
        private bankovniSpojeniTypSS ssField;
        
        /// <remarks/>
        public bankovniSpojeniTypPredcisliUctu predcisliUctu {
            get {
                return this.predcisliUctuField;
            }
            set {
                this.predcisliUctuField = value;
            }
        }
        
        /// <remarks/>
        public bankovniSpojeniTypCisloUctu cisloUctu {
            get {
                return this.cisloUctuField;
            }
            set {
                this.cisloUctuField = value;
            }
        }
        
        /// <remarks/>
        public bankovniSpojeniTypKodBanky kodBanky {
            get {
                return this.kodBankyField;
            }
            set {
                this.kodBankyField = value;
            }
        }
        
        /// <remarks/>
        public bankovniSpojeniTypSS SS {
            get {
                return this.ssField;
            }
            set {
                this.ssField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xmlns.gemsystem.cz/OznameniUdajuZamestnavateleB2B")]
    public partial class fyzickaOsobaTyp {
        
        private string prijmeniField;
        private string jmenoField;
        private string rodneCisloField;
        private adresaTyp adresaOsobyField;
        
        /// <remarks/>
        public string prijmeni {
            get {
                return this.prijmeniField;
            }
            set {
                this.prijmeniField = value;
            }
        }
        
        /// <remarks/>
        public string jmeno {
            get {
                return this.jmenoField;
            }
            set {
                this.jmenoField = value;
            }
        }
        
        /// <remarks/>
        public string rodneCislo {
            get {
                return this.rodneCisloField;
            }
            set {
                this.rodneCisloField = value;
            }
        }
        
        /// <remarks/>
        public adresaTyp adresaOsoby {
            get {
                return this.adresaOsobyField;
            }
            set {
                this.adresaOsobyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xmlns.gemsystem.cz/OznameniUdajuZamestnavateleB2B")]
    public partial class oznameniUdajuZamestnavateleTypOznameni {
        private string icoField;
        private string nazevField;
        private string obchodniNazevField;
        private string pravniFormaField;
        private pravniSubjektivitaTyp pravniSubjektivitaField;
        private fyzickaOsobaTyp fyzickaOsobaField;
        private adresaTyp adresaSidlaField;
        private oznameniUdajuZamestnavateleTypOznameniTelefon telefonField;
        private oznameniUdajuZamestnavateleTypOznameniFax faxField;
        private bankovniSpojeniTyp bankovniSpojeniField;
        private oznameniUdajuZamestnavateleTypOznameniDenSplatnosti denSplatnostiField;
        private string zmenaOdField;
        
        /// <remarks/>
        public string ico {
            get {
                return this.icoField;
            }
            set {
                this.icoField = value;
            }
        }
        
        /// <remarks/>
        public string nazev {
            get {
                return this.nazevField;
            }
            set {
                this.nazevField = value;
            }
        }
        
        /// <remarks/>
        public string obchodniNazev {
            get {
                return this.obchodniNazevField;
            }
            set {
                this.obchodniNazevField = value;
            }
        }
        
        /// <remarks/>
        public string pravniForma {
            get {
                return this.pravniFormaField;
            }
            set {
                this.pravniFormaField = value;
            }
        }
        
        /// <remarks/>
        public pravniSubjektivitaTyp pravniSubjektivita {
            get {
                return this.pravniSubjektivitaField;
            }
            set {
                this.pravniSubjektivitaField = value;
            }
        }
        
        /// <remarks/>
        public fyzickaOsobaTyp fyzickaOsoba {
            get {
                return this.fyzickaOsobaField;
            }
            set {
                this.fyzickaOsobaField = value;
            }
        }
        
        /// <remarks/>
        public adresaTyp adresaSidla {
            get {
                return this.adresaSidlaField;
            }
            set {
                this.adresaSidlaField = value;
            }
        }
        
        /// <remarks/>
        public oznameniUdajuZamestnavateleTypOznameniTelefon telefon {
            get {
                return this.telefonField;
            }
            set {
                this.telefonField = value;
            }
        }
        
        /// <remarks/>
        public oznameniUdajuZamestnavateleTypOznameniFax fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }
        
        /// <remarks/>
        public bankovniSpojeniTyp bankovniSpojeni {
            get {
                return this.bankovniSpojeniField;
            }
            set {
                this.bankovniSpojeniField = value;
            }
        }
        
        /// <remarks/>
        public oznameniUdajuZamestnavateleTypOznameniDenSplatnosti denSplatnosti {
            get {
                return this.denSplatnostiField;
            }
            set {
                this.denSplatnostiField = value;
            }
        }
        
        /// <remarks/>
        public string zmenaOd {
            get {
                return this.zmenaOdField;
            }
            set {
                this.zmenaOdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xmlns.gemsystem.cz/OznameniUdajuZamestnavateleB2B")]
    [System.Xml.Serialization.XmlRootAttribute("oznameniUdajuZamestnavateleB2BOdpoved", Namespace="http://xmlns.gemsystem.cz/OznameniUdajuZamestnavateleB2B", IsNullable=false)]
    public partial class OznameniUdajuZamestnavateleB2BBOdpovedTyp {
        private string korelaceZpravyField;
        
        private string textOdpovediField;
        
        private DokumentTyp dokumentField;
        
        private StavVyrizeniPozadavkuTyp stavVyrizeniPozadavkuField;
        
        /// <remarks/>
        public string korelaceZpravy {
            get {
                return this.korelaceZpravyField;
            }
            set {
                this.korelaceZpravyField = value;
            }
        }
        
        /// <remarks/>
        public string textOdpovedi {
            get {
                return this.textOdpovediField;
            }
            set {
                this.textOdpovediField = value;
            }
        }
        
        /// <remarks/>
        public DokumentTyp dokument {
            get {
                return this.dokumentField;
            }
            set {
                this.dokumentField = value;
            }
        }
        
        /// <remarks/>
        public StavVyrizeniPozadavkuTyp stavVyrizeniPozadavku {
            get {
                return this.stavVyrizeniPozadavkuField;
            }
            set {
                this.stavVyrizeniPozadavkuField = value;
            }
        }
    }
}
