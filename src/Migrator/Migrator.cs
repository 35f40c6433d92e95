/*
 * Brings a SQLite database up to date with the migration classes of an assembly. The migrator
 * collects concrete Migration subclasses carrying a MigrationAttribute, sorts them by version and
 * skips versions already listed in SchemaInfo. Each remaining one is created, handed a
 * MigrationDatabase bound to the shared connection and a fresh transaction, and its Up runs. Its
 * version is written in that same transaction before the commit, so a version counts as applied
 * only if its Up succeeded.
 */
using System.Reflection;
using Dapper;
using Microsoft.Data.Sqlite;

namespace Migrator
{
    /// <summary>
    /// Marks a migration class with its version; versions run in ascending order.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class MigrationAttribute : Attribute
    {
        public MigrationAttribute(long version)
        {
            Version = version;
        }

        public long Version { get; }
    }

    /// <summary>
    /// 数据库迁移基类
    /// </summary>
    public abstract class Migration
    {
        /// <summary>
        /// Set by the migrator just before Up; outside that run it stays null.
        /// </summary>
        public MigrationDatabase Database { get; internal set; }

        public abstract void Up();

        public abstract void Down();
    }

    /// <summary>
    /// The schema operations a migration runs, inside the migrator's transaction.
    /// </summary>
    public class MigrationDatabase
    {
        /// <summary>
        /// Borrowed from the migrator, which opens and disposes it; this class never closes it.
        /// </summary>
        private readonly SqliteConnection _connection;
        private readonly SqliteTransaction _transaction;

        internal MigrationDatabase(SqliteConnection connection, SqliteTransaction transaction)
        {
            _connection = connection;
            _transaction = transaction;
        }

        public void AddTable(string name, string createSql)
        {
            // Looks the table up in sqlite_master, so createSql runs only when no table of that
            // name exists; an existing table is kept whatever its columns.
            var exists = _connection.ExecuteScalar<long>(
                "SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = @Name", new { Name = name }, _transaction);
            if (exists == 0)
            {
                _connection.Execute(createSql, transaction: _transaction);
            }
        }

        public void RemoveTable(string name)
        {
            _connection.Execute($"DROP TABLE IF EXISTS [{name}]", transaction: _transaction);
        }

        public void Execute(string sql, object param = null)
        {
            // Passing the transaction makes the statement roll back with the rest of the migration
            // if Up fails.
            _connection.Execute(sql, param, _transaction);
        }
    }

    /// <summary>
    /// Runs the Up() of every [Migration] class of the assembly that the database has not seen,
    /// and records each applied version in the SchemaInfo table.
    /// </summary>
    public class Migrator
    {
        private readonly string _connectionString;
        private readonly Assembly _assembly;

        public Migrator(string connectionString, Assembly assembly)
        {
            _connectionString = connectionString;
            _assembly = assembly;
        }

        public void MigrateToLastVersion()
        {
            // A class that derives from Migration but lacks the attribute is silently skipped;
            // ascending versions fix the run order.
            var migrations = _assembly.GetTypes()
                .Where(t => typeof(Migration).IsAssignableFrom(t) && !t.IsAbstract)
                .Select(t => new { Type = t, Attribute = t.GetCustomAttribute<MigrationAttribute>() })
                .Where(m => m.Attribute != null)
                .OrderBy(m => m.Attribute.Version);

            using var conn = new SqliteConnection(_connectionString);
            conn.Open();
            // On a new database this creates the version log outside any transaction, so an empty
            // log still remains if the first migration fails.
            conn.Execute("CREATE TABLE IF NOT EXISTS SchemaInfo (Version INTEGER NOT NULL PRIMARY KEY)");
            // Applied versions are read once, before any migration runs.
            var applied = conn.Query<long>("SELECT Version FROM SchemaInfo").ToList();
            foreach (var migration in migrations.Where(m => !applied.Contains(m.Attribute.Version)))
            {
                // Each migration gets its own transaction. If Up throws, the uncommitted
                // transaction is disposed and rolled back, the exception stops the loop, and
                // earlier migrations stay committed.
                using var transaction = conn.BeginTransaction();
                // Needs a public parameterless constructor on every migration class.
                var instance = (Migration)Activator.CreateInstance(migration.Type);
                instance.Database = new MigrationDatabase(conn, transaction);
                instance.Up();
                conn.Execute("INSERT INTO SchemaInfo (Version) VALUES (@Version)", new { migration.Attribute.Version }, transaction);
                transaction.Commit();
            }
        }
    }
}
