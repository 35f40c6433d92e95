/*
 * Builds a complete one-weighing check record, already enabled with a Count of 1, together with
 * its weighing link. It passes both to the scan dialog, whose Save inserts them; this method
 * writes nothing itself.
 */
using Mds.Models;

namespace GaltaTra.Weight.MaterialChecker;

public class SingleCheckStrategy : IMaterialCheckStrategy
{
    public void Check(MaterialCheck materialCheck, Weighing model)
    {
        var materialCheckRecord = new MaterialCheckRecord
        {
            Id = Guid.NewGuid().ToString(),
            Material = model.Material,
            Kind = model.Kind,
            Unit = model.Unit,
            Weight = model.NetWeight,
            Count = 1,
            BatchNumber = string.Empty,
            DateTime = DateTime.Now,
            IsEnabled = true
        };
        var materialCheckRecordWeighing = new MaterialCheckRecordWeighing
        {
            MaterialCheckRecordId = materialCheckRecord.Id,
            WeighingId = model.Id
        };
        FrmScan.CreateInstance()
            .SetModel(materialCheckRecord, materialCheckRecordWeighing)
            .ShowDialog();
    }
}
