namespace VzpB2b_OznameniUdajuZamestnavatele {
    using System.Xml.Serialization;

    // Typy schématu VZP B2B (gemsystem), které soubory požadavku a odpovědi používají; schéma se s projektem
    // nedodává, hodnoty výčtů jsou odvozené.

    /// <summary>
    /// Typ subjektu, který požadavek podává.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xmlns.gemsystem.cz/OznameniUdajuZamestnavateleB2B")]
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
    /// Oznámení změny údajů zaměstnavatele.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xmlns.gemsystem.cz/OznameniUdajuZamestnavateleB2B")]
    public partial class oznameniUdajuZamestnavateleTyp {
        
        private oznameniUdajuZamestnavateleTypOznameni oznameniField;
        
        /// <remarks/>
        public oznameniUdajuZamestnavateleTypOznameni oznameni {
            get {
                return this.oznameniField;
            }
            set {
                this.oznameniField = value;
            }
        }
    }
    
    /// <summary>
    /// Adresa.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xmlns.gemsystem.cz/OznameniUdajuZamestnavateleB2B")]
    public partial class adresaTyp {
        
        private string uliceField;
        
        private string obecField;
        
        private string pscField;
        
        /// <remarks/>
        public string ulice {
            get {
                return this.uliceField;
            }
            set {
                this.uliceField = value;
            }
        }
        
        /// <remarks/>
        public string obec {
            get {
                return this.obecField;
            }
            set {
                this.obecField = value;
            }
        }
        
        /// <remarks/>
        public string psc {
            get {
                return this.pscField;
            }
            set {
                this.pscField = value;
            }
        }
    }
    
    /// <summary>
    /// Právní subjektivita zaměstnavatele.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xmlns.gemsystem.cz/OznameniUdajuZamestnavateleB2B")]
    public enum pravniSubjektivitaTyp {
        
        /// <summary>
        /// Fyzická osoba.
        /// </summary>
        FO,
        
        /// <summary>
        /// Právnická osoba.
        /// </summary>
        PO,
    }
    
    /// <summary>
    /// Předčíslí účtu.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xmlns.gemsystem.cz/OznameniUdajuZamestnavateleB2B")]
    public partial class bankovniSpojeniTypPredcisliUctu {
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <summary>
    /// Číslo účtu.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xmlns.gemsystem.cz/OznameniUdajuZamestnavateleB2B")]
    public partial class bankovniSpojeniTypCisloUctu {
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <summary>
    /// Kód banky.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xmlns.gemsystem.cz/OznameniUdajuZamestnavateleB2B")]
    public partial class bankovniSpojeniTypKodBanky {
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <summary>
    /// Specifický symbol.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xmlns.gemsystem.cz/OznameniUdajuZamestnavateleB2B")]
    public partial class bankovniSpojeniTypSS {
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <summary>
    /// Telefon.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xmlns.gemsystem.cz/OznameniUdajuZamestnavateleB2B")]
    public partial class oznameniUdajuZamestnavateleTypOznameniTelefon {
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <summary>
    /// Fax.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xmlns.gemsystem.cz/OznameniUdajuZamestnavateleB2B")]
    public partial class oznameniUdajuZamestnavateleTypOznameniFax {
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <summary>
    /// Den splatnosti mezd.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xmlns.gemsystem.cz/OznameniUdajuZamestnavateleB2B")]
    public partial class oznameniUdajuZamestnavateleTypOznameniDenSplatnosti {
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <summary>
    /// Stav vyřízení požadavku.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xmlns.gemsystem.cz/OznameniUdajuZamestnavateleB2B")]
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
