/*
 * Builds a per-day delivery summary of outbound weighing records. On load, both date pickers are
 * set to today and the material and kind filter lists are filled before the first query runs. A
 * query groups the Weighing table by day, material and kind, adds a total row, and binds the
 * result to the grid. Export reads that same bound list back from the grid and writes it into an
 * Excel template, so it only has data after a query has run. Kinds are loaded once and then
 * filtered in memory whenever the chosen material changes.
 */
using Dapper;
using GaltaTra.Core;
using GaltaTra.Services;
using Microsoft.Data.Sqlite;
using Mds.Models;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace GaltaTra.Report
{
    /// <summary>
    /// 按天汇总报表
    /// </summary>
    public partial class FrmDeliveryByDate : Form
    {
        private readonly ILogger _logger = MdsLogger.Instance;

        public FrmDeliveryByDate()
        {
            InitializeComponent();
            BindEvents();
            _materialService = new BaseService<Material>();
            _kindService = new BaseService<Kind>();
            // Starts as an empty list so BindCmbKind has something to filter even if it runs
            // before FetchKinds has loaded the real list.
            _kindSource = new List<Kind>();
        }

        private void BindEvents()
        {
            Load += (sender, e) =>
            {
                timeStart.Value = DateTime.Today;                
                // Covers the whole of today, from 00:00:00 to 23:59:59, so the BETWEEN filter
                // includes every record from today.
                timeEnd.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
                // Only the designer columns are shown, and each one is filled through its
                // DataPropertyName.
                gridMain.AutoGenerateColumns = false;
                // The combos must be filled before the first query, because the blank first
                // entries give empty Text, which means no material or kind filter.
                BindUI();
                BindSource();
            };

            btnQuery.Click += (sender, e) => BindSource();

            btnExport.Click += (sender, e) => Export();

            cmbMaterial.SelectedIndexChanged += (sender, e) => BindCmbKind();            
        }

        /// <summary>
        /// 绑定网格源
        /// </summary>
        private void BindSource()
        {
            // SqlBuilder joins the Where clauses with AND and merges their parameters into one
            // set.
            var builder = new SqlBuilder()
                .Where("Direction = @Direction", new { Direction = "出库物料" })
                .Where("GrossWeightTime BETWEEN @StartTime AND @EndTime",
                new { StartTime = timeStart.Value, EndTime = timeEnd.Value });

            // An empty Text means the blank first entry is selected, so the query is not limited
            // by material.
            if (!string.IsNullOrEmpty(cmbMaterial.Text))
            {
                builder.Where("Material = @Material", new { Material = cmbMaterial.Text });
            }

            if (!string.IsNullOrEmpty(cmbKind.Text))
            {
                builder.Where("Kind = @Kind", new { Kind = cmbKind.Text });
            }

            // Date is the alias of DATE(GrossWeightTime), so each row covers one calendar day for
            // each material and kind pair.
            builder.GroupBy("Date, Material, Kind");
            builder.OrderBy("Date, Material, Kind");

            // COUNT(1) counts the weighing records in each group, and each sum is rounded to two
            // decimal places per group.
            var temp = builder.AddTemplate(@"SELECT DATE(GrossWeightTime) AS Date, 
                            Material, Kind, COUNT(1) Count,
                            ROUND(SUM(GrossWeight), 2) GrossWeight, ROUND(SUM(TareWeight), 2) TareWeight, 
                            ROUND(SUM(NetWeight), 2) NetWeight, ROUND(SUM(DeductWeight), 2) DeductWeight,
                            ROUND(SUM(Volume), 2) Volume
                            FROM Weighing /**where**/ /**groupby**/ /**orderby**/");

            var connStr = "Data Source=mds.db;Password=YOUR_DB_PASSWORD";
            using var conn = new SqliteConnection(connStr);
            // Dapper maps columns to DataByDate by name, so the SQL aliases must match its
            // property names.
            var dates = conn.Query<DataByDate>(temp.RawSql, temp.Parameters)
                .ToList();

            // The total row is added only when there are results, so an empty query shows an empty
            // grid with no total.
            if (dates.Any())
            {
                // The totals are sums of values that are already rounded, then rounded again to
                // remove floating-point noise; for example, 1.10 + 2.20 gives 3.3000000000000003,
                // which becomes 3.3.
                dates.Add(new DataByDate
                {
                    Material = "合计",
                    GrossWeight = Math.Round(dates.Sum(m => m.GrossWeight), 2),
                    TareWeight = Math.Round(dates.Sum(m => m.TareWeight), 2),
                    DeductWeight = Math.Round(dates.Sum(m => m.DeductWeight), 2),
                    NetWeight = Math.Round(dates.Sum(m => m.NetWeight), 2),
                    Volume = Math.Round(dates.Sum(m => m.Volume), 2),
                    Count = dates.Sum(m => m.Count)
                });
            }

            gridMain.DataSource = dates;
            gridMain.AutoResizeColumns();           
        }

        private void Export()
        {
            // Does nothing before the first query or when the last query returned no rows.
            if (gridMain.DataSource is not List<DataByDate> dates || dates.Any() == false)
            {
                return;
            }

            // The template is opened by a path relative to the working directory, and the result
            // is saved to a separate file, so the template itself is not changed.
            using var package = new ExcelPackage(new FileInfo("Template/物资日期汇总报表.xlsx"));
            ExcelWorksheet ws = package.Workbook.Worksheets[0];
            ws.Cells["A1"].Value = "物资发料日期汇总报表";
            ws.Cells["A2"].Value = $"报表时间：{timeStart.Value}——{timeEnd.Value}";
            // Writes six fields per item starting at row 4, which matches the A–F range given
            // borders below.
            ws.AddObjects(4, dates, e => e.Date, e => e.Material, e => e.Kind,
                e => e.Count, e => e.NetWeight, e => e.DeductWeight);
            // With n rows, including the total row, data fills rows 4 to 3+n and the footer goes
            // on row 4+n; for example, n = 3 puts data on rows 4–6 and the footer on row 7.
            ws.Cells[$"A{4 + dates.Count}:F{4 + dates.Count}"].Merge = true;
            ws.Cells[$"A{4 + dates.Count}"].Value = $"制表人：{GlobalConsts.CurrentUser.RealName}    制表时间：{DateTime.Now:yyyy-MM-dd HH:mm}";
            ws.Cells[$"A4:F{3 + dates.Count}"].Style.Border.Left.Style = ExcelBorderStyle.Thin;
            ws.Cells[$"A4:F{3 + dates.Count}"].Style.Border.Right.Style = ExcelBorderStyle.Thin;
            ws.Cells[$"A4:F{3 + dates.Count}"].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
            ws.Cells[$"A4:F{3 + dates.Count}"].Style.Border.Top.Style = ExcelBorderStyle.Thin;

            //保存
            using var dialogSave = new SaveFileDialog
            {
                FileName = "发料日期汇总",
                Filter = "Excel工作簿(*.xlsx)|*.xlsx"
            };
            // If the dialog is cancelled, nothing is written.
            if (dialogSave.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    package.SaveAs(new FileInfo(dialogSave.FileName));
                    LorlenoUtils.ShowInfoMessage("报表导出Excel成功。");
                }
                catch (Exception ex)
                {
                    // The user gets a general warning, and only the exception message is logged.
                    LorlenoUtils.ShowWarnMessage("报表导出Excel失败。");
                    _logger.LogError("报表导出失败。" + ex.Message);
                }
            }
        }

        /// <summary>
        /// 绑定界面
        /// </summary>
        private void BindUI()
        {
            BindCmbMaterial();
            FetchKinds();
            BindCmbKind();
        }

        private readonly BaseService<Material> _materialService;
        /// <summary>
        /// 绑定物料
        /// </summary>
        private void BindCmbMaterial()
        {
            // Only enabled outbound materials are listed, sorted by name.
            var materials = _materialService.GetList(new { Enabled = "启用", Direction = "出库物料" }, "WHERE Enabled = @Enabled AND Direction = @Direction",
                "ORDER BY Name")
                .ToList();
            // The blank entry at index 0 stands for all materials.
            materials.Insert(0, new Material());
            cmbMaterial.ValueMember = "Id";
            cmbMaterial.DisplayMember = "Name";
            cmbMaterial.DataSource = materials;
        }

        private readonly BaseService<Kind> _kindService;
        private List<Kind> _kindSource;
        private void FetchKinds()
        {
            // Loads every kind in one call so that changing the material does not need another
            // query.
            _kindSource = _kindService.GetList(null, "", "").ToList();
        }
        /// <summary>
        /// 绑定型号
        /// </summary>
        private void BindCmbKind()
        {
            var materialId = cmbMaterial.SelectedValue?.ToString();
            // The blank material entry gives no id, so the kind list is emptied, as at start, rather
            // than rebuilt.
            if (string.IsNullOrEmpty(materialId))
            {
                cmbKind.DataSource = null;
                return;
            }

            // Matches kinds by comparing the material id as a string with the selected value.
            var kinds = _kindSource.Where(m => m.MaterialId == materialId).ToList();
            // The blank first entry stands for all kinds of this material.
            kinds.Insert(0, new Kind());
            cmbKind.ValueMember = "Id";
            cmbKind.DisplayMember = "Name";
            cmbKind.DataSource = kinds;
        }

        /// <summary>
        /// One grid row: either a (day, material, kind) group or the total row, whose Date and Kind
        /// are left unset.
        /// </summary>
        private class DataByDate
        {
            /// <summary>
            /// Text, because SQLite's DATE() returns a 'YYYY-MM-DD' string.
            /// </summary>
            public string Date { get; set; }

            public string Material { get; set; }

            public string Kind { get; set; }

            public int Count { get; set; }

            /// <summary>
            /// 毛重
            /// </summary>
            public double GrossWeight { get; set; }

            /// <summary>
            /// 皮重
            /// </summary>
            public double TareWeight { get; set; }

            /// <summary>
            /// 扣重
            /// </summary>
            public double DeductWeight { get; set; }

            /// <summary>
            /// 净重
            /// </summary>
            public double NetWeight { get; set; }

            /// <summary>
            /// 方量
            /// </summary>
            public double Volume { get; set; }
        }
    }
}
