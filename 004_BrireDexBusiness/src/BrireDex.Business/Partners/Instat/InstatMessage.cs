/*
 * Builds and opens S/MIME-style messages for the Instat exchange using the .NET CMS classes.
 * Outgoing text is wrapped in MIME headers and signed as CMS signed data by SignMessage or
 * SignMessage2. EncryptMessage then wraps that result in pkcs7-mime headers and envelopes it for
 * the recipient's certificate, and SignAndEncryptMessage runs those two steps in that order.
 * Incoming messages go the other way: a decrypt method strips the outer headers and opens the
 * envelope, and VerifyMessage checks a base64 signed-data blob and returns its content.
 * GetMimeBody is the shared parser that drops a header block and returns the text up to the next
 * blank line, and the class keeps no state between calls.
 */
using System;
using System.IO;
using System.Text;
using System.Security;
using System.Xml.Xsl;

using ZallaDor.Framework.Common.Security;

using X509Certificate2 = System.Security.Cryptography.X509Certificates.X509Certificate2;

using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Pkcs;
using System.Runtime.InteropServices;

namespace BrireDex.Business.Partners.Instat
{
  //==========================================================================================================
  /// <summary>
  /// This class represents Instat Message. 
  /// It is responsible for managing security aspects of Instat Message.
  /// </summary>
  public class InstatMessage
    {

    //------------------------------------------------------------------------------------------------------
    /// <summary>
    /// Default constructor.
    /// </summary>
    public InstatMessage()
        {
        }

    //------------------------------------------------------------------------------------------------------
    /// <summary>
    /// Finalizer.
    /// </summary>
    ~InstatMessage()
        {
        GC.Collect();
        }

    //------------------------------------------------------------------------------------------------------
    /// <summary>
    /// This function loads certificate from a file and if the password is OK, returns a X509 certificate.
    /// </summary>
    /// <param name="loadCertFileName">Note: The file should contain both public and private key.</param>
    /// <returns>If the password is right, returns X509 certificate, otherwise throws an exception.</returns>
    public X509Certificate2 LoadCertificate(string loadCertFileName, string loadCertPsw)
        {
        // Delegates entirely to the framework's CertificateInfo helper and passes the password
        // through unchanged; the signing methods later need this certificate's private key, while
        // EncryptMessage uses only the public key.
        return CertificateInfo.LoadCertificateFromFile(loadCertFileName, loadCertPsw);
        }

