/*
 * Exception raised for unusable certificate store choices and for certificate unique ids that do
 * not consist of exactly one issuer part and one serial part.
 */
using System;
using System.Security.Cryptography.X509Certificates;
namespace BrireDex.Business.Partners.Instat
  {
  [Serializable]
    public class InstatCertificateException : System.Exception
    {
    //------------------------------------------------------------------------------------------------------
    /// <summary>
    /// This is a constructor.
    /// </summary>
    /// <param name="message"></param>
    public InstatCertificateException(string message) : base(message)
        {
        }
    }
    }
