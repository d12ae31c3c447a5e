/*
 * Reads an XML error document whose root is ChybaVAN. The error properties take attributes of its
 * first Chyba element, the message properties take attributes of its first Zprava element, and
 * Zprava returns that element's inner markup. Each property queries the document afresh on every
 * read. Each falls back to an empty string when either the element or the attribute is missing, so
 * callers cannot tell an absent value from an empty one.
 */
using System;
using System.Xml;

namespace BrireDex.Business.Partners.Instat.EcrMessage
  {
  public class ChybaVan
    {
    /// <summary>
    /// Held by reference from the constructor; a null document makes every property throw on read.
    /// </summary>
    XmlDocument m_ChybaVanXml;

    public string Typ
      {
      get
        {
        XmlNode node = m_ChybaVanXml.SelectSingleNode("/ChybaVAN/Chyba");
        if(node != null)
          {
          // Attribute names are matched case-sensitively, so an attribute spelled typ would not be
          // found.
          XmlNode attribute = node.Attributes.GetNamedItem("Typ");
          if(attribute != null)
            {
            return attribute.Value;
            }
          }
        return String.Empty;
        }
      }

    public string Popis
      {
      get
        {
        XmlNode node = m_ChybaVanXml.SelectSingleNode("/ChybaVAN/Chyba");
        if(node != null)
          {
          XmlNode attribute = node.Attributes.GetNamedItem("Popis");
          if(attribute != null)
            {
            return attribute.Value;
            }
          }
        return String.Empty;
        }
      }

    public string DatumCas
      {
      get
        {
        XmlNode node = m_ChybaVanXml.SelectSingleNode("/ChybaVAN/Chyba");
        if(node != null)
          {
          XmlNode attribute = node.Attributes.GetNamedItem("DatumCas");
          if(attribute != null)
            {
            return attribute.Value;
            }
          }
        return String.Empty;
        }
      }


    public string GuidZpravy
      {
      get
        {
        // Same element as the other message properties; they differ only in the attribute name
        // read.
        XmlNode node = m_ChybaVanXml.SelectSingleNode("/ChybaVAN/Zprava");
        if(node != null)
          {
          XmlNode attribute = node.Attributes.GetNamedItem("GuidZpravy");
          if(attribute != null)
            {
            return attribute.Value;
            }
          }
        return String.Empty;
        }
      }

    public string DeklarantIDSubjektu
      {
      get
        {
        XmlNode node = m_ChybaVanXml.SelectSingleNode("/ChybaVAN/Zprava");
        if(node != null)
          {
          XmlNode attribute = node.Attributes.GetNamedItem("DeklarantIDSubjektu");
          if(attribute != null)
            {
            return attribute.Value;
            }
          }
        return String.Empty;
        }
      }

    public string OperatorIDSubjektu
      {
      get
        {
        XmlNode node = m_ChybaVanXml.SelectSingleNode("/ChybaVAN/Zprava");
        if(node != null)
          {
          XmlNode attribute = node.Attributes.GetNamedItem("OperatorIDSubjektu");
          if(attribute != null)
            {
            return attribute.Value;
            }
          }
        return String.Empty;
        }
      }

    public string DeklarantEmail
      {
      get
        {
        XmlNode node = m_ChybaVanXml.SelectSingleNode("/ChybaVAN/Zprava");
        if(node != null)
          {
          XmlNode attribute = node.Attributes.GetNamedItem("DeklarantEmail");
          if(attribute != null)
            {
            return attribute.Value;
            }
          }
        return String.Empty;
        }
      }

    public string Zprava
      {
      get
        {
        XmlNode node = m_ChybaVanXml.SelectSingleNode("/ChybaVAN/Zprava");
        if(node != null)
          {
          // InnerXml gives the child markup and text of Zprava, not its own tag or attributes, so
          // a Zprava holding only attributes yields an empty string.
          return node.InnerXml;
          }
        return String.Empty;
        }
      }

    public ChybaVan(XmlDocument vanErrorMessage)
      {
      // No copy is made and no validation is done here.
      m_ChybaVanXml = vanErrorMessage;
      }
    }
  }
