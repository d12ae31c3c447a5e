namespace BrireDex.Business.Partners.Instat.EcrMessage
{
    /// <summary>
    /// Odpověď Intrastatu (ECR) na podání bránou PVS (<see cref="Pvs.Response.InstatResponseMessage"/>).
    /// Obsah odpovědi (CIKer, ChybaVan) čte zpracování zpráv Intrastatu.
    /// </summary>
    public class EcrMessage
    {
    }
}
