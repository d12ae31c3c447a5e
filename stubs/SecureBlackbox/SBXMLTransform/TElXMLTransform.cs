// Stand-in for the transforms of EldoS SecureBlackbox (SBXMLTransform): each becomes the System.Security.Cryptography.Xml
// transform of the same algorithm when TElXMLSigner signs.
using System.Collections.Generic;
using System.Security.Cryptography.Xml;
using System.Xml;
using SBXMLCore;

namespace SBXMLTransform
{
    /// <summary>
    /// A transform of a signature reference.
    /// </summary>
    public abstract class TElXMLTransform
    {
        /// <summary>
        /// The data the transform gave.
        /// </summary>
        public byte[] TransformedData { get; set; }

        /// <summary>
        /// The ds:Transform element of the transform in a loaded signature; the stand-in only writes signatures,
        /// so there is none.
        /// </summary>
        public TElXMLDOMNode XMLElement
        {
            get { return null; }
        }

        /// <summary>
        /// The System.Security.Cryptography.Xml transform that does the same.
        /// </summary>
        internal abstract Transform CreateTransform();
    }

    /// <summary>
    /// Enveloped signature transform: the signature leaves out its own element.
    /// </summary>
    public class TElXMLEnvelopedSignatureTransform : TElXMLTransform
    {
        internal override Transform CreateTransform()
        {
            return new XmlDsigEnvelopedSignatureTransform();
        }
    }

    /// <summary>
    /// Canonical XML 1.0 without comments.
    /// </summary>
    public class TElXMLC14NTransform : TElXMLTransform
    {
        internal override Transform CreateTransform()
        {
            return new XmlDsigC14NTransform();
        }
    }

    /// <summary>
    /// XPath filter: only the nodes for which the expression is true are signed.
    /// </summary>
    public class TElXMLXPathTransform : TElXMLTransform
    {
        public TElXMLXPathTransform()
        {
            NamespaceMap = new TElXMLNamespaceMap();
        }

        public string XPath { get; set; }

        /// <summary>
        /// The prefixes the expression uses.
        /// </summary>
        public TElXMLNamespaceMap NamespaceMap { get; private set; }

        internal override Transform CreateTransform()
        {
            var document = new XmlDocument();
            XmlElement element = document.CreateElement("XPath", SignedXml.XmlDsigNamespaceUrl);
            foreach (KeyValuePair<string, string> item in NamespaceMap.Items)
            {
                element.SetAttribute("xmlns:" + item.Key, item.Value);
            }
            element.InnerText = XPath;

            var transform = new XmlDsigXPathTransform();
            transform.LoadInnerXml(element.SelectNodes("."));
            return transform;
        }
    }

    /// <summary>
    /// Prefixes and namespaces of an XPath expression.
    /// </summary>
    public class TElXMLNamespaceMap
    {
        internal readonly List<KeyValuePair<string, string>> Items = new List<KeyValuePair<string, string>>();

        public void AddNamespace(string prefix, string uri)
        {
            Items.Add(new KeyValuePair<string, string>(prefix, uri));
        }
    }

    /// <summary>
    /// The transforms of a reference, in order.
    /// </summary>
    public class TElXMLTransformChain
    {
        internal readonly List<TElXMLTransform> Items = new List<TElXMLTransform>();

        public void Add(TElXMLTransform transform)
        {
            Items.Add(transform);
        }
    }
}
