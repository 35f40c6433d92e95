/*
 * Generic data access for Entity types over the SQLite file mds.db, opening a new connection for
 * each call and disposing it when the method returns. Every operation catches any exception, logs
 * it with the entity type through Logger, and returns a fallback: an empty list, default, or
 * false. GetById and the default Update condition both match rows on the Id column.
 */
using Dapper;
using Mds.Models;
using Microsoft.Data.Sqlite;
using GaltaTra.Core;

namespace GaltaTra.Services
{
    public class BaseService<T> where T : Entity
    {
        /// <summary>
        /// 日志
        /// </summary>
        protected ILogger Logger { get;  set; } = MdsLogger.Instance;

        public IEnumerable<T> GetList(object param = null, string condition = "", string orderby = "")
        {
            try
            {
                using var conn = new SqliteConnection("Data Source=mds.db;Password=<db-password>");
                return conn.GetList<T>(param, condition, orderby);
            }
            catch (Exception ex)
            {
                // The exception is swallowed, so callers cannot tell a failed query from a query
                // that found no rows.
                Logger.LogError($"查询{typeof(T)}错误:{ex}");
                return new List<T>();
            }
        }

        public IEnumerable<T> GetList(string sql, object param)
        {
            try
            {
                using var conn = new SqliteConnection("Data Source=mds.db;Password=<db-password>");
                // Dapper's Query buffers its results by default, so the rows are read before the
                // using declaration disposes the connection.
                return conn.Query<T>(sql, param);
            }
            catch (Exception ex)
            {
                Logger.LogError($"查询{typeof(T)}错误:{ex}");
                return new List<T>();
            }
        }

        public T Get(object param = null, string condition = "")
        {
            try
            {
                using var conn = new SqliteConnection("Data Source=mds.db;Password=<db-password>");
                return conn.Get<T>(param, condition);
            }
            catch (Exception ex)
            {
                Logger.LogError($"查询{typeof(T)}错误:{ex}");
                // On failure, callers get default for T, the same result they would see when no
                // row matched.
                return default;
            }
        }

        public T GetById(string id)
        {
            // The anonymous object's Id supplies the @Id parameter in the condition.
            return Get(new { Id = id }, "WHERE Id = @Id");
        }

        public bool Insert(T entity)
        {
            try
            {
                using var conn = new SqliteConnection("Data Source=mds.db;Password=<db-password>");
                return conn.Insert<T>(entity);
            }
            catch (Exception ex)
            {
                Logger.LogError($"插入{typeof(T)}错误:{ex}");
                return false;
            }
        }

        public bool Update(T entity, string condition = "WHERE Id = @Id")
        {
            try
            {
                using var conn = new SqliteConnection("Data Source=mds.db;Password=<db-password>");
                return conn.Update<T>(entity, condition);
            }
            catch (Exception ex)
            {
                Logger.LogError($"更新{typeof(T)}错误:{ex}");
                return false;
            }
        }

        public bool DeleteById(string id)
        {
            try
            {
                using var conn = new SqliteConnection("Data Source=mds.db;Password=<db-password>");
                return conn.DeleteById<T>(id);
            }
            catch (Exception ex)
            {
                Logger.LogError($"删除{typeof(T)}错误:{ex}");
                return false;
            }
        }
    }
}