    //------------------------------------------------------------------------------------------------------
    /// <summary>
    /// This function signs Instat Message. 
    /// The message is prefixed with MIME headers, signed as CMS signed data and returned in base64.
    /// </summary>
    /// <returns>Signed message.</returns>
    public string SignMessage(string inpMsg, X509Certificate2 signCert)
        {
        // Guards run before any work: a null inpMsg fails here with the runtime's
        // NullReferenceException from Length, while an empty message or a null certificate raises
        // InstatMessageException with a user-facing message.
        if (inpMsg.Length == 0)
            {
            throw new InstatMessageException("Odesílanou zprávu nelze digitálně podepsat, protože neobsahuje žádná data.");
            }
        if (signCert == null)
            {
            throw new InstatMessageException("Odesílanou zprávu nelze digitálně podepsat, protože není vybrán žádný certifikát.");
            }

        // The CmsSigner holds the certificate whose private key produces the signature; its
        // default options decide which certificates are embedded and which digest is used.
        CmsSigner signer = new CmsSigner();
        signer.Certificate = signCert;

        // The payload is written into an in-memory stream as a small MIME entity: three header
        // lines, a blank separator line, then inpMsg as is, so the text passed in should already
        // match the declared gzip-in-base64 content. AutoFlush sends every write straight to the
        // MemoryStream, so its Length below is complete without an explicit Flush.
        StreamWriter msgToSignStream = new StreamWriter(new System.IO.MemoryStream(), Encoding.GetEncoding("utf-8"));
        msgToSignStream.AutoFlush = true;
        // Construct MIME body.
        msgToSignStream.WriteLine("MIME-Version: 1.0");
        msgToSignStream.WriteLine("Content-Type: application/gzip");
        msgToSignStream.WriteLine("Content-Transfer-Encoding: base64");
        msgToSignStream.WriteLine("");
        msgToSignStream.Write(inpMsg);

        // Rewinding and copying the whole stream yields the exact UTF-8 bytes to be signed,
        // including any preamble the writer emitted before the first header line.
        msgToSignStream.BaseStream.Position = 0;
        byte[] bMsg = new byte[msgToSignStream.BaseStream.Length];
        msgToSignStream.BaseStream.Read(bMsg, 0, (int)msgToSignStream.BaseStream.Length);

        // A ContentInfo built from bytes alone gets the default data content type, and this
        // non-detached SignedCms embeds those bytes in its output, so the receiver gets the
        // content and the signature in one blob.
        SignedCms msgSigned = new SignedCms(new ContentInfo(bMsg));
        String msgSignedB64Str;
        try
            {
            // Passing false for silent lets the platform show a prompt, for example for a key PIN,
            // instead of failing at once. Encode produces DER bytes, which become base64 with a
            // line break after every 76 characters.
            msgSigned.ComputeSignature(signer, false);
            msgSignedB64Str = Convert.ToBase64String(msgSigned.Encode(), System.Base64FormattingOptions.InsertLineBreaks);
            }
        catch (CryptographicException)
            {
            // Any CryptographicException from signing or encoding, such as an unusable private
            // key, is reported to the user as a damaged signing certificate, and the original
            // exception is not kept.
            throw new InstatMessageException("Odesílanou zprávu nelze digitálně podepsat, protože došlo k porušení integrity podepisovacího certifikátu. " +
                                             "Podepisovací certifikát je třeba přeinstalovat.");
            }

        // The base64 text is written through a UTF-8 writer and read back with a UTF-8 reader;
        // base64 is plain ASCII and the reader skips a byte order mark, so the returned string
        // equals msgSignedB64Str.
        StreamWriter msgSignedB64Stream = new StreamWriter(new System.IO.MemoryStream(), Encoding.GetEncoding("utf-8"));
        msgSignedB64Stream.AutoFlush = true;
        msgSignedB64Stream.Write(msgSignedB64Str);
        msgSignedB64Stream.BaseStream.Position = 0;

        StreamReader signedMessageStreamReader = new StreamReader(msgSignedB64Stream.BaseStream, Encoding.GetEncoding("utf-8"));
        return signedMessageStreamReader.ReadToEnd();
        }

