using System.IO;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace ZallaDor.Framework.Common.Security
{
    /// <summary>
    /// Kanonizace (C14N bez komentářů) jednoho elementu dokumentu, vybraného výrazem XPath.
    /// Element se kanonizuje jako podmnožina dokumentu: nese i deklarace jmenných prostorů zděděné od předků.
    /// </summary>
    public class XmlCanonicalizer
    {
        private readonly XmlNamespaceManager m_namespaceManager;

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="namespaceManager">Prefixy jmenných prostorů použité ve výrazech XPath.</param>
        public XmlCanonicalizer(XmlNamespaceManager namespaceManager)
        {
            m_namespaceManager = namespaceManager;
        }

        /// <summary>
        /// Kanonický tvar posledního zpracovaného elementu (UTF-8 text).
        /// </summary>
        public string Xml { get; private set; }

        /// <summary>
        /// Kanonizuje element, který vybere <paramref name="xpath"/>; výsledek je v <see cref="Xml"/>.
        /// </summary>
        /// <param name="document">Dokument.</param>
        /// <param name="xpath">Výraz XPath vybírající element.</param>
        /// <exception cref="XmlException">Výraz nevybral žádný element.</exception>
        public void Process(XmlDocument document, string xpath)
        {
            var element = document.SelectSingleNode(xpath, m_namespaceManager) as XmlElement;
            if (element == null)
            {
                throw new XmlException(string.Format("Element '{0}' nebyl v dokumentu nalezen.", xpath));
            }

            var subset = new XmlDocument { PreserveWhitespace = true };
            var copy = (XmlElement)subset.ImportNode(element, true);
            subset.AppendChild(copy);

            // deklarace jmenných prostorů zděděné od předků (nejbližší předek má přednost)
            for (XmlNode parent = element.ParentNode; parent is XmlElement; parent = parent.ParentNode)
            {
                foreach (XmlAttribute attribute in parent.Attributes)
                {
                    if (attribute.NamespaceURI == "http://www.w3.org/2000/xmlns/" && !copy.HasAttribute(attribute.Name))
                    {
                        copy.SetAttributeNode((XmlAttribute)subset.ImportNode(attribute, true));
                    }
                }
            }

            var transform = new XmlDsigC14NTransform(false);
            transform.LoadInput(subset);
            using (var output = (Stream)transform.GetOutput(typeof(Stream)))
            using (var reader = new StreamReader(output, System.Text.Encoding.UTF8))
            {
                Xml = reader.ReadToEnd();
            }
        }
    }
}
