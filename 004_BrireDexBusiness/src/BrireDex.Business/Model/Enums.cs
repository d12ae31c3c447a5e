/*
 * Declares user access levels; each value carries display text through the EnumName attribute, and
 * Unknown has a bracketed placeholder name.
 */
using ZallaDor.Framework.Common;

namespace BrireDex.Business.Model
{
    public enum UserRights
    {
        [EnumName("[NoRights]")]
        Unknown,
        [EnumName("Vlastní doklady", "Vlastní doklady")]
        OwnDocuments,
        [EnumName("Cizí doklady", "Cizídoklady")]
        OthersDocuments,
    }    
}