    /// <summary>
    /// Builds the same MIME entity as SignMessage and returns base64 signed data in the same form,
    /// but configures the signer explicitly; SignAndEncryptMessage uses this variant.
    /// </summary>
    public string SignMessage2(string inpMsg, X509Certificate2 signCert)
        {
        if (inpMsg.Length == 0)
            {
            throw new InstatMessageException("Odesílanou zprávu nelze digitálně podepsat, protože neobsahuje žádná data.");
            }
        if (signCert == null)
            {
            throw new InstatMessageException("Odesílanou zprávu nelze digitálně podepsat, protože není vybrán žádný certifikát.");
            }

        CmsSigner signer = new CmsSigner();
        signer.Certificate = signCert;

        StreamWriter msgToSignStream = new StreamWriter(new System.IO.MemoryStream(), Encoding.GetEncoding("utf-8"));
        msgToSignStream.AutoFlush = true;
        // Construct MIME body.
        msgToSignStream.WriteLine("MIME-Version: 1.0");
        msgToSignStream.WriteLine("Content-Type: application/gzip");
        msgToSignStream.WriteLine("Content-Transfer-Encoding: base64");
        msgToSignStream.WriteLine("");
        msgToSignStream.Write(inpMsg);

        msgToSignStream.BaseStream.Position = 0;
        byte[] bMsg = new byte[msgToSignStream.BaseStream.Length];
        msgToSignStream.BaseStream.Read(bMsg, 0, (int)msgToSignStream.BaseStream.Length);

        ContentInfo ctinfo = new ContentInfo(bMsg);

        // The SignedCms is non-detached, so the content stays embedded; the identifier type passed
        // here applies only to the parameterless ComputeSignature overload, while the call below
        // uses the signer's own settings.
        SignedCms msgSigned = new SignedCms(SubjectIdentifierType.NoSignature, ctinfo, false);

        // EndCertOnly embeds just the signing certificate and not its issuing chain, so a verifier
        // must be able to build that chain itself; the digest Oid is built from the text of
        // HashAlgorithms.SHA256.
        CmsSigner signers = new CmsSigner(signCert);
        signers.IncludeOption = X509IncludeOption.EndCertOnly;
        signers.DigestAlgorithm = new Oid(HashAlgorithms.SHA256.ToString());
        String msgSignedB64Str;
        try
            {
            // Unlike the call in SignMessage, this overload runs silently, so a key that would
            // need user interaction fails with CryptographicException instead of prompting.
            msgSigned.ComputeSignature(signers);
            msgSignedB64Str = Convert.ToBase64String(msgSigned.Encode(), System.Base64FormattingOptions.InsertLineBreaks);
            }
        catch (CryptographicException)
            {
            throw new InstatMessageException("Odesílanou zprávu nelze digitálně podepsat, protože došlo k porušení integrity podepisovacího certifikátu. " +
                                             "Podepisovací certifikát je třeba přeinstalovat.");
            }

        // Same round trip as in SignMessage; the base64 text comes back unchanged.
        StreamWriter msgSignedB64Stream = new StreamWriter(new System.IO.MemoryStream(), Encoding.GetEncoding("utf-8"));
        msgSignedB64Stream.AutoFlush = true;
        msgSignedB64Stream.Write(msgSignedB64Str);
        msgSignedB64Stream.BaseStream.Position = 0;

        StreamReader signedMessageStreamReader = new StreamReader(msgSignedB64Stream.BaseStream, Encoding.GetEncoding("utf-8"));
        return signedMessageStreamReader.ReadToEnd();
        }

