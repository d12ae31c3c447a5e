namespace VzpB2b_PrehledPlatbyZamestnavatele {
    using System.Xml.Serialization;

    // Typy schématu VZP B2B (gemsystem), které soubory požadavku a odpovědi používají; schéma se s projektem
    // nedodává, hodnoty výčtů jsou odvozené.

    /// <summary>
    /// Typ subjektu, který požadavek podává.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xmlns.gemsystem.cz/PrehledPlatbyZamestnavateleB2B")]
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
    /// Přehled o platbě pojistného zaměstnavatele.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xmlns.gemsystem.cz/PrehledPlatbyZamestnavateleB2B")]
    public partial class prehledPlatbyZamestnavateleTyp {
        
        private prehledPlatbyZamestnavateleTypPrehled prehledField;
        
        /// <remarks/>
        public prehledPlatbyZamestnavateleTypPrehled prehled {
            get {
                return this.prehledField;
            }
            set {
                this.prehledField = value;
            }
        }
    }
    
    /// <summary>
    /// Stav vyřízení požadavku.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xmlns.gemsystem.cz/PrehledPlatbyZamestnavateleB2B")]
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
