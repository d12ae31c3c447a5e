/*
 * Finds certificates in one Windows certificate store chosen at construction and answers whether a
 * given certificate is installed, valid or holds a private key. The constructor turns the two
 * Instat enums into a StoreLocation and StoreName pair. Every lookup then goes through
 * GetCertificate, which opens that store and scans it for an exact issuer name and serial number
 * match. Overloads taking a single unique id first split it into issuer and serial through
 * InstatCertificateUniqueId, which throws InstatCertificateException for a malformed id. A static
 * helper also hashes text with MD5.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace BrireDex.Business.Partners.Instat
  {
    public class InstatCertificate
    {
    /// <summary>
    /// Both fields are fixed by the constructor and read by GetCertificate on each lookup.
    /// </summary>
    StoreName storeName;
    StoreLocation storeLocation;

    public InstatCertificate(InstatCertificateStoreLocation certLocation, InstatCertificateStoreName certStore)
      {
      if(certLocation == InstatCertificateStoreLocation.Current_User)
        {
        storeLocation = StoreLocation.CurrentUser;
        }
      else if(certLocation == InstatCertificateStoreLocation.Local_Machine)
        {
        storeLocation = StoreLocation.LocalMachine;
        }
      else
        {
        // Enum values outside the two handled locations, such as a cast integer, end construction
        // here.
        throw new InstatCertificateException("Inicializováno neplatné úložiště certifikátů: " + certLocation.ToString());
        }
         
      if(certStore == InstatCertificateStoreName.Personal)
        {
        // Personal maps to My, Other to AddressBook, the intermediate choice to
        // CertificateAuthority and the trusted root choice to Root.
        storeName = StoreName.My;
        }
      else if(certStore == InstatCertificateStoreName.Other)
        {
        storeName = StoreName.AddressBook;
        }
      else if(certStore == InstatCertificateStoreName.IntermediateCACertificates)
        {
        storeName = StoreName.CertificateAuthority;
        }
      else if(certStore == InstatCertificateStoreName.Trusted_Root_Certification_Authorities)
        {
        storeName = StoreName.Root;
        }
      else
        {
        throw new InstatCertificateException("Inicializováno neplatné úložiště certifikátů: " + certStore.ToString());
        }
      }

    //------------------------------------------------------------------------------------------------------
    /// <summary>
    /// Finalizator.
    /// </summary>
    ~InstatCertificate()
      {
      GC.Collect();
      }

    //------------------------------------------------------------------------------------------------------
    /// <summary>
    /// This function returns MD5 hash of the text supplied.
    /// </summary>
    public static string MD5hash(string txt)
      {
      MD5 md5 = new MD5CryptoServiceProvider();
      // Text is hashed as UTF-8 and the 16-byte digest is base64 encoded, so the result is always
      // 24 characters ending in ==.
      return Convert.ToBase64String(md5.ComputeHash(UTF8Encoding.UTF8.GetBytes(txt)));
      }

    //------------------------------------------------------------------------------------------------------
    private X509Certificate2 GetCertificate(string issuerName, string serialNumber, Boolean validCertificateOnly)
      {
      X509Certificate2 cert = null;
      // A store that does not exist or cannot be opened surfaces as CryptographicException and
      // yields null rather than an error.
      try
        {
        X509Store store = new X509Store(this.storeName, this.storeLocation);

        // Opens existing certificates only, but we want both read and write for option control, so:
        store.Open(OpenFlags.MaxAllowed | OpenFlags.OpenExistingOnly);
        X509Certificate2Collection certList = store.Certificates;

        for(int i = 0; i < certList.Count; i++)
          {
          X509Certificate2 cert2 = certList[i];
          // Both parts are compared with ordinal string equality. The issuer text must match the
          // distinguished name exactly as the platform formats it, and the serial must match its
          // hex case.
          if(cert2.IssuerName.Name == issuerName && cert2.SerialNumber == serialNumber)
            {
            // With validCertificateOnly set, a matching certificate that fails Verify() ends the
            // search with null, so a second certificate with the same issuer and serial is never
            // tried. Without the flag, the first match is returned whatever its validity.
            if(validCertificateOnly && (validCertificateOnly != true || cert2.Verify() != true))
              {
              break;
              }
            cert = cert2;
            break;
            }
          }
        }
      catch(System.IO.FileNotFoundException)
        {
        cert = null;
        }
      catch(CryptographicException)
        {
        cert = null;
        }

      return cert;
      }

    //------------------------------------------------------------------------------------------------------
    public Boolean HasPrivateKey(string certUniqueId)
      {
      string issuerName = "";
      string serialNumber = "";

      // Throws InstatCertificateException when the id does not split into exactly two parts.
      InstatCertificateUniqueId.DecodeFromCertUniqueId(certUniqueId, ref issuerName, ref serialNumber);

      X509Certificate2 cert = GetCertificate(issuerName, serialNumber, false);
      if(cert == null)
        {
        // A certificate that is not installed counts as having no private key.
        return false;
        }
      return cert.HasPrivateKey;
      }

    //------------------------------------------------------------------------------------------------------
    public X509Certificate2 GetValidCertificate(string certUniqueId)
      {
      string issuerName = "";
      string serialNumber = "";

      InstatCertificateUniqueId.DecodeFromCertUniqueId(certUniqueId, ref issuerName, ref serialNumber);

      return GetValidCertificate(issuerName, serialNumber);
      }

    //------------------------------------------------------------------------------------------------------
    public X509Certificate2 GetValidCertificate(string issuerName, string serialNumber)
      {
      // Valid here means the certificate passes Verify(), which builds and checks its chain under
      // the platform's basic policy.
      return GetCertificate(issuerName, serialNumber, true);
      }

    //------------------------------------------------------------------------------------------------------
    public Boolean IsCertificateInstalled(string certUniqueId)
      {
      string issuerName = "";
      string serialNumber = "";

      InstatCertificateUniqueId.DecodeFromCertUniqueId(certUniqueId, ref issuerName, ref serialNumber);

      return IsCertificateInstalled(issuerName, serialNumber);
      }

    //------------------------------------------------------------------------------------------------------
    public Boolean IsCertificateInstalled(string issuerName, string serialNumber)
      {
      X509Certificate2 cert = null;
      return IsCertificateInstalled(issuerName, serialNumber, ref cert);
      }

    //------------------------------------------------------------------------------------------------------
    public Boolean IsCertificateInstalled(string issuerName, string serialNumber, ref X509Certificate2 cert)
      {
      // The found certificate, or null, is written to cert before the test, so callers get it back
      // through the ref argument either way.
      if((cert = GetCertificate(issuerName, serialNumber, false)) != null)
        {
        return true;
        }
      return false;
      }

    //------------------------------------------------------------------------------------------------------
    public Boolean IsCertificateValid(string certUniqueId)
      {
      string issuerName = "";
      string serialNumber = "";

      InstatCertificateUniqueId.DecodeFromCertUniqueId(certUniqueId, ref issuerName, ref serialNumber);

      return IsCertificateValid(issuerName, serialNumber);
      }

    //------------------------------------------------------------------------------------------------------
    public Boolean IsCertificateValid(string issuerName, string serialNumber)
      {
      X509Certificate2 cert = null;
      return IsCertificateValid(issuerName, serialNumber, ref cert);
      }

    //------------------------------------------------------------------------------------------------------
    public Boolean IsCertificateValid(string issuerName, string serialNumber, ref X509Certificate2 cert)
      {
      // Unlike IsCertificateInstalled, an installed certificate that fails Verify() gives false
      // and leaves cert null.
      if((cert = GetCertificate(issuerName, serialNumber, true)) != null)
        {
        return true;
        }
      return false;
      }
    }
  }