    //------------------------------------------------------------------------------------------------------
    /// <summary>
    /// This function encrypts Instat Message using the symmetric key.
    /// </summary>
    /// <param name="inpMsg">Instat Message</param>
    /// <param name="encCert">Recipient's public key</param>
    public string EncryptMessage(string inpMsg, X509Certificate2 encCert)
        {
        // Same guards as in the signing methods; a null inpMsg fails on Length before the
        // certificate is checked.
        if (inpMsg.Length == 0)
            {
            throw new InstatMessageException("Odesílanou zprávu nelze zašifrovat, protože neobsahuje žádná data.");
            }
        if (encCert == null)
            {
            throw new InstatMessageException("Odesílanou zprávu nelze zašifrovat, protože není vybrán žádný certifikát.");
            }

        // The inner entity is labelled as an S/MIME signed-data attachment, which matches the
        // base64 output of SignMessage2 that SignAndEncryptMessage passes in; folded header
        // parameters go on continuation lines that start with whitespace.
        StreamWriter msgToSignStream = new StreamWriter(new System.IO.MemoryStream(), Encoding.GetEncoding("utf-8"));
        msgToSignStream.AutoFlush = true;
        // Construct MIME body.
        msgToSignStream.WriteLine("MIME-Version: 1.0");

        msgToSignStream.WriteLine("Content-Disposition: attachment;");
        msgToSignStream.WriteLine("\t  filename=\"smime.p7m\"");
        msgToSignStream.WriteLine("Content-Type: application/pkcs7-mime;");
        msgToSignStream.WriteLine("\t  smime-type=signed-data;");
        msgToSignStream.WriteLine("\t  name=\"smime.p7m\"");
        msgToSignStream.WriteLine("Content-Transfer-Encoding: base64");
        msgToSignStream.WriteLine("");
        msgToSignStream.Write(inpMsg);

        msgToSignStream.BaseStream.Position = 0;
        byte[] bMsg = new byte[msgToSignStream.BaseStream.Length];
        msgToSignStream.BaseStream.Read(bMsg, 0, (int)msgToSignStream.BaseStream.Length);

        // The content cipher is given by its friendly name rather than a dotted OID; Oid resolves
        // the name through the platform, and EnvelopedCms generates a symmetric content key for
        // that algorithm.
        string contentEncryptAlgOid = "3DES";

        ContentInfo msgContentInfo = new ContentInfo(bMsg);
        EnvelopedCms envelopedMsg = new EnvelopedCms(msgContentInfo, new AlgorithmIdentifier(new Oid(contentEncryptAlgOid)));

        // CmsRecipient uses only the certificate's public key, to wrap the symmetric key for this
        // one recipient, and identifies the recipient by issuer and serial number by default.
        CmsRecipient recipient = new CmsRecipient(encCert);

        // Encrypt produces the enveloped CMS, which is turned into line-broken base64 so it can
        // stand as a MIME body.
        envelopedMsg.Encrypt(recipient);
        string envelopedMsgB64 = Convert.ToBase64String(envelopedMsg.Encode(), System.Base64FormattingOptions.InsertLineBreaks);

        StreamWriter msgEnvelopedB64Stream = new StreamWriter(new System.IO.MemoryStream(), Encoding.GetEncoding("utf-8"));
        msgEnvelopedB64Stream.AutoFlush = true;

        // The outer entity repeats the pkcs7-mime headers with smime-type enveloped-data, then a
        // blank line and the base64 envelope; on the receiving side GetMimeBody skips this header
        // block at the first blank line.
        msgEnvelopedB64Stream.WriteLine("MIME-Version: 1.0");

        msgEnvelopedB64Stream.WriteLine("Content-Disposition: attachment;");
        msgEnvelopedB64Stream.WriteLine("  \tfilename=\"smime.p7m\"");
        msgEnvelopedB64Stream.WriteLine("Content-Type: application/pkcs7-mime;");
        msgEnvelopedB64Stream.WriteLine("\t  smime-type=enveloped-data;");
        msgEnvelopedB64Stream.WriteLine("\t  name=\"smime.p7m\"");
        msgEnvelopedB64Stream.WriteLine("Content-Transfer-Encoding: base64");

        msgEnvelopedB64Stream.WriteLine("");
        msgEnvelopedB64Stream.Write(envelopedMsgB64);

        // Rewinding lets the reader return the whole header-and-body text as one string.
        msgEnvelopedB64Stream.BaseStream.Position = 0;

        StreamReader encryptedMessageStream = new StreamReader(msgEnvelopedB64Stream.BaseStream, Encoding.GetEncoding("utf-8"));
        return encryptedMessageStream.ReadToEnd();
        }

    //------------------------------------------------------------------------------------------------------
    /// <summary>
    /// This function signs and encrypts Instat Message using the symmetric key.
    /// </summary>
    /// <param name="inpMsg">Instat Message</param>
    /// <param name="signCert">Sender's certificate (private key)</param>
    /// <param name="encCert">Recipient's certificate (public key)</param>
    public string SignAndEncryptMessage(string inpMsg, X509Certificate2 signCert, X509Certificate2 encCert)
        {
        // Signing comes first, so the signature and the signer certificate travel inside the
        // encrypted envelope; a receiver therefore opens the envelope first and then checks the
        // signature on the inner base64 signed data.
        string signedIspdpMgs = SignMessage2(inpMsg, signCert);
        return EncryptMessage(signedIspdpMgs, encCert);
        }

