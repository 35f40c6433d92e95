/*
 * Builds a one-day summary of outbound weighings and exports it to Excel. The user picks a day,
 * which defaults to yesterday. Export filters the Weighing table in SQLite to that day's outbound
 * rows and groups and sums them per unit, material and kind into DataByDay rows. It fills a
 * workbook loaded from a template with those rows, adds a footer and borders, and saves a copy
 * where the user chooses.
 */
using System.ComponentModel;
using Dapper;
using GaltaTra.Core;
using GaltaTra.Properties;
using Microsoft.Data.Sqlite;
using OfficeOpenXml;

namespace GaltaTra.Report;

/// <summary>
/// 每日发料日结报表
/// </summary>
public class FrmDeliveryByDay : Form
{
    private readonly ILogger _logger = MdsLogger.Instance;

    private IContainer components = null;
    private DateTimePicker timeDay;
    private Label lblDay;
    private Button btnExport;

    public FrmDeliveryByDay()
    {
        InitializeComponent();
        timeDay.Value = DateTime.Today.AddDays(-1);
        btnExport.Click += (sender, e) => Export();
    }

    private void Export()
    {
        var builder = new SqlBuilder();
        // SqlBuilder joins both Where clauses with AND. The range runs from 00:00:00 to 23:59:59
        // of the chosen date, and BETWEEN includes both ends.
        builder.Where("Direction = @Direction", new { Direction = "出库物料" })
            .Where("GrossWeightTime BETWEEN @StartTime AND @EndTime", new { StartTime = timeDay.Value.Date, EndTime = timeDay.Value.Date.AddDays(1).AddSeconds(-1) });

        builder.GroupBy("Unit, Material, Kind");
        builder.OrderBy("Unit, Material, Kind");

        var template = builder.AddTemplate(@"SELECT Unit, Material, Kind, COUNT(1) Count,
                            ROUND(SUM(GrossWeight), 2) GrossWeight, ROUND(SUM(TareWeight), 2) TareWeight, 
                            ROUND(SUM(NetWeight), 2) NetWeight, ROUND(SUM(DeductWeight), 2) DeductWeight,
                            ROUND(SUM(Volume), 2) Volume
                            FROM Weighing /**where**/ /**groupby**/ /**orderby**/");

        using var db = new SqliteConnection("Data Source=mds.db;Password=<db-password>");

        var data = db.Query<DataByDay>(template.RawSql, template.Parameters).ToList();

        // With no matching rows the method returns before the template is opened, so nothing is
        // written.
        if (!data.Any())
        {
            LorlenoUtils.ShowInfoMessage("没有数据。");
            return;
        }

        // 导出Excel
        using var ep = new ExcelPackage(new FileInfo("Template/日结报表.xlsx"));
        var sheet = ep.Workbook.Worksheets[0];
        sheet.Cells["A1"].Value = "发料日结报表";
        sheet.Cells["A2"].Value = $"报表时间：{timeDay.Value:yyyy-MM-dd}";

        // Data starts at row 4, so it fills rows 4 to 3 + Count. The six selectors map to columns
        // A to F, the same span used for the borders and the merged footer.
        sheet.AddObjects(4, data,
            e => e.Unit,
            e => e.Material,
            e => e.Kind,
            e => e.Count,
            e => e.NetWeight,
            e => e.DeductWeight
        );

        // The footer goes on the first row after the data. For example, three groups fill rows 4
        // to 6, so the footer is row 7.
        sheet.Cells[$"A{4 + data.Count}:F{4 + data.Count}"].Merge = true;
        sheet.Cells[$"A{4 + data.Count}"].Value = $"制表人：{GlobalConsts.CurrentUser.RealName}    制表时间：{DateTime.Now:yyyy-MM-dd HH:mm}";

        sheet.Cells[$"A4:F{3 + data.Count}"].Style.Border.Left.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
        sheet.Cells[$"A4:F{3 + data.Count}"].Style.Border.Right.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
        sheet.Cells[$"A4:F{3 + data.Count}"].Style.Border.Bottom.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
        sheet.Cells[$"A4:F{3 + data.Count}"].Style.Border.Top.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;

        using var saveFileDialog = new SaveFileDialog()
        {
            FileName = $"发料日结报表",
            Filter = "Excel工作簿(*.xlsx)|*.xlsx",
        };

        // If the dialog is cancelled, the filled workbook is discarded when the using scope ends.
        if (saveFileDialog.ShowDialog() == DialogResult.OK)
        {
            try
            {
                ep.SaveAs(new FileInfo(saveFileDialog.FileName));
                LorlenoUtils.ShowInfoMessage("报表导出Excel成功。");
            }
            catch (Exception ex)
            {
                LorlenoUtils.ShowWarnMessage("报表导出Excel失败。");
                // Only the exception message is logged, not the stack trace.
                _logger.LogError("报表导出失败。" + ex.Message);
            }
        }
    }

    /// <summary>
    /// 使用的数据类型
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

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
            timeDay = new DateTimePicker();
            lblDay = new Label();
            btnExport = new Button();
            SuspendLayout();
            // 
            // timeDay
            // 
            timeDay.Cursor = Cursors.Default;
            timeDay.CustomFormat = "yyyy-MM-dd";
            timeDay.Format = DateTimePickerFormat.Custom;
            timeDay.Location = new Point(122, 37);
            timeDay.Name = "timeDay";
            timeDay.Size = new Size(131, 27);
            timeDay.TabIndex = 0;
            // 
            // lblDay
            // 
            lblDay.AutoSize = true;
            lblDay.Location = new Point(70, 40);
            lblDay.Name = "lblDay";
            lblDay.Size = new Size(39, 20);
            lblDay.TabIndex = 0;
            lblDay.Text = "日期";
            // 
            // btnExport
            // 
            btnExport.Location = new Point(289, 35);
            btnExport.Name = "btnExport";
            btnExport.Size = new Size(75, 30);
            btnExport.TabIndex = 0;
            btnExport.Text = "导出";
            btnExport.UseVisualStyleBackColor = true;
            // 
            // FrmDeliveryByDay
            // 
            AutoScaleDimensions = new SizeF(9F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(434, 101);
            Controls.Add(btnExport);
            Controls.Add(timeDay);
            Controls.Add(lblDay);
            Font = new Font("微软雅黑", 11.25F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = Resources.Icon;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmDeliveryByDay";
            StartPosition = FormStartPosition.CenterParent;
            Text = "发料日结报表";
            ResumeLayout(false);
            PerformLayout();
    }
}
