namespace BrireDex.Business.Model.Vzp
{

    /// <summary>
    /// stavy operace 'statusPrukazPojistence'
    /// </summary>
    public enum OverPrukazPojistenceStav
    {
        Unexpected,
        NoLicense,
        /// <summary>
        /// Status1 comes before Status0 here, unlike the other two enums, so equally named members
        /// have different numeric values across them.
        /// </summary>
        Status1,
        Status0,
        Status9
    }

    /// <summary>
    /// stavy operace 'StavPojisteni'
    /// </summary>
    public enum StavPojisteniStavVyrizeni
    {
        Unexpected,
        NoLicense,
        Status0,
        Status1,
        Status9
    }

    /// <summary>
    /// stavy operace 'StavSmlouvyICP'
    /// </summary>
    public enum StavSmlouvyICPStavVyrizeni
    {
        Unexpected,
        NoLicense,
        Status0,
        Status1,
        Status2
    }
}