    //------------------------------------------------------------------------------------------------------
    /// <summary>
    /// This function signs and encrypts Instat Message using the symmetric key.
    /// </summary>
    /// <param name="inpMsg">Instat Message</param>
    /// <param name="signCertFileName">File containing sender's certificate (private key)</param>
    /// <param name="encCertFileName">File containing recipient's certificate (public key)</param>
    public string SignAndEncryptMessage(string inpMsg, string signCertFileName, string signCertPsw, string encCertFileName, string encCertPsw)
        {
        // Both files go through LoadCertificate, so if loading the signing file throws, the
        // encryption file is never read.
        X509Certificate2 signCert = LoadCertificate(signCertFileName, signCertPsw);
        X509Certificate2 encCert = LoadCertificate(encCertFileName, encCertPsw);

        return SignAndEncryptMessage(inpMsg, signCert, encCert);
        }

    //------------------------------------------------------------------------------------------------------
    /// <summary>
    /// This function decrypts the received encrypted Instat Message using the recipient certificate (his private key).
    /// </summary>
    /// <param name="decCert">Recipient's certificate.</param>
    /// <returns>If the certificate is right, returns decrypted message, otherwise throws an exception</returns>
    public string DecryptMessage(string inpMsg, X509Certificate2 decCert)
        {
        if (inpMsg.Length == 0)
            {
            throw new ReldpMessageException("Přijatou zprávu nelze dekryptovat, protože neobsahuje žádná data.");
            }

        if (decCert == null)
            {
            throw new ReldpMessageException("Přijatou zprávu nelze dekryptovat, protože není vybrán žádný certifikát.");
            }

        // The input is turned into bytes with the ISO-8859-2 encoding, GetMimeBody drops the outer
        // headers and leaves the base64 envelope text, and the framework's
        // Encryption.DecryptMessage, called with CryptoAlgorithm.EnvelopedData, produces the
        // result.
        return ZallaDor.Framework.Common.Security.Encryption.DecryptMessage(GetMimeBody(Encoding.GetEncoding("iso-8859-2").GetBytes(inpMsg)), decCert, CryptoAlgorithm.EnvelopedData);
        }

    //------------------------------------------------------------------------------------------------------
    /// <summary>
    /// This function decrypts the received encrypted Instat Message using the recipient certificate (his private key).
    /// </summary>
    /// <param name="decCert">Recipient's certificate.</param>
    /// <returns>If the certificate is right, returns decrypted message, otherwise throws an exception</returns>
    public string DecryptMessageOld(string inpMsg, X509Certificate2 decCert)
        {
        //just for testing
        byte[] InstatEncryptedMsgBytes = System.Text.Encoding.UTF8.GetBytes(inpMsg);
        FileStream InstatEncryptedMsgFs = new FileStream(Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "BeforeDecryption.txt"), FileMode.Create, FileAccess.Write);
        InstatEncryptedMsgFs.Write(InstatEncryptedMsgBytes, 0, InstatEncryptedMsgBytes.Length);
        InstatEncryptedMsgFs.Close();

        if (inpMsg.Length == 0)
            {
            throw new InstatMessageException("Přijatou zprávu nelze dekryptovat, protože neobsahuje žádná data.");
            }
        if (decCert == null)
            {
            throw new InstatMessageException("Přijatou zprávu nelze dekryptovat, protože není vybrán žádný certifikát.");
            }

        // Stripping the outer headers leaves only the base64 envelope text.
        string msgToDecrypt = GetMimeBody(Encoding.GetEncoding("utf-8").GetBytes(inpMsg));

        // The decryption certificate is added to the current user's store named InstatTemp, whose
        // handle is then given to CryptDecryptMessage as the place to look for a certificate
        // matching a recipient in the envelope.
        X509Store certStore = new X509Store("InstatTemp", System.Security.Cryptography.X509Certificates.StoreLocation.CurrentUser);
        certStore.Open(OpenFlags.ReadWrite);
        certStore.Add(decCert);
        
