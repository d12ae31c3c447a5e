// Stand-in for the references and key info of EldoS SecureBlackbox (SBXMLSec: TElXMLReference, TElXMLReferenceList,
// TElXMLKeyInfoX509Data), read by TElXMLSigner.
using System.Collections.Generic;
using SBX509;
using SBXMLCore;
using SBXMLTransform;

namespace SBXMLSec
{
    /// <summary>
    /// A reference of a signature: what is signed (URI and the node it stands for), its transforms and digest.
    /// </summary>
    public class TElXMLReference
    {
        public TElXMLReference()
        {
            TransformChain = new TElXMLTransformChain();
        }

        /// <summary>
        /// Digest method (SecureBlackbox's xdm* constants).
        /// </summary>
        public short DigestMethod { get; set; }

        public string URI { get; set; }

        /// <summary>
        /// The node the URI stands for (with URI "" the document of the node).
        /// </summary>
        public TElXMLDOMNode URINode { get; set; }

        public TElXMLTransformChain TransformChain { get; private set; }
    }

    /// <summary>
    /// The references of a signature.
    /// </summary>
    public class TElXMLReferenceList
    {
        internal readonly List<TElXMLReference> Items = new List<TElXMLReference>();

        public void Add(TElXMLReference reference)
        {
            Items.Add(reference);
        }
    }

    /// <summary>
    /// X509Data of the signature's KeyInfo.
    /// </summary>
    public class TElXMLKeyInfoX509Data
    {
        /// <param name="ownCertificate">Whether the object owns (frees) the certificate; nothing to free here.</param>
        public TElXMLKeyInfoX509Data(bool ownCertificate)
        {
        }

        public TElX509Certificate Certificate { get; set; }

        /// <summary>
        /// Also write the public key (KeyValue).
        /// </summary>
        public bool IncludeKeyValue { get; set; }

        /// <summary>
        /// What X509Data holds (SecureBlackbox's xkid* flags; 8 = the certificate).
        /// </summary>
        public short IncludeDataParams { get; set; }
    }
}
