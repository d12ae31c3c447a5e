/*
 * One PPPZ line as typed properties, each serialized as an XML attribute named after the
 * dictionary key it comes from. Fill copies values out with exact unboxing casts, and absent keys
 * fall back to "", 0 or DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BrireDex.PortalParser.Sluzby.PrehledPlatebPojistnehoZamestnavatele
{
    public class PortalPppzRow : PortalRowBase, IPortalRow
    {
        [XmlAttribute("ICO")]
        public string Ico { get; set; }

        [XmlAttribute("SPC")]
        public string Spc { get; set; }

        [XmlAttribute("KODZP")]
        public string KodZp { get; set; }

        /// <summary>
        /// Rok and Mes are kept as strings, so their map type must be "C"; an "N" code would box
        /// Int64, and the string cast in Fill would throw.
        /// </summary>
        [XmlAttribute("ROK")]
        public string Rok { get; set; }

        [XmlAttribute("MES")]
        public string Mes { get; set; }

        [XmlAttribute("POCPOJ")]
        public Int64 PocPoj { get; set; }

        [XmlAttribute("VYMZAKL")]
        public Int64 VymZakl { get; set; }
        
        /// <summary>
        /// Kc is Int64, so it needs map type "N"; a "$" field would box decimal and fail the unbox
        /// in Fill.
        /// </summary>
        [XmlAttribute("KC")]
        public Int64 Kc { get; set; }

        [XmlAttribute("DATSPLAT")]
        public DateTime DatSplat { get; set; }

        [XmlAttribute("KOD")]
        public string Kod { get; set; }

        [XmlAttribute("DATOPR")]
        public DateTime DatOpr { get; set; }

        #region implementace IPortalRow

        public void Fill(Dictionary<string, object> dictionary)
        {
            Ico = (string)GetValue(dictionary, "ICO", "");
            Spc = (string)GetValue(dictionary, "SPC", "");
            KodZp = (string)GetValue(dictionary, "KODZP", "");
            Rok = (string)GetValue(dictionary, "ROK", "");
            Mes = (string)GetValue(dictionary, "MES", "");
            PocPoj = (Int64)GetValue(dictionary, "POCPOJ", (Int64)0);
            VymZakl = (Int64)GetValue(dictionary, "VYMZAKL", (Int64)0);
            Kc = (Int64)GetValue(dictionary, "KC", (Int64)0);
            DatSplat = (DateTime)GetValue(dictionary, "DATSPLAT", DateTime.MinValue);
            Kod = (string)GetValue(dictionary, "KOD", "");
            DatOpr = (DateTime)GetValue(dictionary, "DATOPR", DateTime.MinValue);
        }

        #endregion implementace IPortalRow
    }
}
