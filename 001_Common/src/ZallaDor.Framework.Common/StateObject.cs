using System.Collections.Generic;

namespace ZallaDor.Framework.Common
{
    /// <summary>
    /// Pojmenované hodnoty předávané úloze na pozadí (viz <see cref="TaskManager"/>).
    /// </summary>
    public class StateObject : Dictionary<string, object>
    {
    }
}
