/*
 * Sums outbound weighing records per material and kind over a chosen time range, shows them in a
 * grid, and exports the summary to Excel from a template workbook. On load and on each query
 * click, BindSource builds the SQL, reads grouped totals from the SQLite Weighing table into
 * DataByMaterial rows, adds a grand-total row, and binds that list to the grid. Export reads the
 * list back from the grid instead of querying again, so it writes whatever the last query
 * returned.
 */
using Dapper;
using GaltaTra.Core;
using Microsoft.Data.Sqlite;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;


namespace GaltaTra.Report
{
    public class FrmDeliveryByMaterial : Form
    {
        private IContainer components = null;
        private GroupBox gbMain;
        private Button btnExport;
        private Button btnQuery;
        private DateTimePicker timeEnd;
        private Label lblTimeRangeTo;
        private DateTimePicker timeStart;
        private Label lblTimeRange;
        private DataGridView gridMain;
        private DataGridViewTextBoxColumn clmMaterial;
        private DataGridViewTextBoxColumn clmKind;
        private DataGridViewTextBoxColumn clmGrossWeight;
        private DataGridViewTextBoxColumn clmTareWeight;
        private DataGridViewTextBoxColumn clmDeductWeight;
        private DataGridViewTextBoxColumn clmNetWeight;
        private DataGridViewTextBoxColumn clmVolume;
        private DataGridViewTextBoxColumn clmCount;

        private readonly ILogger _logger = MdsLogger.Instance;

        public FrmDeliveryByMaterial()
        {
            // InitializeComponent must run first, because BindEvents attaches handlers to controls
            // it creates.
            InitializeComponent();
            BindEvents();
        }

        private void BindEvents()
        {
            // Sets the default range before the first query, so the form opens showing today's
            // data.
            Load += (sender, e) =>
            {
                timeStart.Value = DateTime.Today;
                // Ends at 23:59:59 today, e.g. today 00:00:00 plus one day minus one second, so
                // the inclusive BETWEEN covers the whole day without reaching tomorrow's midnight.
                timeEnd.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
                // With auto-generation off, only the designer columns show, each matched to a
                // property through its DataPropertyName.
                gridMain.AutoGenerateColumns = false;
                BindSource();
            };
            btnQuery.Click += (sender, e) => BindSource();
            btnExport.Click += (sender, e) => Export();
        }

