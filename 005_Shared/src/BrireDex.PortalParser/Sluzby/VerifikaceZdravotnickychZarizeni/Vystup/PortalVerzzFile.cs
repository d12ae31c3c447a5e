/*
 * Holds one medical-facility verification output file, tagged VERZZ_VYSTUP and serialized under
 * the PortalVerzzVystup root. AddRow fills a PortalVerzzVystupRow from each dictionary and appends
 * it to Rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace BrireDex.PortalParser.Sluzby.VerifikaceZdravotnickychZarizeni.Vystup
{
   [XmlRoot("PortalVerzzVystup")]
   public class PortalVerzzFile : PortalFileBase, IPortalFile
    {
        public TypesPortalFileEnum TypeFile
        {
            get
            {
                return TypesPortalFileEnum.VERZZ_VYSTUP;
            }
        }


        public IList<IPortalRow> AllRows
        {
            get
            {
                // A new list is built per call, and rows added to it never reach Rows, so AddRow
                // is the way to add one.
                return Rows.Cast<IPortalRow>().ToList();
            }
        }
        private PortalVerzzFile()
        {
       
        }

        /// <summary>
        /// The parameter dictionary is not read, so Pojistovna is not set here.
        /// </summary>
        public PortalVerzzFile(Dictionary<string, Object> parametry)
        {
            Rows = new List<PortalVerzzVystupRow>();
      
        }

        public void AddRow(Dictionary<string, Object> dictionary)
        {
            PortalVerzzVystupRow portalVerzzVystupRow = new PortalVerzzVystupRow();
            portalVerzzVystupRow.Fill(dictionary);
            Rows.Add(portalVerzzVystupRow);
        }

        public List<PortalVerzzVystupRow> Rows { get; set; }
    }
}
