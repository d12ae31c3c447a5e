/*
 * Row types for the K, D, Z and V record kinds of an FDAVKA file, each filled from the per-line
 * dictionary built by PortalParser.ParseData. PortalFdavkaRowManager picks the class from the TYP
 * value and then calls Fill. Each property is serialized as an XML attribute named after its
 * dictionary key. Fill unboxes with exact casts, so a key missing from the line takes its default,
 * while a key present with another boxed type throws InvalidCastException.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BrireDex.PortalParser.Sluzby.PorizeniVyuctovani.Fdavka
{
    /// <summary>
    /// Record kind "K"; KZpr and KPla need map type "N" so that they arrive as Int64.
    /// </summary>
    public class PortalFdavkaRowK : PortalFdavkaRow
    {
        [XmlAttribute("TYP")]
        public string Typ { get; set; }

        [XmlAttribute("KKAN")]
        public string KKan { get; set; }

        [XmlAttribute("KZPR")]
        public Int64 KZpr { get; set; }

        [XmlAttribute("KPLA")]
        public Int64 KPla { get; set; }

        [XmlAttribute("KKON")]
        public string KKon { get; set; }

        /// <summary>
        /// Strings default to "" and counts to 0 when their key was not produced for this line.
        /// </summary>
        public override void Fill(Dictionary<string, object> dictionary)
        {
            Typ = (string)GetValue(dictionary, "TYP", "");
            KKan = (string)GetValue(dictionary, "KKAN", "");
            KZpr = (Int64)GetValue(dictionary, "KZPR", (Int64)0);
            KPla = (Int64)GetValue(dictionary, "KPLA", (Int64)0);
            KKon = (string)GetValue(dictionary, "KKON", "");
        }
    }

    /// <summary>
    /// Record kind "D"; its Int64 fields need map type "N", and DKc needs "$" to arrive as decimal.
    /// </summary>
    public class PortalFdavkaRowD : PortalFdavkaRow
    {
        [XmlAttribute("TYP")]
        public string Typ { get; set; }

        [XmlAttribute("DCIS")]
        public Int64 DCis { get; set; }

        [XmlAttribute("DMES")]
        public Int64 DMes { get; set; }

        [XmlAttribute("DROK")]
        public Int64 DRok { get; set; }

        [XmlAttribute("DUHR")]
        public string DUhr { get; set; }

        [XmlAttribute("DBODY")]
        public Int64 DBody { get; set; }

        [XmlAttribute("DKC")]
        public decimal DKc { get; set; }

        public override void Fill(Dictionary<string, object> dictionary)
        {
            Typ = (string)GetValue(dictionary, "TYP", "");
            DCis = (Int64)GetValue(dictionary, "DCIS", (Int64)0);
            DMes = (Int64)GetValue(dictionary, "DMES", (Int64)0);
            DRok = (Int64)GetValue(dictionary, "DROK", (Int64)0);
            DUhr = (string)GetValue(dictionary, "DUHR", "");
            DBody = (Int64)GetValue(dictionary, "DBODY", (Int64)0);
            DKc = (decimal)GetValue(dictionary, "DKC", Decimal.Zero);
        }
    }

    /// <summary>
    /// Record kind "Z"; ZVyst and ZSplat unbox DateTime, so their map type must be "D" or "D2". An
    /// empty date field already arrives as DateTime.MinValue, the same value used when the key is
    /// missing.
    /// </summary>
    public class PortalFdavkaRowZ : PortalFdavkaRow
    {
        [XmlAttribute("TYP")]
        public string Typ { get; set; }

        [XmlAttribute("ZCIS")]
        public Int64 ZCis { get; set; }

        [XmlAttribute("ZVYST")]
        public DateTime ZVyst { get; set; }

        [XmlAttribute("ZSPLAT")]
        public DateTime ZSplat { get; set; }

        [XmlAttribute("ZMES")]
        public Int64 ZMes { get; set; }

        [XmlAttribute("ZROK")]
        public Int64 ZRok { get; set; }

        [XmlAttribute("ZFINC")]
        public decimal ZFinC { get; set; }

        [XmlAttribute("ZDPOJ")]
        public string ZDPoj { get; set; }

        [XmlAttribute("ZPOZ")]
        public string ZPoz { get; set; }

        public override void Fill(Dictionary<string, object> dictionary)
        {
            Typ = (string)GetValue(dictionary, "TYP", "");
            ZCis = (Int64)GetValue(dictionary, "ZCIS", (Int64)0);
            ZVyst = (DateTime)GetValue(dictionary, "ZVYST", DateTime.MinValue);
            ZSplat = (DateTime)GetValue(dictionary, "ZSPLAT", DateTime.MinValue);
            ZMes = (Int64)GetValue(dictionary, "ZMES", (Int64)0);
            ZRok = (Int64)GetValue(dictionary, "ZROK", (Int64)0);
            ZFinC = (decimal)GetValue(dictionary, "ZFINC", Decimal.Zero);
            ZDPoj = (string) GetValue(dictionary, "ZDPOJ", "");
            ZPoz = (string) GetValue(dictionary, "ZPOZ", "");
        }
    }

    /// <summary>
    /// Record kind "V", the widest of the four, mixing DateTime (VVyst, VSplat), Int64 and decimal
    /// (VFinC, VFinKc) fields, each needing its matching map type code.
    /// </summary>
    public class PortalFdavkaRowV : PortalFdavkaRow
    {
        [XmlAttribute("TYP")]
        public string Typ { get; set; }

        [XmlAttribute("VCIS")]
        public Int64 VCis { get; set; }

        [XmlAttribute("VVYST")]
        public DateTime VVyst { get; set; }

        [XmlAttribute("VSPLAT")]
        public DateTime VSplat { get; set; }

        [XmlAttribute("VMES")]
        public Int64 VMes { get; set; }

        [XmlAttribute("VROK")]
        public Int64 VRok { get; set; }

        [XmlAttribute("VFINC")]
        public decimal VFinC { get; set; }

        [XmlAttribute("VFINBOD")]
        public Int64 VFinBod { get; set; }

        [XmlAttribute("VFINKC")]
        public decimal VFinKc { get; set; }

        [XmlAttribute("VPDAV")]
        public Int64 VPDav { get; set; }

        [XmlAttribute("VDPOJ")]
        public string VDPoj { get; set; }

        [XmlAttribute("VPOZ")]
        public string VPoz { get; set; }

        /// <summary>
        /// Each assignment stands alone, so the order of keys in the dictionary does not matter;
        /// only their names and boxed types do.
        /// </summary>
        public override void Fill(Dictionary<string, object> dictionary)
        {
            Typ = (string)GetValue(dictionary, "TYP", "");
            VCis = (Int64)GetValue(dictionary, "VCIS", (Int64)0);
            VVyst = (DateTime)GetValue(dictionary, "VVYST", DateTime.MinValue);
            VSplat = (DateTime)GetValue(dictionary, "VSPLAT", DateTime.MinValue);
            VMes = (Int64)GetValue(dictionary, "VMES", (Int64)0);
            VRok = (Int64)GetValue(dictionary, "VROK", (Int64)0);
            VFinC = (decimal)GetValue(dictionary, "VFINC", Decimal.Zero);
            VFinBod = (Int64)GetValue(dictionary, "VFINBOD", (Int64)0);
            VFinKc = (decimal)GetValue(dictionary, "VFINKC", Decimal.Zero);
            VPDav = (Int64)GetValue(dictionary, "VPDAV", (Int64)0);
            VDPoj = (string)GetValue(dictionary, "VDPOJ", "");
            VPoz = (string)GetValue(dictionary, "VPOZ", "");
        }
    }
}
