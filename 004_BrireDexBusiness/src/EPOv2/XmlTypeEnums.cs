using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace EPOv2
{
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkrMessageTypes:v1", IncludeInSchema=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    public enum ItemChoiceType {
        
        /// <remarks/>
        ChybaSubKod,
        
        /// <remarks/>
        VarovaniSubKod,
        
        /// <remarks/>
        VysledekSubKod,
    }
}

namespace EPOv2
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.cssz.cz/baseTypes")]
    public enum PriznakType {
        
        /// <remarks/>
        A,
        
        /// <remarks/>
        N,
    }

}

namespace EPOv2
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkrMessageTypes:v1")]
    [System.SerializableAttribute()]
    public enum KodDruhuNemociType {
        
        /// <remarks/>
        URZ,
        
        /// <remarks/>
        NEM,
    }

}

namespace EPOv2
{    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkrMessageTypes:v2")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    public enum ZmenaUdajeNaPripaduType {
        
        /// <remarks/>
        datumNeschopenOd,
        
        /// <remarks/>
        datumNeschopenDo,
        
        /// <remarks/>
        adresaMistaPobytu,
        
        /// <remarks/>
        vychazky,
        
        /// <remarks/>
        lekar,
        
        /// <remarks/>
        upresneniNeschopnosti,
    }
}
