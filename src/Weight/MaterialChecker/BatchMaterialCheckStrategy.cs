/*
 * Accumulates the net weights of one material, kind and unit into a running check record until the
 * total reaches the rule's check amount, then marks that record enabled. Check runs three steps in
 * a fixed order, and they share state through the two fields. CheckExisting loads the open record,
 * GenerateModel creates or updates it and builds the weighing link, and Save writes both rows.
 * Handle creates a new instance for each weighing, so the fields hold state for one call only.
 */
using Dapper;
using Microsoft.Data.Sqlite;
using Mds.Models;

namespace GaltaTra.Weight.MaterialChecker
{
    public class BatchMaterialCheckStrategy : IMaterialCheckStrategy
    {
        /// <summary>
        /// Holds the record between steps; it is null after CheckExisting when no open record
        /// exists.
        /// </summary>
        private MaterialCheckRecord _materialCheckRecord;
        private MaterialCheckRecordWeighing _materialCheckRecordWeighing;

        public void Check(MaterialCheck materialCheck, Weighing model)
        {
            CheckExisting(model.Material, model);
            GenerateModel(materialCheck, model);
            Save();
        }

        private void CheckExisting(string material, Weighing model)
        {
            var sql = @"SELECT * FROM MaterialCheckRecord
                            WHERE Material = @Material AND Kind = @Kind AND Unit = @Unit
                            AND IsEnabled = @IsEnabled LIMIT 1";
            using var conn = new SqliteConnection("Data Source=mds.db;Password=YOUR_DB_PASSWORD");
            // Only records with IsEnabled false match, so a record that has reached its check
            // amount is skipped and the next weighing starts a new one.
            _materialCheckRecord = conn.QueryFirstOrDefault<MaterialCheckRecord>(
                sql, new { Material = material, model.Kind, model.Unit, IsEnabled = false }
            );
        }

        private void GenerateModel(MaterialCheck materialCheck, Weighing model)
        {
            if (_materialCheckRecord == null)
            {
                _materialCheckRecord = new MaterialCheckRecord
                {
                    Id = Guid.NewGuid().ToString(),
                    Material = model.Material,
                    Kind = model.Kind,
                    Unit = model.Unit,
                    BatchNumber = string.Empty
                };
            }
            //计算已上秤重量
            _materialCheckRecord.Weight =
                Math.Round(_materialCheckRecord.Weight + model.NetWeight, 2);
            // Save treats a Count of 1 after this increment as a new record and inserts it; any
            // higher count updates the existing row.
            _materialCheckRecord.Count += 1;
            _materialCheckRecord.DateTime = DateTime.Now;
            // For example, with a check amount of 20, a first total of 13.71 leaves the record
            // open, and after a further 7.00 the total of 20.71 enables it.
            _materialCheckRecord.IsEnabled =
                _materialCheckRecord.Weight >= materialCheck.CheckAmount;
            _materialCheckRecordWeighing = new MaterialCheckRecordWeighing
            {
                MaterialCheckRecordId = _materialCheckRecord.Id,
                WeighingId = model.Id
            };
        }

        private void Save()
        {
            string recordSql;
            if (_materialCheckRecord.Count == 1)
            {
                recordSql = @"INSERT INTO MaterialCheckRecord
                    (Id, Material, Kind, Unit, Weight, Count, BatchNumber, 
                        DateTime, IsEnabled)
                    VALUES (@Id, @Material, @Kind, @Unit, @Weight, @Count, @BatchNumber, 
                        @DateTime, @IsEnabled)";
            }
            else
            {
                recordSql = @"UPDATE MaterialCheckRecord SET Weight = @Weight,
                    Count = @Count, DateTime = @DateTime, IsEnabled = @IsEnabled
                    WHERE Id = @Id";
            }

            var recordWeighingSql = @"INSERT INTO MaterialCheckRecordWeighing
                    (MaterialCheckRecordId, WeighingId) VALUES
                    (@MaterialCheckRecordId, @WeighingId)";
            using var conn = new SqliteConnection("Data Source=mds.db;Password=YOUR_DB_PASSWORD");
            conn.Open();
            using var trans = conn.BeginTransaction();
            // The record and its weighing link commit together, so a failure in either leaves
            // neither written.
            conn.Execute(recordSql, _materialCheckRecord, transaction: trans);
            conn.Execute(recordWeighingSql, _materialCheckRecordWeighing, transaction: trans);
            trans.Commit();
        }
    }
}
