/*
 * Deletes the SyncData rows that match a table name and a provider key in mds.db, passing both as
 * Dapper parameters; unlike BaseService, any SQLite error reaches the caller.
 */
using Dapper;
using Mds.Models;

namespace GaltaTra.Services
{
    /// <summary>
    /// 同步数据助手
    /// </summary>
    public static class SyncDataHelper
    {
        public static void Remove(string tableName, string providerKey)
        {
            string sql = $@"DELETE FROM SyncData WHERE TableName = @TableName AND ProviderKey = @ProviderKey";
            string dbFile = "mds.db";
            string dbPwd = "<db-password>";
            string connStr = $"Data Source={dbFile};Password={dbPwd}";
            using (var conn = new Microsoft.Data.Sqlite.SqliteConnection(connStr))
            {
                conn.Execute(sql, new { TableName = tableName, ProviderKey = providerKey });
            }
        }
    }
}
