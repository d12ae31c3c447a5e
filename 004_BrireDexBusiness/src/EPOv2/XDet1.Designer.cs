namespace EPOv2 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.cssz.cz/nem/DZDPN20-V2")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.cssz.cz/nem/DZDPN20-V2")]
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.cssz.cz/nem/DZDPN20-V2")]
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.cssz.cz/nem/DZDPN20-V2")]
    [System.Xml.Serialization.XmlRootAttribute("DZDPNOdpoved", Namespace="http://schemas.cssz.cz/nem/DZDPN20-V2", IsNullable=false)]
    public partial class DzdpnOdpovedType {
        
        private ZamestnavatelType zamestnavatelField;
        
        private IntervalNotifikaciType intervalNotifikaciField;
        
        private NotifikaceAbstractV2Type[] notifikaceField;
        
        private string verzeField;
        
        public DzdpnOdpovedType() {
            this.verzeField = "2020.1";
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
        [System.Xml.Serialization.XmlArrayItemAttribute("StornoDpnInfo", typeof(StornoDpnInfoV2Type), Namespace="urn:cz:isvs:cssz:schemas:IkrMessageTypes:v2", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("TrvaniDpnInfo", typeof(TrvaniDpnInfoV2Type), Namespace="urn:cz:isvs:cssz:schemas:IkrMessageTypes:v2", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("UkonceniDpnInfo", typeof(UkonceniDpnInfoV2Type), Namespace="urn:cz:isvs:cssz:schemas:IkrMessageTypes:v2", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("VznikDpnInfo", typeof(VznikDpnInfoV2Type), Namespace="urn:cz:isvs:cssz:schemas:IkrMessageTypes:v2", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ZmenaDpnInfo", typeof(ZmenaDpnInfoV2Type), Namespace="urn:cz:isvs:cssz:schemas:IkrMessageTypes:v2", IsNullable=false)]
        public NotifikaceAbstractV2Type[] Notifikace {
            get {
                return this.notifikaceField;
            }
            set {
                this.notifikaceField = value;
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
}
