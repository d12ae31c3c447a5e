namespace VzpB2b_VyuctovaniZamestnavatele {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xmlns.gemsystem.cz/VyuctovaniZamestnavateleB2B")]
    [System.Xml.Serialization.XmlRootAttribute("vyuctovaniZamestnavateleB2BPozadavek", Namespace="http://xmlns.gemsystem.cz/VyuctovaniZamestnavateleB2B", IsNullable=false)]
    public partial class VyuctovaniZamestnavateleB2BPozadavekTyp {
        
        private string idZpravyField;
        
        private string idSubjektuField;
        
        private TypSubjektuTyp typSubjektuField;
        
        private string uzemniPracovisteField;
        
        private System.DateTime datumPodaniField;
        
        private bool datumPodaniFieldSpecified;
        
        private VyuctovaniZamestnavateleTyp vyuctovaniZamestnavateleField;
        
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
        public VyuctovaniZamestnavateleTyp vyuctovaniZamestnavatele {
            get {
                return this.vyuctovaniZamestnavateleField;
            }
            set {
                this.vyuctovaniZamestnavateleField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xmlns.gemsystem.cz/VyuctovaniZamestnavateleB2B")]
    public partial class VyuctovaniZamestnavateleTyp {
        
        private System.DateTime vyuctovatKeDniField;
        
        private VyuctovaniZamestnavateleTypFormatVystupu formatVystupuField;
        
        private VyuctovaniZamestnavateleTypFormaPredani formaPredaniField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime vyuctovatKeDni {
            get {
                return this.vyuctovatKeDniField;
            }
            set {
                this.vyuctovatKeDniField = value;
            }
        }
        
        /// <remarks/>
        public VyuctovaniZamestnavateleTypFormatVystupu formatVystupu {
            get {
                return this.formatVystupuField;
            }
            set {
                this.formatVystupuField = value;
            }
        }
        
        /// <remarks/>
        public VyuctovaniZamestnavateleTypFormaPredani formaPredani {
            get {
                return this.formaPredaniField;
            }
            set {
                this.formaPredaniField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xmlns.gemsystem.cz/VyuctovaniZamestnavateleB2B")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xmlns.gemsystem.cz/VyuctovaniZamestnavateleB2B")]
    [System.Xml.Serialization.XmlRootAttribute("vyuctovaniZamestnavateleB2BOdpoved", Namespace="http://xmlns.gemsystem.cz/VyuctovaniZamestnavateleB2B", IsNullable=false)]
    public partial class VyuctovaniZamestnavateleB2BOdpovedTyp {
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
