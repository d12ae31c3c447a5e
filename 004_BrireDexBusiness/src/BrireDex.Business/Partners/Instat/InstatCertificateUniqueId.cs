/*
 * Packs an issuer name and serial number into one string joined by a vertical bar and splits it
 * back, rejecting any value that would not round-trip.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace BrireDex.Business.Partners.Instat
  {
    internal class InstatCertificateUniqueId
    {

    //------------------------------------------------------------------------------------------------------
    /// <summary>
    /// This variable contains char used in the process of conversion of the issuer name and serial number to one unique variable. 
    /// </summary>
    const char certUniqueIdDelimiter = '|';

    //------------------------------------------------------------------------------------------------------
    public static String EncodeToCertUniqueId(string issuerName, string serialNumber)
      {
      // For issuer CN=Example and serial 0A1B the id is CN=Example|0A1B. A bar inside either part
      // gives three or more pieces and the throw below.
      string certUniqueId = issuerName + certUniqueIdDelimiter + serialNumber;
      if(certUniqueId.Split(certUniqueIdDelimiter).Length != 2)
        {
        throw new InstatCertificateException("Porušení integrity unikátního identifikátoru certifikátů: " + certUniqueId);
        }

      return certUniqueId;
      }

    //------------------------------------------------------------------------------------------------------
    public static void DecodeFromCertUniqueId(string certUniqueId, ref string issuerName, ref string serialNumber)
      {
      // Outputs are cleared first, so on the throw below the caller's variables hold empty
      // strings.
      issuerName = serialNumber = "";

      string[] items = certUniqueId.Split(certUniqueIdDelimiter);
      if(items.Length != 2)
        {
        throw new InstatCertificateException("Porušení integrity unikátního identifikátoru certifikátů: " + certUniqueId);
        }

      issuerName = items[0];
      serialNumber = items[1];
      }
    }
  }
