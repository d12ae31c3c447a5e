/*
 * Contract for a named, described maintenance step that runs against a supplied database
 * connection.
 */
namespace BrireDex.Upgrade.Maintenance
{
    using System.Data;

    public interface IMaintenanceScript
    {
        string Name { get; }
        string Description { get; }
        UpdateScriptResult Execute(IDbConnection connection);
    }
}
