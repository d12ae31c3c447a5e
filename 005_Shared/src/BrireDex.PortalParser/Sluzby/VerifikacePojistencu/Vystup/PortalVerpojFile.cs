/*
 * Holds one insured-person verification output file, tagged VERPOJ_VYSTUP and serialized under the
 * PortalVerpojVystup root. Each AddRow fills a PortalVerpojVystupRow from one dictionary and
 * appends it to Rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace BrireDex.PortalParser.Sluzby.VerifikacePojistencu.Vystup
{
   [XmlRoot("PortalVerpojVystup")]
   public class PortalVerpojFile : PortalFileBase, IPortalFile
    {
        public TypesPortalFileEnum TypeFile
        {
            get
            {
                return TypesPortalFileEnum.VERPOJ_VYSTUP;
            }
        }


        public IList<IPortalRow> AllRows
        {
            get
            {
                // Returns a fresh copy each call, so the copy cannot be used to add or remove
                // rows.
                return Rows.Cast<IPortalRow>().ToList();
            }
        }
      
        private PortalVerpojFile()
        {
       
        }

        /// <summary>
        /// The parameter dictionary is ignored, so Pojistovna is not set here.
        /// </summary>
        public PortalVerpojFile(Dictionary<string, Object> parametry)
        {
            Rows = new List<PortalVerpojVystupRow>();
      
        }

        public void AddRow(Dictionary<string, Object> dictionary)
        {
            PortalVerpojVystupRow portalVerpojVystupRow = new PortalVerpojVystupRow();
            portalVerpojVystupRow.Fill(dictionary);
            Rows.Add(portalVerpojVystupRow);
        }

        public List<PortalVerpojVystupRow> Rows { get; set; }
    }
}
