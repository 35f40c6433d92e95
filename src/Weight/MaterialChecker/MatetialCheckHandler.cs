/*
 * Decides whether a weighing needs a material check and hands it to the matching strategy. The
 * constructor caches the non-deleted check rules and the material-kind pairs once, so this
 * instance does not see later database changes. Handle finds the weighing's pair by name, finds
 * its rule by id and runs a single or batch strategy.
 */
using Dapper;
using Microsoft.Data.Sqlite;
using GaltaTra.Services;
using Mds.Models;

namespace GaltaTra.Weight.MaterialChecker;

/// <summary>
/// 验收处理
/// </summary>
public class MatetialCheckHandler : IMatetialCheckHandler
{
    private class Material
    {
        public string MaterialId { get; set; }
        public string KindId { get; set; }
        public string MaterialName { get; set; }
        public string KindName { get; set; }
    }
    private BaseService<MaterialCheck> _materialCheckService;
    private List<MaterialCheck> _materialChecks;
    private List<Material> _materials;

    public MatetialCheckHandler()
    {
        _materialCheckService = new BaseService<MaterialCheck>();
        Init();
    }

    private void Init()
    {
        _materialChecks = _materialCheckService.GetList(
            new { IsDeleted = false }, "WHERE IsDeleted = @IsDeleted", ""
        ).ToList();
        var sql = @"SELECT 
                        B.Id AS MaterialId, B.Name AS MaterialName,
                        A.Id AS KindId, A.Name AS KindName
                        FROM Kind A LEFT JOIN Material B ON A.MaterialId = B.Id
                        WHERE Direction = '入库物料'";
        using var conn = new SqliteConnection("Data Source=mds.db;Password=YOUR_DB_PASSWORD");
        _materials = conn.Query<Material>(sql).ToList();
    }

    public void Handle(Weighing model)
    {
        // Only weighings with the same Direction literal that Init filters on are checked.
        if (model.Direction != "入库物料") return;
        var material = _materials.FirstOrDefault(m =>
            m.MaterialName == model.Material && m.KindName == model.Kind);
        var materialCheck = _materialChecks.FirstOrDefault(m =>
            m.MaterialId == material?.MaterialId 
            && m.KindId == material?.KindId);
        if (materialCheck == null) return;
        IMaterialCheckStrategy strategy;
        // Single goes to the photo dialog; every other category accumulates into a batch record.
        if (materialCheck.CheckCategory != CheckCategory.Single)
            strategy = new BatchMaterialCheckStrategy();
        else
            strategy = new SingleCheckStrategy();
        strategy.Check(materialCheck, model);
    }
}
