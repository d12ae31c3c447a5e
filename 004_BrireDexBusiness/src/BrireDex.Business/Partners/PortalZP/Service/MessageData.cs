/*
 * Models the Komunikace XML document of the PortalZP service as small classes whose ToString
 * methods emit their own markup. Komunikace writes the XML declaration, the doctype and an
 * optional comment, then the text of its Data and Podpis parts. Podpis, Prihlaseni and Soubor each
 * wrap their Text in one element with attributes. Values are inserted by string formatting without
 * escaping.
 */
using ZallaDor.Framework.Common;
using System;
using System.Text;

namespace BrireDex.Business.Partners.PortalZP.Service
{
    public class Komunikace
    {
        /// <summary>
        /// Data and Podpis are created on first access, so ToString emits both parts even when
        /// neither was touched before.
        /// </summary>
        private Data m_data = null;
        public Data Data
        {
            get
            {
                if (this.m_data is null)
                {
                    this.m_data = new Data();
                }

                return this.m_data;
            }
        }
        private Podpis m_podpis = null;

        public Podpis Podpis
        {
            get
            {
                if (this.m_podpis is null)
                {
                    this.m_podpis = new Podpis();
                }

                return this.m_podpis;
            }
        }

        public string Komentar { get; set; }

        public override string ToString()
        {
            var buffer = new StringBuilder();
            // The declared encoding is the BodyName of PortalZPHelper.PortalZpEncoding, so the
            // text must be written out in that same encoding to match the declaration.
            buffer.AppendFormat("<?xml version=\"1.0\" encoding=\"{0}\" ?>", PortalZPHelper.PortalZpEncoding.BodyName);
            buffer.Append(@"<!DOCTYPE Komunikace>");
            // A null, empty or whitespace-only Komentar adds no comment node.
            if (!StringHelper.IsNullOrWhiteSpace(this.Komentar))
            {
                buffer.AppendFormat("<!-- {0} -->", this.Komentar);
            }

            buffer.Append("<Komunikace>");
            // StringBuilder.Append(object) calls ToString, so each part's own markup is inserted
            // here.
            buffer.Append(this.Data);
            buffer.Append(this.Podpis);
            buffer.Append("</Komunikace>");
            return buffer.ToString();
        }
    }

    public class Podpis
    {
        public string Text { get; set; }

        public override string ToString()
        {
            // A null Text produces an empty element, "<Podpis></Podpis>".
            return String.Format("<Podpis>{0}</Podpis>", Text);
        }
    }

    public class Prihlaseni
    {
        public string UnikatniInfo { get; set; }
        public string Text { get; set; }

        public override string ToString()
        {
            return String.Format(@"<Prihlaseni UnikatniInfo=""{0}"">{1}</Prihlaseni>", UnikatniInfo, Text);
        }
    }

    public class Soubor
    {
        public SouborFormat Format { get; set; }
        public string Jmeno { get; set; }
        /// <summary>
        /// OriginalText is not part of the markup that ToString produces.
        /// </summary>
        public string OriginalText { get; set; }
        public string Text { get; set; }

        public override string ToString()
        {
            // Format is written through the enum's ToString, so the attribute holds the member
            // name.
            return String.Format(@"<Soubor Jmeno=""{0}"" Format=""{1}"">{2}</Soubor>", Jmeno, Format, Text);
        }
    }

    /// <summary>
    /// NamespaceDoc nesen zadnou funkcionalitu.
    /// Jeho jedinym ucelem je reprezentovat dokumentaci XML namespace v Partnerovi
    /// </summary>
    class NamespaceDoc
    {
    }
}
