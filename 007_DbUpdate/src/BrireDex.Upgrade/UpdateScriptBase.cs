/*
 * Declares a statement-result callback, the statement outcome states, and an update-script
 * contract that adds a version and a backup flag to maintenance scripts.
 */
namespace BrireDex.Upgrade
{
    using System;

    public delegate void StatementResultAddedDelegate(StatementResult itemAdded);
    public enum StatementState { Unknown, Sucess, Warning, Error }

    public interface IUpdateScript : Maintenance.IMaintenanceScript
    {
        System.Version Version { get; }
        bool NeedsBackup { get; }
    }
}
