using GaltaTra.Core;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GaltaTra.Tests;

/// <summary>
/// Each test runs in a fresh working directory (the program reads and writes everything relative
/// to it) holding a migrated mds.db.
/// </summary>
public abstract class InTempFolder : IDisposable
{
    private readonly string _previous = Directory.GetCurrentDirectory();

    protected string Folder { get; } = Path.Combine(Path.GetTempPath(), "galtatra-" + Guid.NewGuid().ToString("N"));

    protected InTempFolder(bool migrate = true)
    {
        // Pooled connections stay open on the mds.db of an earlier test's folder.
        Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
        Directory.CreateDirectory(Folder);
        Directory.SetCurrentDirectory(Folder);
        // The program reads its templates from Template/ in the working folder (LorlenoPrinter
        // loads them once, whichever test prints first).
        Directory.CreateDirectory("Template");
        foreach (var file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Template")))
        {
            File.Copy(file, Path.Combine("Template", Path.GetFileName(file)));
        }
        if (migrate)
        {
            VersionUpdate.DatabaseMigration();
        }
    }

    public virtual void Dispose()
    {
        Directory.SetCurrentDirectory(_previous);
    }
}