        int[] certStoreHandles = new int[] { certStore.StoreHandle.ToInt32() };

        // The parameter block is filled in as the native call expects: cbSize gives crypt32 the
        // size of the structure passed, the encoding flags accept both X.509 and PKCS #7 ASN.1
        // encodings, and rghCertStore points to an unmanaged array of store handles.
        CryptoApi.Crypt_Decrypt_Message_Para decPara = new CryptoApi.Crypt_Decrypt_Message_Para();
        decPara.cbSize = (uint) Marshal.SizeOf(decPara);
        decPara.dwMsgAndCertEncodingType = CryptoApi.X509_ASN_ENCODING | CryptoApi.PKCS_7_ASN_ENCODING;
        decPara.cCertStore = (uint)certStoreHandles.Length;
        // The handle array lives in memory from AllocHGlobal because the native side reads it
        // through a raw pointer; it is released with FreeHGlobal once decryption returns.
        decPara.rghCertStore= Marshal.AllocHGlobal(Marshal.SizeOf(typeof(int)) * certStoreHandles.Length);

        Marshal.Copy(certStoreHandles, 0, decPara.rghCertStore, certStoreHandles.Length);

        // The envelope text is decoded from base64 into DER bytes, and text that is not valid
        // base64 throws FormatException here.
        byte[] bMsgToDecrypt = System.Convert.FromBase64String(msgToDecrypt);

        byte[] bOutMsg = null;
        int iOutLen = 0;
        bool decryptResult = false;

        try
            {
            // The two calls follow the crypt32 size-query pattern: with a null output buffer the
            // first call only stores the needed size in iOutLen, then a buffer of that size is
            // allocated and the second call writes the plaintext and sets iOutLen to the number of
            // bytes written.
            if (decryptResult = CryptoApi.CryptDecryptMessage(ref decPara, bMsgToDecrypt, bMsgToDecrypt.Length, bOutMsg, ref iOutLen, 0))
                {
                bOutMsg = new byte[iOutLen];
                decryptResult = CryptoApi.CryptDecryptMessage(ref decPara, bMsgToDecrypt, bMsgToDecrypt.Length, bOutMsg, ref iOutLen, 0);
                }
            }
        catch (Exception exc)
            {
            throw exc;
            }

        Marshal.FreeHGlobal(decPara.rghCertStore);

        // The decrypted bytes are the inner entity built by EncryptMessage, so dropping its
        // signed-data headers leaves the base64 signed blob that VerifyMessage accepts; iOutLen
        // limits parsing to the bytes actually written.
        return GetMimeBody(bOutMsg, iOutLen);
        }

    //------------------------------------------------------------------------------------------------------
    /// <summary>
    /// This function verifies the signature.
    /// </summary>
    public string VerifyMessage(string inpMsg)
        {
        if (inpMsg.Length == 0)
            {
            throw new InstatMessageException("Nelze ověřit podpis přijaté zprávy, protože neobsahuje žádná data.");
            }

        Encoding EncodingUTF8 = Encoding.UTF8;
        // The input must be bare base64 of a CMS signed-data blob with no MIME headers, such as
        // the output of SignMessage2 or of the decrypt path; FromBase64String ignores the inserted
        // line breaks, and any other text throws FormatException.
        byte[] msgBytes = Convert.FromBase64String(inpMsg);

        SignedCms signedCmsMessage = new SignedCms();

        signedCmsMessage.Decode(msgBytes);
        // Decode reads the embedded content and signer info; CheckSignature with false checks the
        // signature and also validates the signer certificates, and it throws
        // CryptographicException on any failure rather than returning a result.
        signedCmsMessage.CheckSignature(false);

        // The returned text is the whole signed content decoded as UTF-8, so for messages from
        // SignMessage or SignMessage2 it still starts with their MIME header lines, which
        // GetMimeBody can strip.
        return EncodingUTF8.GetString(signedCmsMessage.ContentInfo.Content);
        }

