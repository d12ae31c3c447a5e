namespace EPO {
    using System.Xml.Serialization;

    // Typy schématu DZDPN20 (verze 1), které XDzdpn1.Designer.cs používá: stejné jako jejich dvojčata
    // v EPOv2 (XDet1.Designer.cs), jen v oboru názvů http://schemas.cssz.cz/nem/DZDPN20.

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.cssz.cz/nem/DZDPN20")]
    public partial class IntervalNotifikaciType {
        
        private System.DateTime datumOdField;
        
        private System.DateTime datumDoField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumOd {
            get {
                return this.datumOdField;
            }
            set {
                this.datumOdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumDo {
            get {
                return this.datumDoField;
            }
            set {
                this.datumDoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.cssz.cz/nem/DZDPN20")]
    public partial class ZamestnavatelType {
        
        private string vsField;
        
        /// <remarks/>
        public string VS {
            get {
                return this.vsField;
            }
            set {
                this.vsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.cssz.cz/nem/DZDPN20")]
    public partial class DzdpnTypeSENDER {
        
        private string emailNotifikaceField;
        
        private string iSDSreportField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EmailNotifikace {
            get {
                return this.emailNotifikaceField;
            }
            set {
                this.emailNotifikaceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ISDSreport {
            get {
                return this.iSDSreportField;
            }
            set {
                this.iSDSreportField = value;
            }
        }
    }
}
