// Stand-in for the DOM of EldoS SecureBlackbox (SBXMLCore: TElXMLDOMNode, TElXMLDOMElement, TElXMLDOMDocument),
// kept over System.Xml.XmlDocument.
using System.IO;
using System.Xml;

namespace SBXMLCore
{
    /// <summary>
    /// A node of an XML document.
    /// </summary>
    public class TElXMLDOMNode
    {
        internal TElXMLDOMNode(XmlNode node)
        {
            Node = node;
        }

        /// <summary>
        /// The System.Xml node behind it.
        /// </summary>
        internal XmlNode Node { get; private set; }

        /// <summary>
        /// The document the node belongs to.
        /// </summary>
        internal XmlDocument OwnerDocument
        {
            get { return Node as XmlDocument ?? Node.OwnerDocument; }
        }
    }

    /// <summary>
    /// An element of an XML document.
    /// </summary>
    public class TElXMLDOMElement : TElXMLDOMNode
    {
        internal TElXMLDOMElement(XmlElement element) : base(element)
        {
        }
    }

    /// <summary>
    /// An XML document; white space is kept as read, so that a signature made over it holds for its text.
    /// </summary>
    public class TElXMLDOMDocument : TElXMLDOMNode
    {
        public TElXMLDOMDocument() : base(new XmlDocument { PreserveWhitespace = true })
        {
        }

        public TElXMLDOMElement DocumentElement
        {
            get { return OwnerDocument.DocumentElement == null ? null : new TElXMLDOMElement(OwnerDocument.DocumentElement); }
        }

        public string OuterXML
        {
            get { return OwnerDocument.OuterXml; }
        }

        public void LoadFromStream(Stream stream)
        {
            OwnerDocument.Load(stream);
        }

        /// <summary>
        /// Writes the document in UTF-8 as it stands (the charset and the indentation string are not used: UTF-8, no indentation).
        /// </summary>
        public void SaveToStream(Stream stream, int charset, string indentString)
        {
            OwnerDocument.Save(stream);
        }

        /// <summary>
        /// The element whose Id attribute has the value, or null.
        /// </summary>
        public TElXMLDOMElement GetElementByID(string id)
        {
            foreach (XmlElement element in OwnerDocument.GetElementsByTagName("*"))
            {
                if (element.GetAttribute("Id") == id || element.GetAttribute("ID") == id || element.GetAttribute("id") == id)
                {
                    return new TElXMLDOMElement(element);
                }
            }
            return null;
        }
    }
}
