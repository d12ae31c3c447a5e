using System.Runtime.CompilerServices;

namespace BrireDex.Business.Model
{
    /// <summary>
    ///     Pomocné datové struktury využívané aplikací.
    /// </summary>
    [CompilerGenerated]
    internal class NamespaceDoc
    {
    }
}
