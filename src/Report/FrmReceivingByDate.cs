/*
 * Builds a report of received materials that sums weighings per day, material and kind over a
 * chosen tare-weight time range, shows it in a grid, and exports it through an Excel template. On
 * load the form fills the material list, caches all kinds, and runs the query; the query button
 * reruns it with the current filters. Picking a material narrows the kind list to that material's
 * cached kinds. Export reads back the list bound to the grid, so it has nothing to write until a
 * query has returned rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Data.Sqlite;
using Dapper;
using GaltaTra.Core;
using GaltaTra.Services;
using Mds.Models;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace GaltaTra.Report
{
    public partial class FrmReceivingByDate : Form
    {
        private readonly ILogger _logger = MdsLogger.Instance;

        private readonly BaseService<Material> _materialService;
        private readonly BaseService<Kind> _kindService;

        /// <summary>
        /// Every kind is loaded once by FetchKinds, and BindCmbKind filters this cache in memory on
        /// each material change instead of querying again.
        /// </summary>
        private List<Kind> _kindSource;

        public FrmReceivingByDate()
        {
            InitializeComponent();
            BindEvents();

            _materialService = new BaseService<Material>();
            _kindService = new BaseService<Kind>();
            _kindSource = new List<Kind>();
        }

        private void BindEvents()
        {
            Load += (sender, e) =>
            {
                // The default range covers all of today, 00:00:00 to 23:59:59, so the inclusive
                // BETWEEN takes every weighing of the day; the pickers show only the date, but
                // Value keeps this time part.
                timeStart.Value = DateTime.Today;
                timeEnd.Value = DateTime.Today.AddDays(1).AddSeconds(-1);

                gridMain.AutoGenerateColumns = false;
                // Filters are bound before the first query so that BindSource reads empty filter
                // text and returns every material.
                BindUI();
                BindSource();
            };

            btnQuery.Click += (sender, e) => BindSource();
            btnExport.Click += (sender, e) => Export();
            cmbMaterial.SelectedIndexChanged += (sender, e) => BindCmbKind();
        }

        private void BindSource()
        {
            var sqlBuilder = new SqlBuilder();
            sqlBuilder.Where("Direction = @Direction", new
            {
                Direction = "入库物料"
            });
            sqlBuilder.Where("TareWeightTime BETWEEN @StartTime AND @EndTime",
                new { StartTime = timeStart.Value, EndTime = timeEnd.Value });
            // The blank first entry of each combo has an empty name, so an empty Text means "all"
            // and adds no condition.
            if (!string.IsNullOrEmpty(this.cmbMaterial.Text))
            {
                sqlBuilder.Where("Material = @Material", new
                {
                    Material = this.cmbMaterial.Text
                });
            }
            if (!string.IsNullOrEmpty(this.cmbKind.Text))
            {
                sqlBuilder.Where("Kind = @Kind", new
                {
                    Kind = this.cmbKind.Text
                });
            }
            // Grouping uses the Date alias, so each row is one calendar day of tare time per
            // material and kind.
            sqlBuilder.GroupBy("Date, Material, Kind");
            sqlBuilder.OrderBy("Date, Material, Kind");

            var template = sqlBuilder.AddTemplate(@"SELECT DATE(TareWeightTime) Date, 
                            Material, Kind, COUNT(1) Count,
                            ROUND(SUM(GrossWeight), 2) GrossWeight, ROUND(SUM(TareWeight), 2) TareWeight, 
                            ROUND(SUM(NetWeight), 2) NetWeight, ROUND(SUM(DeductWeight), 2) DeductWeight,
                            ROUND(SUM(DeliveryWeight), 2) DeliveryWeight, ROUND(SUM(Volume), 2) Volume
                            FROM Weighing /**where**/ /**groupby**/ /**orderby**/");

            using var connection = new SqliteConnection("Data Source=mds.db;Password=<db-password>");
            // Dapper maps each column alias onto the DataByDate property of the same name.
            var datas = connection.Query<DataByDate>(template.RawSql, template.Parameters).ToList();

            // A total row is appended only when there are rows; an empty result binds an empty
            // list, which Export then ignores.
            if (datas.Any())
            {
                // The totals add group values that SQL has already rounded, then round again to
                // drop floating-point tails, e.g. 1.23 + 2.35 gives 3.58. Date and Kind are left
                // null on this row.
                datas.Add(new DataByDate
                {
                    Material = "合计",
                    GrossWeight = Math.Round(datas.Sum(m => m.GrossWeight), 2),
                    TareWeight = Math.Round(datas.Sum(m => m.TareWeight), 2),
                    DeductWeight = Math.Round(datas.Sum(m => m.DeductWeight), 2),
                    NetWeight = Math.Round(datas.Sum(m => m.NetWeight), 2),
                    DeliveryWeight = Math.Round(datas.Sum(m => m.DeliveryWeight), 2),
                    Volume = Math.Round(datas.Sum(m => m.Volume), 2),
                    Count = datas.Sum(m => m.Count),
                });
            }

            gridMain.DataSource = datas;
            gridMain.AutoResizeColumns();
        }

        private void Export()
        {
            if (gridMain.DataSource is not List<DataByDate> datas || !datas.Any())
            {
                return;
            }

            using var package = new ExcelPackage(new FileInfo("Template/物资日期汇总报表.xlsx"));
            var sheet = package.Workbook.Worksheets[0];

            sheet.Cells["A1"].Value = "物资收料日期汇总报表";
            sheet.Cells["A2"].Value = $"报表时间：{timeStart.Value}——{timeEnd.Value}";
            // The six selectors fill columns A to F in order from row 4, and the total row is
            // written as the last data row.
            sheet.AddObjects(4, datas,
                new Func<DataByDate, object>[]
                {
                    (e) => e.Date,
                    (e) => e.Material,
                    (e) => e.Kind,
                    (e) => e.Count,
                    (e) => e.NetWeight,
                    (e) => e.DeductWeight
                });
            // With 5 rows (4 groups plus the total), the data sits in rows 4 to 8, this footer in
            // row 9, and the borders below cover A4:F8.
            sheet.Cells[$"A{4 + datas.Count}:F{4 + datas.Count}"].Merge = true;
            sheet.Cells[$"A{4 + datas.Count}"].Value = $"制表人：{GlobalConsts.CurrentUser.RealName}    制表时间：{DateTime.Now:yyyy-MM-dd HH:mm}";

            var range = sheet.Cells[$"A4:F{3 + datas.Count}"];
            range.Style.Border.Left.Style = range.Style.Border.Right.Style = range.Style.Border.Bottom.Style = range.Style.Border.Top.Style = ExcelBorderStyle.Thin;

            using var saveFileDialog = new SaveFileDialog
            {
                FileName = "收料日期汇总",
                Filter = "Excel工作簿(*.xlsx)|*.xlsx"
            };
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    package.SaveAs(new FileInfo(saveFileDialog.FileName));
                    LorlenoUtils.ShowInfoMessage("报表导出Excel成功。");
                }
                catch (Exception ex)
                {
                    LorlenoUtils.ShowWarnMessage("报表导出Excel失败。");
                    // Only the exception message is logged, and the user sees a generic warning.
                    _logger.LogError("报表导出失败。" + ex.Message);
                }
            }
        }

        private void BindUI()
        {
            BindCmbMaterial();
            FetchKinds();
            BindCmbKind();
        }

        private void BindCmbMaterial()
        {
            var datas = _materialService.GetList(
                new { Enabled = "启用", Direction = "入库物料" },
                "WHERE Enabled = @Enabled AND Direction = @Direction",
                "ORDER BY Name").ToList();

            // The blank Material acts as the "all" choice; its Id is null, so SelectedValue is
            // null and BindCmbKind clears the kind list.
            datas.Insert(0, new Material());
            this.cmbMaterial.ValueMember = nameof(Material.Id);
            this.cmbMaterial.DisplayMember = nameof(Material.Name);
            this.cmbMaterial.DataSource = datas;
        }

        private void FetchKinds()
        {
            this._kindSource = this._kindService.GetList(null, "", "").ToList();
        }

        private void BindCmbKind()
        {
            var materialId = this.cmbMaterial.SelectedValue?.ToString();
            if (string.IsNullOrEmpty(materialId))
            {
                // When no material is selected, the kind list is emptied, as at start.
                this.cmbKind.DataSource = null;
                return;
            }

            // MaterialId is compared as a string against the selected Id's text.
            var datas = this._kindSource.Where(m => m.MaterialId == materialId).ToList();
            datas.Insert(0, new Kind());
            this.cmbKind.ValueMember = nameof(Kind.Id);
            this.cmbKind.DisplayMember = nameof(Kind.Name);
            this.cmbKind.DataSource = datas;
        }

        /// <summary>
        /// Property names must match both the SQL aliases and the grid columns' DataPropertyName.
        /// Date is a string because SQLite's DATE() returns 'YYYY-MM-DD' text.
        /// </summary>
        private class DataByDate
        {
            public string Date { get; set; }
            public string Material { get; set; }
            public string Kind { get; set; }
            public int Count { get; set; }
            public double GrossWeight { get; set; }
            public double TareWeight { get; set; }
            public double DeductWeight { get; set; }
            public double NetWeight { get; set; }
            public double DeliveryWeight { get; set; }
            public double Volume { get; set; }
        }
    }
}
