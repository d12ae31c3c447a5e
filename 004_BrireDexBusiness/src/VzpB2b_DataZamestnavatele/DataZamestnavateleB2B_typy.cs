namespace VzpB2b_DataZamestnavatele {
    using System.Xml.Serialization;

    // Typy schématu VZP B2B (gemsystem), které soubory požadavku a odpovědi používají; schéma se s projektem
    // nedodává, hodnoty výčtů jsou odvozené.

    /// <summary>
    /// Stav vyřízení požadavku.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xmlns.gemsystem.cz/DataZamestnavateleB2B")]
    public enum stavVyrizeniPozadavkuTyp {
        
        /// <summary>
        /// Požadavek vyřízen.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        
        /// <summary>
        /// Požadavek nevyřízen: chyba v datech.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        /// <summary>
        /// Požadavek nevyřízen: chyba při zpracování.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("9")]
        Item9,
    }
}
