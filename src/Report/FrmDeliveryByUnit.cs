/*
 * Builds an outbound summary report of weighings grouped by unit, material and kind. On load it
 * sets today's date range, fills the material combo, caches every kind and runs the query. The
 * query button reruns it with the current filters, and each material change refilters the kind
 * combo from the cache. The query result, plus a totals row, becomes the grid's data source, and
 * export reads that same list back to fill an Excel template and save it to a path the user picks.
 */
using Dapper;
using GaltaTra.Core;
using GaltaTra.Services;
using Microsoft.Data.Sqlite;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System.Data;

namespace GaltaTra.Report;

/// <summary>
/// 发料单位汇总报表
/// </summary>
public partial class FrmDeliveryByUnit : Form
{
    /// <summary>
    /// Material and kind lookups go through these services; the report query itself opens its own
    /// SQLite connection.
    /// </summary>
    private readonly BaseService<Mds.Models.Material> _materialService;
    private readonly BaseService<Mds.Models.Kind> _kindService;
    private List<Mds.Models.Kind> _kindSource;
    private readonly ILogger _logger = MdsLogger.Instance;

    public FrmDeliveryByUnit()
    {
        InitializeComponent();
        BindEvents();
        _materialService = new();
        _kindService = new();
        // Starts as an empty list so BindCmbKind never sees null, even when binding the material
        // combo raises SelectedIndexChanged before FetchKinds runs.
        _kindSource = new();
    }

    private void BindEvents()
    {
        //加载事件
        Load += (sender, e) =>
        {
            timeStart.Value = DateTime.Today;
            // Today plus one day minus one second gives 23:59:59 today, so the inclusive BETWEEN
            // covers the whole day even though the pickers show only the date.
            timeEnd.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
            // Turned off so the grid shows only the designer columns, which bind to DataByUnit by
            // DataPropertyName.
            gridMain.AutoGenerateColumns = false;
            BindUI();
            BindSource();
        };

        //查询按钮
        btnQuery.Click += (sender, e) =>
        {
            BindSource();
        };

        //导出按钮
        btnExport.Click += (sender, e) =>
        {
            Export();
        };

        //物料下拉框改变事件
        cmbMaterial.SelectedIndexChanged += (sender, e) =>
        {
            BindCmbKind();
        };
    }

