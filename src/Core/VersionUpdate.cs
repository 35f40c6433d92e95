/*
 * Migrates the database schema to the latest version defined in the executing assembly.
 */
using System.Reflection;
using Microsoft.Data.Sqlite;
using Migrator;

namespace GaltaTra.Core;

public class VersionUpdate
{
    public static void DatabaseMigration()
    {
        new Migrator.Migrator("Data Source=mds.db;Password=YOUR_DB_PASSWORD", Assembly.GetExecutingAssembly()).MigrateToLastVersion();
    }
}
