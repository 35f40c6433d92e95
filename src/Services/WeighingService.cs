/*
 * Adds a reprint operation for Weighing records that gives the record a new number and saves only
 * the No column, matching the row by Id.
 */
using Dapper;
using Mds.Models;
using Microsoft.Data.Sqlite;
using GaltaTra.Core;

namespace GaltaTra.Services
{
    public class WeighingService : BaseService<Weighing>
    {
        /// <summary>
        /// 补打
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public Weighing RePrint(Weighing model)
        {
            if (model == null)
                return null;
            // The model is changed before the update runs, so the caller's object holds the new
            // number even when the update fails.
            model.No = PoundNumberGenerator.GenerateRePrint(model.No);
            string sql = $@"UPDATE Weighing SET No = @No WHERE Id = @Id" ;
            string dbFile = "mds.db";
            string dbPwd = "<db-password>";
            string connStr = $"Data Source={dbFile};Password={dbPwd}";
            using (var conn = new SqliteConnection(connStr))
            {
                // Execute returns the number of affected rows, so when no row has this Id the
                // method returns null.
                return conn.Execute(sql, model) > 0 ? model : null;
            }
        }
    }
}
