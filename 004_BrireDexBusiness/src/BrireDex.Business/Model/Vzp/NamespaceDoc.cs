using System.Runtime.CompilerServices;

namespace BrireDex.Business.Model.Vzp
{
    /// <summary>
    ///     Datové struktury požadavků a odpovědí služeb VZP.
    /// </summary>
    [CompilerGenerated]
    internal class NamespaceDoc
    {
    }
}
