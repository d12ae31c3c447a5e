/*
 * Message origins, each with a Czech display name; no member is zero.
 */
using ZallaDor.Framework.Common;

namespace BrireDex.Business.Model
{
    public enum MessageSource
    {
        [EnumName("Souborový systém")]
        FileSystem = 1,

        [EnumName("Manuální vstup")]
        ManualInput = 2
    }
}
