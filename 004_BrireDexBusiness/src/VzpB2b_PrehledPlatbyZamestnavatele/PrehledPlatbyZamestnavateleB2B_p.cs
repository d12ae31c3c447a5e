namespace VzpB2b_PrehledPlatbyZamestnavatele {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xmlns.gemsystem.cz/PrehledPlatbyZamestnavateleB2B")]
    [System.Xml.Serialization.XmlRootAttribute("prehledPlatbyZamestnavateleB2BPozadavek", Namespace="http://xmlns.gemsystem.cz/PrehledPlatbyZamestnavateleB2B", IsNullable=false)]
    public partial class prehledPlatbyZamestnavateleB2BPozadavekTyp {
        
        private string idZpravyField;
        
        private string idSubjektuField;
        
        private TypSubjektuTyp typSubjektuField;
        
        private string uzemniPracovisteField;
        
        private System.DateTime datumPodaniField;
        
        private bool datumPodaniFieldSpecified;
        
        private prehledPlatbyZamestnavateleTyp prehledPlatbyZamestnavateleField;
        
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
        public prehledPlatbyZamestnavateleTyp prehledPlatbyZamestnavatele {
            get {
                return this.prehledPlatbyZamestnavateleField;
            }
            set {
                this.prehledPlatbyZamestnavateleField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xmlns.gemsystem.cz/PrehledPlatbyZamestnavateleB2B")]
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xmlns.gemsystem.cz/PrehledPlatbyZamestnavateleB2B")]
    public partial class prehledPlatbyZamestnavateleTypPrehled {
        private string mesicField;
        
        private string rokField;
        
        private string pocetZamestnancuField;
        
        private float soucetZakladuField;
        
        private float soucetPojistnehoField;
        
        private System.DateTime datumSplatnostiField;
        
        private System.DateTime datumPredaniField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string mesic {
            get {
                return this.mesicField;
            }
            set {
                this.mesicField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string rok {
            get {
                return this.rokField;
            }
            set {
                this.rokField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string pocetZamestnancu {
            get {
                return this.pocetZamestnancuField;
            }
            set {
                this.pocetZamestnancuField = value;
            }
        }
        
        /// <remarks/>
        public float soucetZakladu {
            get {
                return this.soucetZakladuField;
            }
            set {
                this.soucetZakladuField = value;
            }
        }
        
        /// <remarks/>
        public float soucetPojistneho {
            get {
                return this.soucetPojistnehoField;
            }
            set {
                this.soucetPojistnehoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime datumSplatnosti {
            get {
                return this.datumSplatnostiField;
            }
            set {
                this.datumSplatnostiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime datumPredani {
            get {
                return this.datumPredaniField;
            }
            set {
                this.datumPredaniField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xmlns.gemsystem.cz/PrehledPlatbyZamestnavateleB2B")]
    [System.Xml.Serialization.XmlRootAttribute("prehledPlatbyZamestnavateleB2BOdpoved", Namespace="http://xmlns.gemsystem.cz/PrehledPlatbyZamestnavateleB2B", IsNullable=false)]
    public partial class prehledPlatbyZamestnavateleB2BOdpovedTyp {
        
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
