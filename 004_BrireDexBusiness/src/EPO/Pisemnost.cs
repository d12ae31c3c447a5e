/*
 * Maps the EPO server's XML replies for XmlSerializer. A confirmation deserializes into Pisemnost:
 * each Podani child becomes a ct_podani in Items, and the name of the element that produced it
 * goes into ItemsElementName at the same index. The Cislo and Heslo attributes of Podani fill the
 * two strings of ct_podani. An error reply uses the separate Chyby root, whose Chyba children each
 * carry one Text. Only the elements and attributes declared here are read.
 */
namespace EPO {
    using System.Xml.Serialization;

    // Potvrzení podání EPO (MF): podepsaná písemnost, kterou server vrací po přijetí podání.
    // Schéma se s projektem nedodává; třídy nesou jen to, co čte EPOIF.GetInfoFromEPOPotvrzeniPodani.

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class Pisemnost {
        
        /// <summary>
        /// Every entry is a ct_podani, because Podani is the only choice declared on Items.
        /// </summary>
        private object[] itemsField;
        
        /// <summary>
        /// Runs parallel to itemsField: index i names the element that produced itemsField[i].
        /// </summary>
        private ItemsChoiceType[] itemsElementNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Podani", typeof(ct_podani))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items {
            // When Items is serialized, the serializer takes each entry's element name from
            // ItemsElementName, so both arrays must keep the same length and order.
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType[] ItemsElementName {
            // XmlIgnore keeps this array out of the XML. The serializer fills and reads it only
            // through the XmlChoiceIdentifier link on Items.
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemsChoiceType {
        
        /// <remarks/>
        Podani,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ct_podani {
        
        /// <summary>
        /// Filled from the Cislo attribute of Podani; it stays null when that attribute is absent.
        /// </summary>
        private string cisloField;
        
        /// <summary>
        /// Filled from the Heslo attribute of Podani; it stays null when that attribute is absent.
        /// </summary>
        private string hesloField;
        
        /// <summary>
        /// Podací číslo písemnosti.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Cislo {
            get {
                return this.cisloField;
            }
            set {
                this.cisloField = value;
            }
        }
        
        /// <summary>
        /// Heslo pro ověření stavu podání.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Heslo {
            get {
                return this.hesloField;
            }
            set {
                this.hesloField = value;
            }
        }
    }
    
    /// <summary>
    /// Chybová odpověď serveru EPO: &lt;Chyby&gt;&lt;Chyba&gt;&lt;Text&gt;…&lt;/Text&gt;&lt;/Chyba&gt;&lt;/Chyby&gt;.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class Chyby {
        
        /// <summary>
        /// Each Chyba child of Chyby becomes one entry, in document order.
        /// </summary>
        private ChybyChyba[] chybaField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Chyba")]
        public ChybyChyba[] Chyba {
            get {
                return this.chybaField;
            }
            set {
                this.chybaField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ChybyChyba {
        
        /// <summary>
        /// Read from the Text child element. The element name comes from the property name, since
        /// no attribute overrides it.
        /// </summary>
        private string textField;
        
        /// <remarks/>
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }
}