    private void BindSource()
    {
        var builder = new SqlBuilder();
        builder.Where("Direction = @Direction", new { Direction = "出库物料" })
                .Where("GrossWeightTime BETWEEN @StartTime AND @EndTime",
                        new { StartTime = timeStart.Value, EndTime = timeEnd.Value });

        // An empty combo text means the blank first item is selected, so no material condition is
        // added and every material is included.
        if (!string.IsNullOrEmpty(cmbMaterial.Text))
        {
            builder.Where("Material = @Material", new { Material = cmbMaterial.Text });
        }
        if (!string.IsNullOrEmpty(cmbKind.Text))
        {
            builder.Where("Kind = @Kind", new { Kind = cmbKind.Text });
        }
        // Each result row is one unit, material and kind combination, with its weighing count and
        // rounded sums.
        builder.GroupBy("Unit, Material, Kind");
        builder.OrderBy("Unit, Material, Kind");

        var template = builder.AddTemplate(
            @"SELECT Unit, Material, Kind, COUNT(1) Count,
                            ROUND(SUM(GrossWeight), 2) GrossWeight, ROUND(SUM(TareWeight), 2) TareWeight
,                           ROUND(SUM(NetWeight), 2) NetWeight, ROUND(SUM(DeductWeight), 2) DeductWeight,
                            ROUND(SUM(Volume), 2) Volume
                            FROM Weighing /**where**/ /**groupby**/ /**orderby**/");

        using var conn = new SqliteConnection("Data Source=mds.db;Password=YOUR_DB_PASSWORD");
        // SqlBuilder joins the Where calls with AND into the where placeholder and merges each
        // anonymous parameter object.
        var source = conn.Query<DataByUnit>(template.RawSql, template.Parameters).ToList();

        // The totals row is added only when there are results. It leaves Unit and Kind null and
        // re-rounds the sum of the already rounded group values.
        if (source.Any())
        {
            //增加合计行
            source.Add(new()
            {
                Material = "合计",
                GrossWeight = Math.Round(source.Sum(m => m.GrossWeight), 2),
                TareWeight = Math.Round(source.Sum(m => m.TareWeight), 2),
                DeductWeight = Math.Round(source.Sum(m => m.DeductWeight), 2),
                NetWeight = Math.Round(source.Sum(m => m.NetWeight), 2),
                Volume = Math.Round(source.Sum(m => m.Volume), 2),
                Count = source.Sum(m => m.Count)
            });
        }

        gridMain.DataSource = source;

        //自动调整网格列
        gridMain.AutoResizeColumns();
    }

    /// <summary>
    /// 导出
    /// </summary>
    private void Export()
    {
        // Export does nothing unless the grid is bound to a non-empty list from BindSource, which
        // includes the totals row.
        if (gridMain.DataSource is not List<DataByUnit> source || !source.Any())
            return;

        using var pkg = new ExcelPackage(new FileInfo("Template/物资单位汇总报表.xlsx"));

        var sheet = pkg.Workbook.Worksheets[0];
        sheet.Cells["A1"].Value = "物资发料单位汇总报表";
        sheet.Cells["A2"].Value = $"报表时间：{timeStart.Value}——{timeEnd.Value}";

        // The six selected properties line up with columns A to F, which the footer and borders
        // below use.
        sheet.AddObjects<DataByUnit>(
            4,
            source,
            e => e.Unit,
            e => e.Material,
            e => e.Kind,
            e => e.Count,
            e => e.NetWeight,
            e => e.DeductWeight
        );

        // With data taken as rows 4 to 3+Count, the footer goes one row below it. For example, 2
        // groups plus a totals row fill rows 4 to 6, so the footer is row 7.
        sheet.Cells[$"A{4 + source.Count}:F{4 + source.Count}"].Merge = true;
        sheet.Cells[$"A{4 + source.Count}"].Value = $"制表人：{GlobalConsts.CurrentUser.RealName}    制表时间：{DateTime.Now:yyyy-MM-dd HH:mm}";

        //添加表格边框
        sheet.Cells[$"A4:F{3 + source.Count}"].Style.Border.Left.Style = ExcelBorderStyle.Thin;
        sheet.Cells[$"A4:F{3 + source.Count}"].Style.Border.Right.Style = ExcelBorderStyle.Thin;
        sheet.Cells[$"A4:F{3 + source.Count}"].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
        sheet.Cells[$"A4:F{3 + source.Count}"].Style.Border.Top.Style = ExcelBorderStyle.Thin;

        using SaveFileDialog fileDialog = new() { FileName = "发料单位汇总", Filter = "Excel工作簿(*.xlsx)|*.xlsx" };
        // The package is saved only when the user confirms a path. A save failure is shown to the
        // user and logged instead of being thrown.
        if (fileDialog.ShowDialog() == DialogResult.OK)
        {
            try
            {
                pkg.SaveAs(new FileInfo(fileDialog.FileName));
                LorlenoUtils.ShowInfoMessage("报表导出Excel成功。");
            }
            catch (Exception e)
            {
                LorlenoUtils.ShowWarnMessage("报表导出Excel失败。");
                _logger.LogError("报表导出失败。" + e.Message);
            }
        }
    }

    /// <summary>
    /// 绑定UI数据源
    /// </summary>
    private void BindUI()
    {
        // Kinds are fetched before BindCmbKind so that it, and every later material change,
        // filters a filled cache.
        BindCmbMaterial();
        FetchKinds();
        BindCmbKind();
    }

    #region 下拉框
    private void BindCmbMaterial()
    {
        var list = _materialService.GetList(
                new { Enabled = "启用", Direction = "出库物料" },
                "WHERE Enabled = @Enabled AND Direction = @Direction",
                "ORDER BY Name")
                .ToList();
        // The blank item at index 0 lets the user leave the material filter off.
        list.Insert(0, new());
        cmbMaterial.ValueMember = nameof(Mds.Models.Material.Id);
        cmbMaterial.DisplayMember = nameof(Mds.Models.Material.Name);
        cmbMaterial.DataSource = list;
    }

    /// <summary>
    /// 声明一个本地变量作为所有型号的缓存，当物料下拉框改变时通过当前缓存进行过滤，优化下拉框改变查询数据库。
    /// </summary>
    private void FetchKinds()
    {
        // Called only from BindUI on Load, so kinds added later are not seen until the form is
        // reopened.
        _kindSource = _kindService.GetList(null).ToList();
    }

    /// <summary>
    /// 绑定物料型号下拉框的数据源
    /// </summary>
    private void BindCmbKind()
    {
        var materialId = cmbMaterial.SelectedValue?.ToString();
        // The blank material has no Id, so the kind list is emptied, as at start, not rebound.
        if (string.IsNullOrEmpty(materialId))
        {
            cmbKind.DataSource = null;
            return;
        }

        // SelectedValue is compared as a string against each cached kind's MaterialId.
        var list = _kindSource.Where(m => m.MaterialId == materialId).ToList();

        list.Insert(0, new());
        cmbKind.ValueMember = nameof(Mds.Models.Kind.Id);
        cmbKind.DisplayMember = nameof(Mds.Models.Kind.Name);
        cmbKind.DataSource = list;
    }
    #endregion

    /// <summary>
    /// 单位数据
    /// </summary>
    private class DataByUnit
    {
        /// <summary>
        /// Dapper fills these properties by matching the SQL column aliases by name.
        /// </summary>
        public string Unit { get; set; }
        public string Material { get; set; }
        public string Kind { get; set; }
        public int Count { get; set; }
        public double GrossWeight { get; set; }
        public double TareWeight { get; set; }
        public double DeductWeight { get; set; }
        public double NetWeight { get; set; }
        public double Volume { get; set; }
    }
}
