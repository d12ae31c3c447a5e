namespace EPOv2 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkrMessageTypes:v2")]
    [System.Xml.Serialization.XmlRootAttribute("TrvaniDpnInfo", Namespace="urn:cz:isvs:cssz:schemas:IkrMessageTypes:v2", IsNullable=false)]
    public partial class TrvaniDpnInfoV2Type : NotifikaceAbstractV2Type {
        
        private ZamestnanecInfoSRcType zamestnanecField;
        
        private ZamestnaniInfoType zamestnaniField;
        
        private System.DateTime datumNeschopenOdField;
        
        private System.DateTime datumVystaveniKeDniField;
        
        private OsetrujiciLekarType lekarPotvrdilField;
        
        /// <remarks/>
        public ZamestnanecInfoSRcType Zamestnanec {
            get {
                return this.zamestnanecField;
            }
            set {
                this.zamestnanecField = value;
            }
        }
        
        /// <remarks/>
        public ZamestnaniInfoType Zamestnani {
            get {
                return this.zamestnaniField;
            }
            set {
                this.zamestnaniField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumNeschopenOd {
            get {
                return this.datumNeschopenOdField;
            }
            set {
                this.datumNeschopenOdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumVystaveniKeDni {
            get {
                return this.datumVystaveniKeDniField;
            }
            set {
                this.datumVystaveniKeDniField = value;
            }
        }
        
        /// <remarks/>
        public OsetrujiciLekarType LekarPotvrdil {
            get {
                return this.lekarPotvrdilField;
            }
            set {
                this.lekarPotvrdilField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkrMessageTypes:v2")]
    [System.Xml.Serialization.XmlRootAttribute("ZmenaDpnInfo", Namespace="urn:cz:isvs:cssz:schemas:IkrMessageTypes:v2", IsNullable=false)]
    public partial class ZmenaDpnInfoV2Type : NotifikaceAbstractV2Type {
        
        private ZamestnanecInfoSRcType zamestnanecField;
        
        private ZamestnaniInfoType zamestnaniField;
        
        private System.DateTime datumNeschopenOdField;
        
        private System.DateTime datumNeschopenDoField;
        
        private bool datumNeschopenDoFieldSpecified;
        
        private OsetrujiciLekarType lekarField;
        
        private UpresneniNeschopnostiInfoType upresneniNeschopnostiField;
        
        private AdresaDpnV2Type[] adresaMistaPobytuField;
        
        private VychazkyType[] vychazkyField;
        
        private ZmenaUdajeNaPripaduType[] zmenaAtributuField;

        /// <remarks/>
        public ZamestnanecInfoSRcType Zamestnanec {
            get {
                return this.zamestnanecField;
            }
            set {
                this.zamestnanecField = value;
            }
        }
        
        /// <remarks/>
        public ZamestnaniInfoType Zamestnani {
            get {
                return this.zamestnaniField;
            }
            set {
                this.zamestnaniField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumNeschopenOd {
            get {
                return this.datumNeschopenOdField;
            }
            set {
                this.datumNeschopenOdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumNeschopenDo {
            get {
                return this.datumNeschopenDoField;
            }
            set {
                this.datumNeschopenDoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumNeschopenDoSpecified {
            get {
                return this.datumNeschopenDoFieldSpecified;
            }
            set {
                this.datumNeschopenDoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public OsetrujiciLekarType Lekar {
            get {
                return this.lekarField;
            }
            set {
                this.lekarField = value;
            }
        }
        
        /// <remarks/>
        public UpresneniNeschopnostiInfoType UpresneniNeschopnosti {
            get {
                return this.upresneniNeschopnostiField;
            }
            set {
                this.upresneniNeschopnostiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AdresaMistaPobytu")]
        public AdresaDpnV2Type[] AdresaMistaPobytu {
            get {
                return this.adresaMistaPobytuField;
            }
            set {
                this.adresaMistaPobytuField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Vychazky")]
        public VychazkyType[] Vychazky {
            get {
                return this.vychazkyField;
            }
            set {
                this.vychazkyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ZmenaAtributu")]
        public ZmenaUdajeNaPripaduType[] ZmenaAtributu {
            get {
                return this.zmenaAtributuField;
            }
            set {
                this.zmenaAtributuField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkrMessageTypes:v2")]
    [System.Xml.Serialization.XmlRootAttribute("VznikDpnInfo", Namespace="urn:cz:isvs:cssz:schemas:IkrMessageTypes:v2", IsNullable=false)]
    public partial class VznikDpnInfoV2Type : NotifikaceAbstractV2Type {
        
        private ZamestnanecInfoSRcType zamestnanecField;
        
        private ZamestnaniInfoType zamestnaniField;
        
        private System.DateTime datumNeschopenOdField;
        
        private OsetrujiciLekarType lekarVystavilField;
        
        private UpresneniNeschopnostiInfoType upresneniNeschopnostiField;
        
        private AdresaDpnV2Type[] adresaMistaPobytuField;
        
        private VychazkyType[] vychazkyField;

        /// <remarks/>
        public ZamestnanecInfoSRcType Zamestnanec {
            get {
                return this.zamestnanecField;
            }
            set {
                this.zamestnanecField = value;
            }
        }
        
        /// <remarks/>
        public ZamestnaniInfoType Zamestnani {
            get {
                return this.zamestnaniField;
            }
            set {
                this.zamestnaniField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumNeschopenOd {
            get {
                return this.datumNeschopenOdField;
            }
            set {
                this.datumNeschopenOdField = value;
            }
        }
        
        /// <remarks/>
        public OsetrujiciLekarType LekarVystavil {
            get {
                return this.lekarVystavilField;
            }
            set {
                this.lekarVystavilField = value;
            }
        }
        

        /// <remarks/>
        public UpresneniNeschopnostiInfoType UpresneniNeschopnosti {
            get {
                return this.upresneniNeschopnostiField;
            }
            set {
                this.upresneniNeschopnostiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AdresaMistaPobytu")]
        public AdresaDpnV2Type[] AdresaMistaPobytu {
            get {
                return this.adresaMistaPobytuField;
            }
            set {
                this.adresaMistaPobytuField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Vychazky")]
        public VychazkyType[] Vychazky {
            get {
                return this.vychazkyField;
            }
            set {
                this.vychazkyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkrMessageTypes:v2")]
    [System.Xml.Serialization.XmlRootAttribute("VznikDpnOznam", Namespace="urn:cz:isvs:cssz:schemas:IkrMessageTypes:v2", IsNullable=false)]
    public partial class VznikDpnOznamV2Type : NotifikaceAbstractV2Type {
        
        private ZamestnanecInfoBezRcType zamestnanecField;
        
        private ZamestnaniInfoType zamestnaniField;
        
        private System.DateTime datumNeschopenOdField;

        /// <remarks/>
        public ZamestnanecInfoBezRcType Zamestnanec {
            get {
                return this.zamestnanecField;
            }
            set {
                this.zamestnanecField = value;
            }
        }
        
        /// <remarks/>
        public ZamestnaniInfoType Zamestnani {
            get {
                return this.zamestnaniField;
            }
            set {
                this.zamestnaniField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumNeschopenOd {
            get {
                return this.datumNeschopenOdField;
            }
            set {
                this.datumNeschopenOdField = value;
            }
        }
    }
}
