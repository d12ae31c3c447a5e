namespace BrireDex.Business.Partners.Pvs
{
    /// <summary>
    /// Odpovědi podání uložené v PvsMessageInfoDetail.ResponseType (čísla shodná s <see cref="ResponseTypeFormatter.ResponseTypes"/>).
    /// </summary>
    public enum PvsSubmissionApplicationResponseTypes
    {
        /// <summary>
        /// Odpověď brány s výsledkem podání (zpráva přijata).
        /// </summary>
        Submission = 2,

        /// <summary>
        /// Dešifrovaná data odpovědi ČSSZ.
        /// </summary>
        DataDecrypted = 8,
    }
}