    //------------------------------------------------------------------------------------------------------
    /// <summary>
    /// Returns Mime message body.
    /// </summary>
    public static string GetMimeBody(string smimeMessage)
        {
        // The text is encoded as UTF-8 first, so every character survives the UTF-8 reader used by
        // the byte overload.
        return GetMimeBody(System.Text.Encoding.GetEncoding("utf-8").GetBytes(smimeMessage));
        }

    //------------------------------------------------------------------------------------------------------
    /// <summary>
    /// Returns Mime message body.
    /// </summary>
    public static string GetMimeBody(byte[] msg)
        {
        return GetMimeBody(msg, msg.Length);
        }

    //------------------------------------------------------------------------------------------------------
    /// <summary>
    /// Returns Mime message body.
    /// </summary>
    private static string GetMimeBody(byte[] msg, int length)
        {
        // Only the first length bytes are read, which lets DecryptMessageOld pass a buffer whose
        // valid part was set by the native call.
        MemoryStream ms = new MemoryStream(msg, 0, length);

        string msgHeader = "";
        TextReader reader = new StreamReader(ms, System.Text.Encoding.GetEncoding("utf-8"));
        // The first loop consumes the header block up to and including the first empty line; if
        // the input has no empty line, it reaches the end and the result is empty.
        string readResult = reader.ReadLine();
        while (readResult != null && readResult.Length != 0)
            {
            readResult = reader.ReadLine();
            }
        // Body lines are then collected until the next empty line or the end, each ending in CRLF
        // whatever line ending the input used. Example: headers, a blank line, lines AB and CD,
        // another blank line and more text give AB CRLF CD CRLF, and everything after the second
        // blank line is dropped.
        readResult = reader.ReadLine();
        while (readResult != null && readResult.Length != 0)
            {
            msgHeader = msgHeader + readResult + "\r\n";
            readResult = reader.ReadLine();
            }
        return msgHeader;
        }
    }
  //==========================================================================================================
  /// <summary>
  /// Some magic define for decryption and certificate store
  /// </summary>
  class CryptoApi
    {

    //------------------------------------------------------------------------------------------------------
    /// <summary>
    /// X509 certificate encoding.
    /// </summary>
    public const uint X509_ASN_ENCODING = 0x00000001;

    //------------------------------------------------------------------------------------------------------
    /// <summary>
    /// PKCS#7 encoding.
    /// </summary>
    public const uint PKCS_7_ASN_ENCODING = 0x00010000;


    //------------------------------------------------------------------------------------------------------
    /// <summary>
    /// CryptDecryptMessage import.
    /// </summary>
    [DllImport("crypt32.dll")]
    public static extern bool CryptDecryptMessage(ref Crypt_Decrypt_Message_Para pDecryptPara, byte[] pbEncryptedBlob, int cbEncryptedBlob, byte[] pbDecrypted, ref int pcbDecrypted, int Cert_Context);

    //------------------------------------------------------------------------------------------------------
    /// <summary>
    /// Decryption parameters.
    /// </summary>
    public struct Crypt_Decrypt_Message_Para
        {
        /// <summary>
        /// The fields mirror the native decryption parameter structure and are marshalled in this
        /// order; cbSize is filled with Marshal.SizeOf of this struct.
        /// </summary>
        public uint cbSize;
        public uint dwMsgAndCertEncodingType;
        public uint cCertStore;
        /// <summary>
        /// Points to unmanaged memory holding cCertStore store handles; the code that fills the
        /// struct allocates it and must free it.
        /// </summary>
        public IntPtr rghCertStore;
        }
    }

  //==========================================================================================================
  }
