/*
 * Builds a summary of inbound material by receiving unit. A date range and optional material and
 * kind filters become a grouped SQLite query, and the result rows plus an appended total row fill
 * the grid. On Load the form sets the default range, binds the material combo, loads all kinds
 * once and then runs the query. The kind combo is refilled from that cached list whenever the
 * material changes, so the kinds must be loaded before it is first bound. Export works only on
 * what the grid currently holds, so it reflects the last query.
 */
using Dapper;
using GaltaTra.Core;
using GaltaTra.Services;
using Microsoft.Data.Sqlite;
using Mds.Models;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace GaltaTra.Report
{
    public partial class FrmReceivingByUnit : Form
    {
        #region 字段命名
        private readonly BaseService<Material> _materialService;
        private readonly BaseService<Kind> _kindService;
        private readonly ILogger _logger = MdsLogger.Instance;

        /// <summary>
        /// Every kind from the kind service, cached by FetchKinds so that changing the material
        /// filters in memory instead of querying again.
        /// </summary>
        private List<Kind> _kindSource;

        #endregion

        public FrmReceivingByUnit()
        {
            InitializeComponent();
            // Handlers are only attached here; they first run on Load, after the services below
            // exist.
            BindEvents();

            _materialService = new BaseService<Material>();
            _kindService = new BaseService<Kind>();

            _kindSource = new List<Kind>();
        }

        #region 事件绑定

        private void BindEvents()
        {
            Load += (sender, e) =>
            {
                // Example: on a given day, start is that day at 00:00:00 and end is 23:59:59 of
                // the same day, so the first query covers one whole day of tare-weighing times.
                timeStart.Value = DateTime.Today;
                timeEnd.Value = DateTime.Today.AddDays(1).AddSeconds(-1);

                // Without this the grid would add a column for each DataByUnit property besides
                // the designer columns bound by DataPropertyName.
                gridMain.AutoGenerateColumns = false;

                BindUI();
                BindSource();
            };

            btnQuery.Click += (sender, e) =>
            {
                BindSource();
            };

            btnExport.Click += (sender, e) =>
            {
                Export();
            };

            this.cmbMaterial.SelectedIndexChanged += (sender, e) =>
            {
                BindCmbKind();
            };
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        private void BindSource()
        {
            var builder = new SqlBuilder()
                .Where("Direction = @Direction", new { Direction = "入库物料" })
                .Where("TareWeightTime BETWEEN @StartTime AND @EndTime"
                    , new { StartTime = timeStart.Value, EndTime = timeEnd.Value });

            // Empty combo text, as with the blank first entry, adds no filter.
            if (!string.IsNullOrEmpty(cmbMaterial.Text))
            {
                builder.Where("Material = @Material", new { Material = cmbMaterial.Text });
            }
            if(!string.IsNullOrEmpty(cmbKind.Text))
            {
                builder.Where("Kind = @Kind", new { Kind = cmbKind.Text });
            }
            // Each result row is one unit, material and kind combination, with every weight summed
            // and rounded to two decimals and Count holding the number of weighing records.
            builder.GroupBy("Unit, Material, Kind");
            builder.OrderBy("Unit, Material, Kind");

            SqlBuilder.Template template = builder.AddTemplate(@"SELECT Unit, Material, Kind, COUNT(1) Count,
                            ROUND(SUM(GrossWeight), 2) GrossWeight, ROUND(SUM(TareWeight), 2) TareWeight, 
                            ROUND(SUM(NetWeight), 2) NetWeight, ROUND(SUM(DeductWeight), 2) DeductWeight,
                            ROUND(SUM(DeliveryWeight), 2) DeliveryWeight, ROUND(SUM(Volume), 2) Volume
                            FROM Weighing /**where**/ /**groupby**/ /**orderby**/");
            using (var conn = new SqliteConnection(GlobalConsts.ConnectionString))
            {
                var source = conn.Query<DataByUnit>(template.RawSql, template.Parameters).ToList();
                if(source.Any())
                {
                    // The total row is built from the already rounded group values; net weights of
                    // 10.50 and 3.25 give 13.75. Unit and Kind stay null. It is skipped when
                    // nothing matched, so an empty result shows an empty grid with no total row.
                    source.Add(new DataByUnit
                    {
                        Material = "合计",
                        GrossWeight = Math.Round(source.Sum(m => m.GrossWeight), 2),
                        TareWeight = Math.Round(source.Sum(m => m.TareWeight), 2),
                        DeductWeight = Math.Round(source.Sum(m => m.DeductWeight), 2),
                        NetWeight = Math.Round(source.Sum(m => m.NetWeight), 2),
                        DeliveryWeight = Math.Round(source.Sum(m => m.DeliveryWeight), 2),
                        Volume = Math.Round(source.Sum(m => m.Volume), 2),
                        Count = source.Sum(m => m.Count)
                    });
                }
                gridMain.DataSource = source;
                gridMain.AutoResizeColumns();
            }
        }

        /// <summary>
        /// 收料汇总导出
        /// </summary>
        private void Export()
        {
            // Export reads the list that BindSource left in the grid, so it does nothing before a
            // query or when the query returned no rows.
            if (!(gridMain.DataSource is List<DataByUnit> source) || !source.Any())
            {
                return;
            }

            // The template path is relative to the working directory; SaveAs writes to the chosen
            // file, so the template itself is not changed.
            using (var package = new ExcelPackage(new System.IO.FileInfo(@"Template/物资单位汇总报表.xlsx")))
            {
                var worksheet = package.Workbook.Worksheets[0];
                worksheet.Cells["A1"].Value = "物资收料单位汇总报表";
                worksheet.Cells["A2"].Value = $"报表时间：{timeStart.Value}——{timeEnd.Value}";
                // Six selectors starting at row 4, matching columns A to F that are bordered
                // below; gross, tare and delivery weight and volume are not exported.
                worksheet.AddObjects(4, source, new Func<DataByUnit, object>[]
                {
                    e => e.Unit, e => e.Material,e => e.Kind,
                    e => e.Count, e => e.NetWeight, e => e.DeductWeight
                });
                // Example: three groups plus the total row fill A4:F7, so the footer is merged
                // across A8:F8.
                worksheet.Cells[$"A{4 + source.Count}:F{4 + source.Count}"].Merge = true;
                worksheet.Cells[$"A{4 + source.Count}"].Value = $"制表人：{GlobalConsts.CurrentUser.RealName}    制表时间：{DateTime.Now:yyyy-MM-dd HH:mm}";
                worksheet.Cells[$"A4:F{3 + source.Count}"].Style.Border.Left.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
                worksheet.Cells[$"A4:F{3 + source.Count}"].Style.Border.Right.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
                worksheet.Cells[$"A4:F{3 + source.Count}"].Style.Border.Bottom.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
                worksheet.Cells[$"A4:F{3 + source.Count}"].Style.Border.Top.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;

                using var saveDialog = new SaveFileDialog { FileName = "收料单位汇总", Filter = "Excel工作簿(*.xlsx)|*.xlsx" };
                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        package.SaveAs(new System.IO.FileInfo(saveDialog.FileName));
                        LorlenoUtils.ShowInfoMessage("报表导出Excel成功。");
                    }
                    catch (Exception e)
                    {
                        LorlenoUtils.ShowWarnMessage("报表导出Excel失败。");
                        // The user sees only a warning; the exception message goes to the log.
                        _logger.LogError("报表导出失败。" + e.Message);
                    }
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
            // Only enabled inbound materials, ordered by name.
            var source = _materialService.GetList(new { Enabled = "启用", Direction = "入库物料" }
                , "WHERE Enabled = @Enabled AND Direction = @Direction", "ORDER BY Name").ToList();
            // The empty Material at the top acts as the choice for all materials.
            source.Insert(0, new Material());
            // ValueMember and DisplayMember are set before DataSource, so the binding uses Id as
            // value and Name as shown text.
            this.cmbMaterial.ValueMember = "Id";
            this.cmbMaterial.DisplayMember = "Name";
            this.cmbMaterial.DataSource = source;
        }

        /// <summary>
        /// 获取规格型号
        /// </summary>
        private void FetchKinds()
        {
            _kindSource = _kindService.GetList(null, "", "").ToList();
        }

        private void BindCmbKind()
        {
            // The blank first entry has no Id, so this empties cmbKind, as at start, and returns
            // early.
            string materialId = this.cmbMaterial.SelectedValue?.ToString();
            if (string.IsNullOrEmpty(materialId))
            {
                this.cmbKind.DataSource = null;
                return;
            }
            // Kinds match when their MaterialId string equals the selected material's Id.
            var source = _kindSource.Where(m => m.MaterialId == materialId).ToList();
            // The blank entry works as it does for materials: selecting it leaves the kind filter
            // off.
            source.Insert(0, new Kind());
            this.cmbKind.ValueMember = "Id";
            this.cmbKind.DisplayMember = "Name";
            this.cmbKind.DataSource = source;
        }
        #endregion

        private class DataByUnit
        {
            /// <summary>
            /// Property names match the SQL column aliases, so Dapper maps each column by name, and
            /// they match the DataPropertyName of the grid columns.
            /// </summary>
            public string Unit { get; set; }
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
