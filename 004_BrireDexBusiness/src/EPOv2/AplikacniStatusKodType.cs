namespace EPOv2 {
    using System.Xml.Serialization;

    // Kód výsledku aplikačního statusu ČSSZ (IkrMessageTypes v1), který XKom1.Designer.cs používá.

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkrMessageTypes:v1")]
    public enum AplikacniStatusKodType {
        
        /// <remarks/>
        OK,
        
        /// <remarks/>
        CHYBA,
    }
}
