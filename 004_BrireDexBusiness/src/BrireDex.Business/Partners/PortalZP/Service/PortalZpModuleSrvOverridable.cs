using System;

namespace BrireDex.Business.Partners.PortalZP.Service
{
    /// <summary>
    /// POZADAVEK is 0, the value an unset DataTyp field holds.
    /// </summary>
    public enum DataTyp { POZADAVEK, ODPOVED }

    /// <summary>
    /// Účel odesílané zprávy 
    /// </summary>
    public enum DataUcel { VYU, ORL, HOZ, PPPZ, VERPOJ, VERZZ, PRESMER, SCHRANKA, EXE_FO, EXE_PO }

    /// <summary>
    /// Enum pro formát odesílaného souboru 
    /// </summary>
    public enum SouborFormat { TEXT, BASE64, ZIP_BASE64, GZIP_BASE64 }
}
