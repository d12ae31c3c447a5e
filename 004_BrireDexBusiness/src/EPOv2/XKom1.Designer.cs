namespace EPOv2 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkrMessageTypes:v1")]
    [System.Xml.Serialization.XmlRootAttribute("AplikacniStatus", Namespace="urn:cz:isvs:cssz:schemas:IkrMessageTypes:v1", IsNullable=false)]
    public partial class AplikacniStatusType {
        
        private AplikacniStatusKodType vysledekKodField;
        
        private VysledekDetailType[] vysledekDetailField;
        
        /// <remarks/>
        public AplikacniStatusKodType VysledekKod {
            get {
                return this.vysledekKodField;
            }
            set {
                this.vysledekKodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VysledekDetail")]
        public VysledekDetailType[] VysledekDetail {
            get {
                return this.vysledekDetailField;
            }
            set {
                this.vysledekDetailField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkrMessageTypes:v1")]
    public partial class VysledekDetailType {
        
        private string itemField;
        
        private ItemChoiceType itemElementNameField;
        
        private string popisField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ChybaSubKod", typeof(string), DataType="token")]
        [System.Xml.Serialization.XmlElementAttribute("VarovaniSubKod", typeof(string), DataType="token")]
        [System.Xml.Serialization.XmlElementAttribute("VysledekSubKod", typeof(string), DataType="token")]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        /// <remarks/>
        public string Popis {
            get {
                return this.popisField;
            }
            set {
                this.popisField = value;
            }
        }
    }
}
