/*
 * Row of type F in an F-batch. Fill reads fifteen keys, each spelled the same as the XML attribute
 * of the property it sets, so dictionary keys and serialized attribute names match one to one.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace BrireDex.PortalParser.Sluzby.PorizeniVyuctovani.Fdavka
{
   public class PortalFdavkaRowF : PortalFdavkaRow
    {
        [XmlAttribute("TYP")]
        public String Typ { get; set; }
        [XmlAttribute("FVERZE")]
        public decimal FVerze { get; set; }
        [XmlAttribute("FICZ")]
        public String FIcz { get; set; }
        [XmlAttribute("FICO")]
        public String FIco { get; set; }
        [XmlAttribute("FICOX")]
        public String FIcoX { get; set; }
        [XmlAttribute("FPLATCE")]
        public String FPlatce { get; set; }
        [XmlAttribute("FPOB")]
        public String FPob { get; set; }
        [XmlAttribute("FPOCV")]
        public Int64 FPocV { get; set; }
        [XmlAttribute("FPOCZ")]
        public Int64 FPocZ { get; set; }
        [XmlAttribute("FBNKOD")]
        public String FBnKod { get; set; }
        [XmlAttribute("FSPEC")]
        public String FSpec { get; set; }
        [XmlAttribute("FBNPRED")]
        public String FBnPred { get; set; }
        [XmlAttribute("FBNUCET")]
        public String FBnUcet { get; set; }
        [XmlAttribute("RTYP")]
        public String RTyp { get; set; }
        [XmlAttribute("NTYP")]
        public String NTyp { get; set; }

        /// <summary>
        /// Overrides the empty base Fill and assigns every property, so refilling a row replaces
        /// all earlier values.
        /// </summary>
        public override void Fill(Dictionary<string, Object> dictionary)
        {
            Typ = (String)GetValue(dictionary, "TYP", "");
            // The fallback 0M is a decimal so the unboxing cast succeeds on it, while an int or
            // double stored under FVERZE throws InvalidCastException instead of converting.
            FVerze = (decimal)GetValue(dictionary, "FVERZE", 0M);
            FIcz = (String)GetValue(dictionary, "FICZ", "");
            FIco = (String)GetValue(dictionary, "FICO", "");
            FIcoX = (String)GetValue(dictionary, "FICOX", "");
            FPlatce = (String)GetValue(dictionary, "FPLATCE", "");
            FPob = (String)GetValue(dictionary, "FPOB", "");
            // The count fields need an exact boxed Int64. For example, 5L gives FPocV = 5, while
            // an Int32 5 fails the cast, and the fallback 0L is typed that way for the same
            // reason.
            FPocV = (Int64)GetValue(dictionary, "FPOCV", 0L);
            FPocZ = (Int64)GetValue(dictionary, "FPOCZ", 0L);
            FBnKod = (String)GetValue(dictionary, "FBNKOD", "");
            FSpec = (String)GetValue(dictionary, "FSPEC", "");
            FBnPred = (String)GetValue(dictionary, "FBNPRED", "");
            FBnUcet = (String)GetValue(dictionary, "FBNUCET", "");
            RTyp = (String)GetValue(dictionary, "RTYP", "");
            NTyp = (String)GetValue(dictionary, "NTYP", "");
        }
    }
}
