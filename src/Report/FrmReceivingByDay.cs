/*
 * Builds a one-day summary of weighing records and exports it to an Excel workbook. The
 * constructor sets the picker to yesterday and wires the button to Export. Export filters the
 * Weighing table by direction and by the picked day's time range, then groups and sums the weights
 * per unit, material and kind, mapping each row into DataByDay. The rows fill the first sheet of a
 * template workbook starting at row 4, followed by a merged signature row. The workbook is written
 * only if the user picks a file in the save dialog.
 */
using Dapper;
using GaltaTra.Core;
using Microsoft.Data.Sqlite;
using OfficeOpenXml.Style;
using System.Windows.Forms;

namespace GaltaTra.Report;

public partial class FrmReceivingByDay: Form
{
    public FrmReceivingByDay()
    {
        InitializeComponent();
        // Only the date part of this value is used later, so the time of day it holds does not
        // matter.
        timeDay.Value = DateTime.Today.AddDays(-1);
        btnExport.Click += (sender, e) => { Export(); };
    }

    private readonly ILogger _logger = MdsLogger.Instance;
    private void Export()
    {
        var builder = new SqlBuilder();
        builder.Where("Direction = @Direction", new { Direction = "入库物料" });
        // For a picked day D, StartTime is D 00:00:00 and EndTime is D 23:59:59; BETWEEN includes
        // both ends, so the whole day is covered.
        builder.Where("TareWeightTime BETWEEN @StartTime AND @EndTime", new { StartTime = timeDay.Value.Date, EndTime = timeDay.Value.Date.AddDays(1).AddSeconds(-1) });
        builder.GroupBy("Unit, Material, Kind");
        builder.OrderBy("Unit, Material, Kind");
        // The where, groupby and orderby markers are replaced with the clauses added to the
        // builder above, and the two Where calls are joined with AND.
        var template = builder.AddTemplate(@"SELECT Unit, Material, Kind, COUNT(1) AS Count,
                            ROUND(SUM(GrossWeight), 2) GrossWeight, ROUND(SUM(TareWeight), 2) TareWeight, 
                            ROUND(SUM(NetWeight), 2) NetWeight, ROUND(SUM(DeductWeight), 2) DeductWeight,
                            ROUND(SUM(Volume), 2) AS Volume
                            FROM Weighing /**where**/ /**groupby**/ /**orderby**/");

        using var conn = new SqliteConnection("Data Source=mds.db;Password=YOUR_DB_PASSWORD");
        var data = conn.Query<DataByDay>(template.RawSql, template.Parameters).ToList();
        // An empty result only shows a message; nothing is exported.
        if (!data.Any()) {
            LorlenoUtils.ShowInfoMessage("没有数据。");
            return;
        }

        using var package = new OfficeOpenXml.ExcelPackage(new FileInfo("Template/日结报表.xlsx"));
        var worksheet = package.Workbook.Worksheets[0];
        worksheet.Cells["A1"].Value = "收料日结报表";
        worksheet.Cells["A2"].Value = $"报表时间：{timeDay.Value:yyyy-MM-dd}";
        // The row ranges below assume that these values fill columns A to F from row 4 to row 3 +
        // count, so with 3 groups the signature lands on row 7.
        worksheet.AddObjects(4, data, e => e.Unit, e => e.Material, e => e.Kind, e => e.Count, e => e.NetWeight, e => e.DeductWeight);
        // The signature row goes directly below the last data row (row 4 + count).
        worksheet.Cells[$"A{4 + data.Count}:F{4 + data.Count}"].Merge = true;
        worksheet.Cells[$"A{4 + data.Count}"].Value = $"制表人：{GlobalConsts.CurrentUser.RealName}    制表时间：{DateTime.Now:yyyy-MM-dd HH:mm}";
        // Borders cover rows 4 to 3 + count only, so the signature row stays unbordered.
        worksheet.Cells[$"A4:F{3 + data.Count}"].Style.Border.Left.Style = ExcelBorderStyle.Thin;
        worksheet.Cells[$"A4:F{3 + data.Count}"].Style.Border.Right.Style = ExcelBorderStyle.Thin;
        worksheet.Cells[$"A4:F{3 + data.Count}"].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
        worksheet.Cells[$"A4:F{3 + data.Count}"].Style.Border.Top.Style = ExcelBorderStyle.Thin;

        using var saveFileDialog = new SaveFileDialog() { FileName = "收料日结报表", Filter = "Excel工作簿(*.xlsx)|*.xlsx" };
        if (saveFileDialog.ShowDialog() == DialogResult.OK)
        {
            // A failed save is shown to the user and logged with the exception message. Cancelling
            // the dialog skips saving without any message.
            try {
                package.SaveAs(new FileInfo(saveFileDialog.FileName));
                LorlenoUtils.ShowInfoMessage("报表导出Excel成功。");
            }
            catch (Exception ex) {
                LorlenoUtils.ShowWarnMessage("报表导出Excel失败。");
                _logger.LogError("报表导出失败。" + ex.Message);
            }
        }
    }

    /// <summary>
    /// Dapper fills each property from the result column of the same name, so the SQL aliases must
    /// keep matching these names.
    /// </summary>
    private class DataByDay
    {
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
