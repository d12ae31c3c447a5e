namespace EPO {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.cssz.cz/nem/DZDPN20")]
    [System.Xml.Serialization.XmlRootAttribute("DZDPN", Namespace="http://schemas.cssz.cz/nem/DZDPN20", IsNullable=false)]
    public partial class DzdpnType {
        
        private DzdpnTypeVENDOR vENDORField;
        
        private DzdpnTypeSENDER sENDERField;
        
        private ZamestnavatelType zamestnavatelField;
        
        private IntervalNotifikaciType intervalNotifikaciField;
        
        private byte[] sifrovaciCertifikatField;
        
        private string verzeField;
        
        public DzdpnType() {
            this.verzeField = "2020.0";
        }
        
        /// <remarks/>
        public DzdpnTypeVENDOR VENDOR {
            get {
                return this.vENDORField;
            }
            set {
                this.vENDORField = value;
            }
        }
        
        /// <remarks/>
        public DzdpnTypeSENDER SENDER {
            get {
                return this.sENDERField;
            }
            set {
                this.sENDERField = value;
            }
        }
        
        /// <remarks/>
        public ZamestnavatelType Zamestnavatel {
            get {
                return this.zamestnavatelField;
            }
            set {
                this.zamestnavatelField = value;
            }
        }
        
        /// <remarks/>
        public IntervalNotifikaciType IntervalNotifikaci {
            get {
                return this.intervalNotifikaciField;
            }
            set {
                this.intervalNotifikaciField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] SifrovaciCertifikat {
            get {
                return this.sifrovaciCertifikatField;
            }
            set {
                this.sifrovaciCertifikatField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string verze {
            get {
                return this.verzeField;
            }
            set {
                this.verzeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.cssz.cz/nem/DZDPN20")]
    public partial class DzdpnTypeVENDOR {
        
        private string productNameField;
        
        private string productVersionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string productName {
            get {
                return this.productNameField;
            }
            set {
                this.productNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string productVersion {
            get {
                return this.productVersionField;
            }
            set {
                this.productVersionField = value;
            }
        }
    }
}
