/*
 * Holds the XSLT, XML and HTML file names for one form view, plus an error value.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Xsl;

namespace BrireDex.Transform
{
    public struct FormViewFileNames
    {
        /// <summary>
        /// The internal setter means only code in this assembly can record the error.
        /// </summary>
        public Exception Error { get; internal set; }
        public String XsltFileName { get; set; }
        public String XmlFileName { get; set; }
        public String HtmlFileName { get; set; }
    }
}
