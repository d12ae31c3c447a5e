namespace VzpB2b_WSSAdapter {
    using System.Xml.Serialization;

    // Zprávy webových služeb VZP B2B pro výměnu souborových zpráv (WSS: odeslání, avízo, příjem a potvrzení).
    // Schéma se s projektem nedodává: názvy kořenů jsou názvy typů bez "Typ" (tak je VZPIF hledá), ostatní
    // názvy elementů jsou odvozené.

    /// <summary>
    /// Jeden odesílaný požadavek.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gem.com/b2b/wss/2")]
    public partial class PozadavekTyp {
        
        /// <summary>
        /// Pořadí požadavku v odesílané dávce.
        /// </summary>
        public string poradiPozadavku { get; set; }
        
        /// <summary>
        /// XML požadavku v UTF-8.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] obsahZpravy { get; set; }
    }
    
    /// <summary>
    /// Odeslání zpráv.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gem.com/b2b/wss/2")]
    [System.Xml.Serialization.XmlRootAttribute("odeslaniZpravPozadavek", Namespace="http://www.gem.com/b2b/wss/2", IsNullable=false)]
    public partial class OdeslaniZpravPozadavekTyp {
        
        /// <summary>
        /// Služba, které zprávy patří (např. PrehledPlatbyZamestnavateleB2B).
        /// </summary>
        public string typZpravy { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("pozadavek")]
        public PozadavekTyp[] pozadavek { get; set; }
    }
    
    /// <summary>
    /// Přijetí jednoho požadavku: pod identifikátorem odpovědi bude odpověď VZP k vyzvednutí.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gem.com/b2b/wss/2")]
    public partial class OdpovedTyp {
        
        /// <remarks/>
        public string poradiPozadavku { get; set; }
        
        /// <remarks/>
        public string idOdpovedi { get; set; }
    }
    
    /// <summary>
    /// Odpověď na odeslání zpráv.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gem.com/b2b/wss/2")]
    [System.Xml.Serialization.XmlRootAttribute("odeslaniZpravOdpoved", Namespace="http://www.gem.com/b2b/wss/2", IsNullable=false)]
    public partial class OdeslaniZpravOdpovedTyp {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("odpoved")]
        public OdpovedTyp[] odpoved { get; set; }
    }
    
    /// <summary>
    /// Avízo: dotaz na odpovědi připravené k vyzvednutí.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gem.com/b2b/wss/2")]
    [System.Xml.Serialization.XmlRootAttribute("avizoPozadavek", Namespace="http://www.gem.com/b2b/wss/2", IsNullable=false)]
    public partial class AvizoPozadavekTyp {
    }
    
    /// <summary>
    /// Identifikátory odpovědí připravených k vyzvednutí.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gem.com/b2b/wss/2")]
    [System.Xml.Serialization.XmlRootAttribute("avizoOdpoved", Namespace="http://www.gem.com/b2b/wss/2", IsNullable=false)]
    public partial class AvizoOdpovedTyp {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("idOdpovedi")]
        public string[] idOdpovedi { get; set; }
    }
    
    /// <summary>
    /// Příjem zpráv: vyzvednutí odpovědí.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gem.com/b2b/wss/2")]
    [System.Xml.Serialization.XmlRootAttribute("prijemZpravPozadavek", Namespace="http://www.gem.com/b2b/wss/2", IsNullable=false)]
    public partial class PrijemZpravPozadavekTyp {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("idOdpovedi")]
        public string[] idOdpovedi { get; set; }
    }
    
    /// <summary>
    /// Jedna vyzvednutá odpověď.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gem.com/b2b/wss/2")]
    public partial class ZpravaTyp {
        
        /// <remarks/>
        public string idOdpovedi { get; set; }
        
        /// <remarks/>
        public string typZpravy { get; set; }
        
        /// <summary>
        /// XML odpovědi v UTF-8.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] obsahZpravy { get; set; }
    }
    
    /// <summary>
    /// Vyzvednuté odpovědi.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gem.com/b2b/wss/2")]
    [System.Xml.Serialization.XmlRootAttribute("prijemZpravOdpoved", Namespace="http://www.gem.com/b2b/wss/2", IsNullable=false)]
    public partial class PrijemZpravOdpovedTyp {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("zprava")]
        public ZpravaTyp[] zprava { get; set; }
    }
    
    /// <summary>
    /// Potvrzení vyzvednutí odpovědí (VZP je pak z avíza vyřadí).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gem.com/b2b/wss/2")]
    [System.Xml.Serialization.XmlRootAttribute("potvrzeniZpravPozadavek", Namespace="http://www.gem.com/b2b/wss/2", IsNullable=false)]
    public partial class PotvrzeniZpravPozadavekTyp {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("idOdpovedi")]
        public string[] idOdpovedi { get; set; }
    }
    
    /// <summary>
    /// Odpověď na potvrzení.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gem.com/b2b/wss/2")]
    [System.Xml.Serialization.XmlRootAttribute("potvrzeniZpravOdpoved", Namespace="http://www.gem.com/b2b/wss/2", IsNullable=false)]
    public partial class PotvrzeniZpravOdpovedTyp {
    }
}
