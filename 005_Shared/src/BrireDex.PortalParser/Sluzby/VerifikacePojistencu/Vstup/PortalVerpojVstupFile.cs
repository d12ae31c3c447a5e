/*
 * Holds one insured-person verification input file. AddRow fills a new PortalVerpojVstupRow from
 * each dictionary and appends it to Rows, which XmlSerializer writes under the PortalVerpojVstup
 * root.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace BrireDex.PortalParser.Sluzby.VerifikacePojistencu.Vstup
{
   [XmlRoot("PortalVerpojVstup")]
   public class PortalVerpojVstupFile : PortalFileBase, IPortalFile
    {
        public TypesPortalFileEnum TypeFile
        {
            get
            {
                return TypesPortalFileEnum.VERPOJ_VSTUP;
            }
        }


        public IList<IPortalRow> AllRows
        {
            get
            {
                return Rows.Cast<IPortalRow>().ToList();
            }
        }
        private PortalVerpojVstupFile()
        {

        }

        /// <summary>
        /// The parameter dictionary is not read, so unlike the HOZ and F-batch files, Pojistovna is
        /// not set here.
        /// </summary>
        public PortalVerpojVstupFile(Dictionary<string, Object> parametry)
        {
            Rows = new List<PortalVerpojVstupRow>();

        }

        public void AddRow(Dictionary<string, Object> dictionary)
        {
            PortalVerpojVstupRow portalVerpojVstupRow = new PortalVerpojVstupRow();
            portalVerpojVstupRow.Fill(dictionary);
            Rows.Add(portalVerpojVstupRow);
        }

        public List<PortalVerpojVstupRow> Rows { get; set; }
    }
}
