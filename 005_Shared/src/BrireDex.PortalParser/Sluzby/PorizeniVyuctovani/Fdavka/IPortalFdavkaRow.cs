namespace BrireDex.PortalParser.Sluzby.PorizeniVyuctovani.Fdavka
{
    /// <summary>
    /// Řádek (věta) souboru FDAVKA; konkrétní typ věty určuje pole TYP (F, V, Z, D, K).
    /// </summary>
    public interface IPortalFdavkaRow : IPortalRow
    {
    }
}