        private void BindSource()
        {
            var sb = new SqlBuilder();
            // SqlBuilder joins the two Where calls with AND and fills the template's where
            // placeholder; both time bounds are inclusive.
            sb.Where("Direction = @Direction", new { Direction = "出库物料" })
                .Where("GrossWeightTime BETWEEN @StartTime AND @EndTime", new { StartTime = timeStart.Value, EndTime = timeEnd.Value });
            sb.GroupBy("Material, Kind");
            sb.OrderBy("Material, Kind");
            // The column aliases match DataByMaterial property names, which is how Dapper maps
            // each grouped row.
            var template = sb.AddTemplate(@"SELECT Material, Kind, COUNT(1) Count,
                            ROUND(SUM(GrossWeight), 2) GrossWeight, ROUND(SUM(TareWeight), 2) TareWeight, 
                            ROUND(SUM(NetWeight), 2) NetWeight, ROUND(SUM(DeductWeight), 2) DeductWeight,
                            ROUND(SUM(Volume), 2) Volume
                            FROM Weighing /**where**/ /**groupby**/ /**orderby**/");
            using var connection = new SqliteConnection("Data Source=mds.db;Password=YOUR_DB_PASSWORD");
            var source = connection.Query<DataByMaterial>(template.RawSql, template.Parameters).ToList();
            // An empty result gets no total row, so the grid gets an empty list and Export then
            // does nothing.
            if (source.Any())
            {
                // Sums the already-rounded group values and rounds again, since adding doubles can
                // leave stray fractions; Kind stays null for this row.
                source.Add(new DataByMaterial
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
            gridMain.AutoResizeColumns();
        }

        private void Export()
        {
            // Needs the List that BindSource assigned; an empty list means nothing to export.
            if (gridMain.DataSource is not List<DataByMaterial> source || !source.Any()) return;
            // The template is only read here; changes stay in memory and are written to the file
            // the user picks, so the template itself is never changed.
            using var package = new ExcelPackage(new FileInfo("Template/物资物料汇总报表.xlsx"));
            var sheet = package.Workbook.Worksheets[0];
            sheet.Cells["A1"].Value = "物资发料物料汇总报表";
            sheet.Cells["A2"].Value = $"报表时间：{timeStart.Value}——{timeEnd.Value}";
            // Writes five of the eight fields, in columns A to E, one row per list item starting
            // at row 4, including the total row.
            sheet.AddObjects(4, source, e => e.Material, e => e.Kind, e => e.Count, e => e.NetWeight, e => e.DeductWeight);
            // The footer row sits just below the data, e.g. 3 items fill rows 4 to 6 and the
            // footer merges A7:E7; the borders below cover only rows 4 to 6.
            sheet.Cells[$"A{4 + source.Count}:E{4 + source.Count}"].Merge = true;
            sheet.Cells[$"A{4 + source.Count}"].Value = $"制表人：{GlobalConsts.CurrentUser.RealName}    制表时间：{DateTime.Now:yyyy-MM-dd HH:mm}";
            sheet.Cells[$"A4:E{3 + source.Count}"].Style.Border.Left.Style = ExcelBorderStyle.Thin;
            sheet.Cells[$"A4:E{3 + source.Count}"].Style.Border.Right.Style = ExcelBorderStyle.Thin;
            sheet.Cells[$"A4:E{3 + source.Count}"].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
            sheet.Cells[$"A4:E{3 + source.Count}"].Style.Border.Top.Style = ExcelBorderStyle.Thin;
            using var sf = new SaveFileDialog { FileName = "发料物料汇总", Filter = "Excel工作簿(*.xlsx)|*.xlsx" };
            // Cancelling the dialog discards the filled workbook without saving.
            if (sf.ShowDialog() != DialogResult.OK) return;
            try
            {
                package.SaveAs(new FileInfo(sf.FileName));
                LorlenoUtils.ShowInfoMessage("报表导出Excel成功。");
            }
            catch (Exception ex)
            {
                LorlenoUtils.ShowWarnMessage("报表导出Excel失败。");
                this._logger.LogError("报表导出失败。" + ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gbMain = new System.Windows.Forms.GroupBox();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.timeEnd = new System.Windows.Forms.DateTimePicker();
            this.lblTimeRangeTo = new System.Windows.Forms.Label();
            this.timeStart = new System.Windows.Forms.DateTimePicker();
            this.lblTimeRange = new System.Windows.Forms.Label();
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.clmMaterial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmKind = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmGrossWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTareWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDeductWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmNetWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmVolume = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.SuspendLayout();
            // 
            // gbMain
            // 
            this.gbMain.Controls.Add(this.btnExport);
            this.gbMain.Controls.Add(this.btnQuery);
            this.gbMain.Controls.Add(this.timeEnd);
            this.gbMain.Controls.Add(this.lblTimeRangeTo);
            this.gbMain.Controls.Add(this.timeStart);
            this.gbMain.Controls.Add(this.lblTimeRange);
            this.gbMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbMain.Location = new System.Drawing.Point(0, 0);
            this.gbMain.Name = "gbMain";
            this.gbMain.Size = new System.Drawing.Size(1242, 95);
            this.gbMain.TabIndex = 0;
            this.gbMain.TabStop = false;
            this.gbMain.Text = "条件筛选";
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(520, 32);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 30);
            this.btnExport.TabIndex = 16;
            this.btnExport.Text = "导出";
            this.btnExport.UseVisualStyleBackColor = true;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(433, 32);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 30);
            this.btnQuery.TabIndex = 15;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            // 
            // timeEnd
            // 
            this.timeEnd.Cursor = System.Windows.Forms.Cursors.Default;
            this.timeEnd.CustomFormat = "yyyy-MM-dd";
            this.timeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.timeEnd.Location = new System.Drawing.Point(275, 34);
            this.timeEnd.Name = "timeEnd";
            this.timeEnd.Size = new System.Drawing.Size(130, 27);
            this.timeEnd.TabIndex = 0;
            // 
            // lblTimeRangeTo
            // 
            this.lblTimeRangeTo.AutoSize = true;
            this.lblTimeRangeTo.Location = new System.Drawing.Point(246, 37);
            this.lblTimeRangeTo.Name = "lblTimeRangeTo";
            this.lblTimeRangeTo.Size = new System.Drawing.Size(24, 20);
            this.lblTimeRangeTo.TabIndex = 0;
            this.lblTimeRangeTo.Text = "至";
            // 
            // timeStart
            // 
            this.timeStart.Cursor = System.Windows.Forms.Cursors.Default;
            this.timeStart.CustomFormat = "yyyy-MM-dd";
            this.timeStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.timeStart.Location = new System.Drawing.Point(108, 34);
            this.timeStart.Name = "timeStart";
            this.timeStart.Size = new System.Drawing.Size(130, 27);
            this.timeStart.TabIndex = 0;
            // 
            // lblTimeRange
            // 
            this.lblTimeRange.AutoSize = true;
            this.lblTimeRange.Location = new System.Drawing.Point(35, 37);
            this.lblTimeRange.Name = "lblTimeRange";
            this.lblTimeRange.Size = new System.Drawing.Size(69, 20);
            this.lblTimeRange.TabIndex = 0;
            this.lblTimeRange.Text = "日期时间";
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmMaterial,
            this.clmKind,
            this.clmGrossWeight,
            this.clmTareWeight,
            this.clmDeductWeight,
            this.clmNetWeight,
            this.clmVolume,
            this.clmCount});
            this.gridMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMain.Location = new System.Drawing.Point(0, 95);
            this.gridMain.MultiSelect = false;
            this.gridMain.Name = "gridMain";
            this.gridMain.ReadOnly = true;
            this.gridMain.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.gridMain.RowTemplate.Height = 23;
            this.gridMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridMain.Size = new System.Drawing.Size(1242, 478);
            this.gridMain.TabIndex = 0;
            // 
            // clmMaterial
            // 
            this.clmMaterial.DataPropertyName = "Material";
            this.clmMaterial.HeaderText = "物料名称";
            this.clmMaterial.Name = "clmMaterial";
            this.clmMaterial.ReadOnly = true;
            this.clmMaterial.Width = 150;
            // 
            // clmKind
            // 
            this.clmKind.DataPropertyName = "Kind";
            this.clmKind.HeaderText = "型号";
            this.clmKind.Name = "clmKind";
            this.clmKind.ReadOnly = true;
            this.clmKind.Width = 130;
            // 
            // clmGrossWeight
            // 
            this.clmGrossWeight.DataPropertyName = "GrossWeight";
            this.clmGrossWeight.HeaderText = "毛重(吨)";
            this.clmGrossWeight.Name = "clmGrossWeight";
            this.clmGrossWeight.ReadOnly = true;
            // 
            // clmTareWeight
            // 
            this.clmTareWeight.DataPropertyName = "TareWeight";
            this.clmTareWeight.HeaderText = "皮重(吨)";
            this.clmTareWeight.Name = "clmTareWeight";
            this.clmTareWeight.ReadOnly = true;
            // 
            // clmDeductWeight
            // 
            this.clmDeductWeight.DataPropertyName = "DeductWeight";
            this.clmDeductWeight.HeaderText = "扣重(吨)";
            this.clmDeductWeight.Name = "clmDeductWeight";
            this.clmDeductWeight.ReadOnly = true;
            // 
            // clmNetWeight
            // 
            this.clmNetWeight.DataPropertyName = "NetWeight";
            this.clmNetWeight.HeaderText = "净重(吨)";
            this.clmNetWeight.Name = "clmNetWeight";
            this.clmNetWeight.ReadOnly = true;
            // 
            // clmVolume
            // 
            this.clmVolume.DataPropertyName = "Volume";
            this.clmVolume.HeaderText = "方量(方)";
            this.clmVolume.Name = "clmVolume";
            this.clmVolume.ReadOnly = true;
            // 
            // clmCount
            // 
            this.clmCount.DataPropertyName = "Count";
            this.clmCount.HeaderText = "车数(车)";
            this.clmCount.Name = "clmCount";
            this.clmCount.ReadOnly = true;
            // 
            // FrmDeliveryByMaterial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1242, 573);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.gbMain);
            this.Font = new System.Drawing.Font("微软雅黑", 11.25F);
            this.Icon = GaltaTra.Properties.Resources.Icon;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmDeliveryByMaterial";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "发料物料汇总";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.gbMain.ResumeLayout(false);
            this.gbMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// One grouped row of the summary query, or the appended total row.
        /// </summary>
        private class DataByMaterial
        {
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
}
