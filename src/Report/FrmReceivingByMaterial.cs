/*
 * Shows inbound weighing records for a date range, summed per material and model, and exports that
 * summary to an Excel workbook built from a template. On load and on each query click, BindSource
 * runs a grouped SQLite query over the Weighing table, appends a grand-total row and binds the
 * list to the grid. Export reads that same list back from the grid's DataSource, so it has data
 * only after BindSource has returned at least one group.
 */
using Dapper;
using GaltaTra.Core;
using Microsoft.Data.Sqlite;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace GaltaTra.Report;

/// <summary>
/// 收料物料汇总
/// </summary>
public partial class FrmReceivingByMaterial : Form
{
    private readonly ILogger _logger = MdsLogger.Instance;

    public FrmReceivingByMaterial()
    {
        InitializeComponent();

        BindEvents();
    }

    private void BindEvents()
    {
        Load += (_, _) =>
        {
            timeStart.Value = DateTime.Today;
            // Set to one second before midnight so the inclusive BETWEEN covers the whole day,
            // e.g. 00:00:00 to 23:59:59.
            timeEnd.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
            // Columns are already declared with DataPropertyName, so automatic generation is
            // turned off before binding to avoid extra columns.
            gridMain.AutoGenerateColumns = false;
            BindSource();
        };

        btnQuery.Click += (_, _) => BindSource();
        btnExport.Click += (_, _) => Export();
    }

    private void BindSource()
    {
        var builder = new SqlBuilder();
        // Dapper's SqlBuilder joins both Where calls with AND and fills the where, groupby and
        // orderby markers in the template below.
        builder.Where("Direction = @Direction", new { Direction = "入库物料" })
            .Where("TareWeightTime BETWEEN @StartTime AND @EndTime", new { StartTime = timeStart.Value, EndTime = timeEnd.Value });
        builder.GroupBy("Material, Kind");
        builder.OrderBy("Material, Kind");
        // Each sum is rounded to two decimals in SQL, and the aliases match DataByMaterial
        // property names so Dapper can map them.
        var template = builder.AddTemplate(@"SELECT Material, Kind, COUNT(1) Count,
                            ROUND(SUM(GrossWeight), 2) GrossWeight, ROUND(SUM(TareWeight), 2) TareWeight, 
                            ROUND(SUM(NetWeight), 2) NetWeight, ROUND(SUM(DeductWeight), 2) DeductWeight,
                            ROUND(SUM(DeliveryWeight), 2) DeliveryWeight, ROUND(SUM(Volume), 2) Volume
                            FROM Weighing /**where**/ /**groupby**/ /**orderby**/");
        using var conn = new SqliteConnection(GlobalConsts.ConnectionString);
        var source = conn.Query<DataByMaterial>(template.RawSql, template.Parameters).ToList();
        // The total row is added only when groups exist, so an empty range binds an empty list;
        // the total row sums the already rounded group values and leaves Kind unset.
        if (source.Any())
        {
            source.Add(new DataByMaterial
            {
                Material = "合计",
                GrossWeight = Math.Round(source.Sum(m => m.GrossWeight), 2),
                TareWeight = Math.Round(source.Sum(m => m.TareWeight), 2),
                DeductWeight = Math.Round(source.Sum(m => m.DeductWeight), 2),
                NetWeight = Math.Round(source.Sum(m => m.NetWeight), 2),
                DeliveryWeight = Math.Round(source.Sum(m => m.DeliveryWeight), 2),
                Volume = Math.Round(source.Sum(m => m.Volume), 2),
                Count = source.Sum(m => m.Count),
            });
        }
        gridMain.DataSource = source;
        gridMain.AutoResizeColumns();
    }

    private void Export()
    {
        // Returns silently when no query has bound a list yet or the result is empty.
        if (gridMain.DataSource is not List<DataByMaterial> dataSource || !dataSource.Any())
            return;

        using (var excel = new ExcelPackage(new FileInfo("Template/物资物料汇总报表.xlsx")))
        {
            var sheet = excel.Workbook.Worksheets[0];

            sheet.Cells["A1"].Value = "物资收料物料汇总报表";
            sheet.Cells["A2"].Value = $"报表时间：{timeStart.Value}——{timeEnd.Value}";

            sheet.AddObjects(4, dataSource,
                   e => e.Material,
                   e => e.Kind,
                   e => e.Count,
                   e => e.NetWeight,
                   e => e.DeductWeight);

            // The ranges assume one sheet row per list item starting at row 4: with two groups
            // plus the total (3 items), borders cover A4:E6 and the merged footer is A7:E7.
            sheet.Cells[$"A{4 + dataSource.Count}:E{4 + dataSource.Count}"].Merge = true;
            sheet.Cells[$"A{4 + dataSource.Count}"].Value = $"制表人：{GlobalConsts.CurrentUser.RealName}    制表时间：{DateTime.Now:yyyy-MM-dd HH:mm}";

            sheet.Cells[$"A4:E{3 + dataSource.Count}"].Style.Border.Left.Style =
              sheet.Cells[$"A4:E{3 + dataSource.Count}"].Style.Border.Right.Style =
              sheet.Cells[$"A4:E{3 + dataSource.Count}"].Style.Border.Bottom.Style =
              sheet.Cells[$"A4:E{3 + dataSource.Count}"].Style.Border.Top.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;

            // The workbook is fully built before the dialog opens; cancelling discards it, and
            // save errors are shown and logged instead of being thrown.
            using var sdlg = new SaveFileDialog
            {
                FileName = "收料物料汇总",
                Filter = "Excel工作簿(*.xlsx)|*.xlsx",
            };
            if (sdlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    excel.SaveAs(new FileInfo(sdlg.FileName));
                    LorlenoUtils.ShowInfoMessage("报表导出Excel成功。");
                }
                catch (Exception ex)
                {
                    LorlenoUtils.ShowWarnMessage("报表导出Excel失败。");
                    _logger.LogError("报表导出失败。" + ex.Message);
                }

            }
        }
    }

    /// <summary>
    /// Row shape for both the query results and the grid binding; property names must match the SQL
    /// aliases and the columns' DataPropertyName.
    /// </summary>
    private class DataByMaterial
    {
        public string Material { get; set; } = null!;

        public string Kind { get; set; } = null!;

        public int Count { get; set; }

        public double GrossWeight { get; set; }

        public double TareWeight { get; set; }

        public double DeductWeight { get; set; }

        public double NetWeight { get; set; }

        public double DeliveryWeight { get; set; }

        public double Volume { get; set; }
    }
}
