/*
 * Ordered column layout of one file type, with its Speciality flag.
 */
using System.Collections.Generic;

namespace BrireDex.PortalParser
{
    public class Maps : List<Map>
    {
        public string Speciality = "";
    }
}
