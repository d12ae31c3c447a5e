/*
 * Exposes fields of an XML error document as strings. Each property runs an XPath query under
 * /CZ907A/KER on every read and returns that element's InnerText, or an empty string when the
 * element is absent. The document is kept by reference, so later edits to it show up in the
 * properties, and nothing is parsed or cached up front.
 */
using System;
using System.Xml;

namespace BrireDex.Business.Partners.Instat.EcrMessage
  {
  public class CIKer
    {
    /// <summary>
    /// Set only by the constructor and never checked for null, so a null document makes every
    /// property read throw.
    /// </summary>
    XmlDocument m_CIKerXml;

    public string GuidZpravy
      {
      get
        {
        // Only the first matching KER01 is read, and text of any nested child elements is joined
        // into InnerText.
        XmlNode node = m_CIKerXml.SelectSingleNode("/CZ907A/KER/KER01");
        if(node != null)
          {
          return node.InnerText;
          }
        return String.Empty;
        }
      }

    public string Datum
      {
      get
        {
        XmlNode node = m_CIKerXml.SelectSingleNode("/CZ907A/KER/KER02");
        if(node != null)
          {
          return node.InnerText;
          }
        return String.Empty;
        }
      }

    public string Cas
      {
      get
        {
        XmlNode node = m_CIKerXml.SelectSingleNode("/CZ907A/KER/KER02T");
        if(node != null)
          {
          return node.InnerText;
          }
        return String.Empty;
        }
      }

    public string Typ
      {
      get
        {
        XmlNode node = m_CIKerXml.SelectSingleNode("/CZ907A/KER/KER03");
        if(node != null)
          {
          return node.InnerText;
          }
        return String.Empty;
        }
      }

    public string Popis
      {
      get
        {
        XmlNode node = m_CIKerXml.SelectSingleNode("/CZ907A/KER/KER04");
        if(node != null)
          {
          return node.InnerText;
          }
        return String.Empty;
        }
      }

    public string ChybaDetail1
      {
      get
        {
        XmlNode node = m_CIKerXml.SelectSingleNode("/CZ907A/KER/KER05");
        if(node != null)
          {
          return node.InnerText;
          }
        return String.Empty;
        }
      }

    public string ChybaDeatil2
      {
      get
        {
        XmlNode node = m_CIKerXml.SelectSingleNode("/CZ907A/KER/KER06");
        if(node != null)
          {
          return node.InnerText;
          }
        return String.Empty;
        }
      }

    public CIKer(XmlDocument errorMessage)
      {
      m_CIKerXml = errorMessage;
      }
    }
  }
