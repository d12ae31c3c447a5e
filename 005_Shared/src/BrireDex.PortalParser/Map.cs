/*
 * One fixed-width column read by ReadMap; an empty Special means the column applies to every
 * record type.
 */
namespace BrireDex.PortalParser
{
    public class Map
    {
        public string Name;
        public string TypeTarget;
        public int Lenght;
        public string Special = "";
    }
}
