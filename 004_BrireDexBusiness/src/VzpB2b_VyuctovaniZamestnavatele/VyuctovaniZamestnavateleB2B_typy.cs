namespace VzpB2b_VyuctovaniZamestnavatele {
    using System.Xml.Serialization;

    // Typy schématu VZP B2B (gemsystem), které soubory požadavku a odpovědi používají; schéma se s projektem
    // nedodává, hodnoty výčtů jsou odvozené.

    /// <summary>
    /// Typ subjektu, který požadavek podává.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xmlns.gemsystem.cz/VyuctovaniZamestnavateleB2B")]
    public enum TypSubjektuTyp {
        
        /// <summary>
        /// Zaměstnavatel.
        /// </summary>
        Z,
        
        /// <summary>
        /// Poskytovatel zdravotních služeb.
        /// </summary>
        P,
    }
    
    /// <summary>
    /// Formát výstupu vyúčtování.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xmlns.gemsystem.cz/VyuctovaniZamestnavateleB2B")]
    public enum VyuctovaniZamestnavateleTypFormatVystupu {
        
        /// <summary>
        /// Vyúčtování jako dokument PDF.
        /// </summary>
        PDF,
        
        /// <summary>
        /// Vyúčtování jako data XML.
        /// </summary>
        XML,
    }
    
    /// <summary>
    /// Forma předání vyúčtování.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xmlns.gemsystem.cz/VyuctovaniZamestnavateleB2B")]
    public enum VyuctovaniZamestnavateleTypFormaPredani {
        
        /// <summary>
        /// Odpovědí služby B2B.
        /// </summary>
        B2B,
        
        /// <summary>
        /// Poštou.
        /// </summary>
        POSTA,
    }
    
    /// <summary>
    /// Stav vyřízení požadavku.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xmlns.gemsystem.cz/VyuctovaniZamestnavateleB2B")]
    public enum StavVyrizeniPozadavkuTyp {
        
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
