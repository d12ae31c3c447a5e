namespace BrireDex.Business.Utility
{
    /// <summary>
    /// Watcher který sleduje adresář a načítá data ze souborů.
    /// </summary>
    /// <remarks>
    /// Z adresáře se načtou zprávy, jejichž data se zpracují tak, aby z nich vznikli nové zprávy.
    /// </remarks>
    public interface IFolderWatcher : IMessageWatcher
    {
        string FolderPath { get; }
        string ArchivePath { get; }
        string FilePattern { get; }
        /// <summary>
        /// Archive and Delete are separate flags, and nothing in this interface stops both being
        /// set at once.
        /// </summary>
        bool Archive { get; }
        bool Delete { get; }
        bool CanProcessFile(string fileName);
    }
}
