namespace BrireDex.Win
{
    /// <summary>
    /// Globální stav běžící aplikace.
    /// </summary>
    public static class BrireDexApplication
    {
        /// <summary>
        /// Hlavní okno aplikace.
        /// </summary>
        public static FormMain MainForm { get; set; }
    }
}
