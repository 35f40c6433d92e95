/*
 * Shows inbound weighing records (Direction "入库物料") in a grid, filtered by a tare-time range and
 * optional material, kind, unit and plate number, and exports the shown rows to an Excel template.
 * On Load the range is set to today, the filter combos are filled and a first query runs. Each
 * query appends a totals row to the list, and that row has no Id. The right-click menu offers
 * modify, delete, reprint and image viewing for one selected row and refuses to open on rows
 * without an Id. Kind choices depend on the selected material and are filtered from a cache loaded
 * once.
 */
using Dapper;
using GaltaTra.Core;
using GaltaTra.Services;
using GaltaTra.Weight;
using Microsoft.Data.Sqlite;
using Mds.Core;
using Mds.Models;
using OfficeOpenXml;

namespace GaltaTra.Report
{
    public partial class FrmReceivings : Form
    {
        private readonly ILogger _logger = MdsLogger.Instance;
        private readonly LorlenoPrinter LorlenoPrinter = LorlenoPrinter.Instance;

        private readonly BaseService<Material> _materialService;
        private readonly BaseService<Kind> _kindService;
        private readonly BaseService<Unit> _unitService;
        private readonly WeighingService _weighingService;
        private readonly BaseService<WeighingDelete> _weighingDeleteService;

        /// <summary>
        /// Every kind record, loaded by FetchKinds during Load; BindCmbKind filters this list
        /// instead of querying again.
        /// </summary>
        private List<Kind> _kindSource;

        public FrmReceivings()
        {
            InitializeComponent();
            // Only subscribes handlers; Load fires after the constructor finishes, so the services
            // assigned below are set before any handler runs.
            BindEvents();
            _materialService = new BaseService<Material>();
            _kindService = new BaseService<Kind>();
            _unitService = new BaseService<Unit>();
            _weighingService = new WeighingService();
            _weighingDeleteService = new BaseService<WeighingDelete>();
            _kindSource = new List<Kind>();
            // Modify and delete are hidden unless the user's permission list holds these exact
            // strings; reprint and image viewing stay visible for everyone.
            InitPermission();
        }

        private void BindEvents()
        {
            this.Load += (sender,e) =>
            {
                timeStart.Value = DateTime.Today;
                // Covers the whole day, from 00:00:00 to 23:59:59; the picker format shows
                // minutes, so the end reads 23:59.
                timeEnd.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
                // Keeps the grid to the designer columns, which bind by DataPropertyName.
                gridMain.AutoGenerateColumns = false;
                BindUI();
                // The combos must be filled first so their blank first items leave the first query
                // unfiltered.
                BindSource();
            };

            btnQuery.Click += (sender, e) => BindSource();
            btnExport.Click += (sender, e) => Export();

            // Setting cmbMaterial.DataSource in BindCmbMaterial also raises this, before the kind
            // cache is loaded; BindUI therefore calls BindCmbKind again afterwards.
            cmbMaterial.SelectedIndexChanged += (sender, e) => BindCmbKind();

            gridMain.CellMouseDown += GridMain_CellMouseDown;

            btnModify.Click += BtnModify_Click;
            btnDelete.Click += BtnDelete_Click;
            btnReprint.Click += BtnReprint_Click;
            btnImages.Click += BtnImages_Click;
        }
        private void InitPermission()
        {
            List<string> permissions = GlobalConsts.Permissions;
            btnModify.Visible = permissions.Contains("已完成信息修改");
            btnDelete.Visible = permissions.Contains("称重删除");
        }
        private void BindSource()
        {
            var builder = new SqlBuilder();
            // Each Where is joined with AND; BETWEEN includes both ends, so records at exactly the
            // start or end time are returned.
            builder.Where("Direction = @Direction", new { Direction = "入库物料" })
                   .Where("TareWeightTime BETWEEN @StartTime AND @EndTime", new { StartTime = timeStart.Value, EndTime = timeEnd.Value });
            // Empty combo text, as on the blank first item, adds no condition.
            if (!string.IsNullOrEmpty(cmbMaterial.Text))
            {
                builder.Where("Material = @Material", new { Material = cmbMaterial.Text });
            }
            if (!string.IsNullOrEmpty(cmbKind.Text))
            {
                builder.Where("Kind = @Kind", new { Kind = cmbKind.Text });
            }
            if (!string.IsNullOrEmpty(cmbUnit.Text))
            {
                builder.Where("Unit = @Unit", new { Unit = cmbUnit.Text });
            }
            if (!string.IsNullOrWhiteSpace(txtPlateNumber.Text.Trim()))
            {
                // Wrapped in % for a substring match, e.g. "123" matches any plate containing 123.
                builder.Where("PlateNumber LIKE @PlateNumber", new { PlateNumber = $"%{txtPlateNumber.Text.Trim()}%" });
            }

            builder.OrderBy("TareWeightTime");
            var template = builder.AddTemplate($"{SqlGenerator<Weighing>.GenerateQuerySql()} /**where**/ /**orderby**/");
            using (SqliteConnection conn = new SqliteConnection("Data Source=mds.db;Password=YOUR_DB_PASSWORD"))
            {
                List<Weighing> source = conn.Query<Weighing>(template.RawSql, template.Parameters).ToList();
                if (source.Any())
                {
                    // Sums are taken before the row is added, so it is not counted in itself; e.g.
                    // 3 records give "合计：3车" and each column summed and rounded to 2 decimals.
                    // Having no Id keeps the context menu from opening on it.
                    source.Add(new Weighing
                    {
                        PlateNumber = $"合计：{source.Count}车",
                        GrossWeight = Math.Round(source.Sum(m => m.GrossWeight), 2),
                        TareWeight = Math.Round(source.Sum(m => m.TareWeight), 2),
                        DeductWeight = Math.Round(source.Sum(m => m.DeductWeight), 2),
                        NetWeight = Math.Round(source.Sum(m => m.NetWeight), 2),
                        DeliveryWeight = Math.Round(source.Sum(m => m.DeliveryWeight), 2),
                        Volume = Math.Round(source.Sum(m => m.Volume), 2)
                    });
                }
                gridMain.DataSource = source;
                // Resizes to content, overriding the designer widths.
                gridMain.AutoResizeColumns();
            }
        }

        private void Export()
        {
            // Exports what the last query put in the grid, totals row included, not the current
            // filter inputs.
            List<Weighing> source = gridMain.DataSource as List<Weighing>;
            if (source == null || !source.Any())
                return;
            // The template path is relative to the working directory; SaveAs later writes to a new
            // file, so the template stays unchanged.
            using (ExcelPackage excel = new ExcelPackage(new FileInfo("Template/物资明细报表.xlsx")))
            {
                ExcelWorksheet sheet = excel.Workbook.Worksheets[0];
                sheet.Cells["A1"].Value = "物资收料明细报表";
                sheet.Cells["A2"].Value = $"报表时间：{timeStart.Value}——{timeEnd.Value}";
                // Writes from row 4 into columns A to K in this order, which differs from the
                // grid's column order.
                sheet.AddObjects(4, source,
                    e => e.No,
                    e => e.PlateNumber,
                    e => e.Unit,
                    e => e.Material,
                    e => e.Kind,
                    e => e.GrossWeight,
                    e => e.TareWeight,
                    e => e.NetWeight,
                    e => e.DeductWeight,
                    e => e.GrossWeightTime,
                    e => e.TareWeightTime
                );
                // Row 4 + Count - 1 is the totals row; its J and K time cells are cleared. E.g. 9
                // records plus totals fill rows 4 to 13, with totals on 13.
                sheet.Cells[$"J{4 + source.Count - 1}"].Value = string.Empty;
                sheet.Cells[$"K{4 + source.Count - 1}"].Value = string.Empty;
                // The row after the data, row 14 in that example, becomes a merged A to K footer
                // with the current user's name and time.
                sheet.Cells[$"A{4 + source.Count}:K{4 + source.Count}"].Merge = true;
                sheet.Cells[$"A{4 + source.Count}"].Value = $"制表人：{GlobalConsts.CurrentUser.RealName}    制表时间：{DateTime.Now:yyyy-MM-dd HH:mm}";
                // Thin borders cover rows 4 to 3 + Count, every data row and the totals row but
                // not the footer.
                sheet.Cells[$"A4:K{3 + source.Count}"].Style.Border.Left.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
                sheet.Cells[$"A4:K{3 + source.Count}"].Style.Border.Right.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
                sheet.Cells[$"A4:K{3 + source.Count}"].Style.Border.Bottom.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
                sheet.Cells[$"A4:K{3 + source.Count}"].Style.Border.Top.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;

                using (SaveFileDialog dialog = new SaveFileDialog { FileName = "收料明细", Filter = "Excel工作簿(*.xlsx)|*.xlsx" })
                {
                    // Cancelling the dialog saves nothing; a failed save is reported and logged
                    // and does not propagate.
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            excel.SaveAs(new FileInfo(dialog.FileName));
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
        }

        private void GridMain_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView dataGrid = sender as DataGridView;
            // Negative indexes are header cells, so only right-clicks on real cells are handled.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                // A right-click on an unselected row selects that row alone, so the menu actions
                // read the clicked row from SelectedRows[0].
                if (!dataGrid.Rows[e.RowIndex].Selected)
                {
                    dataGrid.ClearSelection();
                    dataGrid.Rows[e.RowIndex].Selected = true;
                }
                if (dataGrid.SelectedRows.Count == 1)
                {
                    dataGrid.CurrentCell = dataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex];
                }
                // Rows without an Id, such as the totals row, get no menu.
                if (string.IsNullOrWhiteSpace(gridMain.SelectedRows[0].Cells[clmId.Index].Value?.ToString()))
                    return;
                menu.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
        }

        private void BtnModify_Click(object sender, EventArgs e)
        {
            using FrmEditReceivingCompleted frmEdit = new FrmEditReceivingCompleted(gridMain.SelectedRows[0].Cells["clmId"].Value.ToString());
            // Shows the edit dialog only if it is not already disposed, and requeries only when it
            // returns OK.
            if (!frmEdit.IsDisposed && frmEdit.ShowDialog() == DialogResult.OK)
                BindSource();
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            if (LorlenoUtils.ShowQuestionMessage("确定要删除该收料信息吗？") != DialogResult.Yes)
                return;
            string id = gridMain.SelectedRows[0].Cells["clmId"].Value.ToString();
            // The record is fetched before deletion so its fields are still available for the log
            // entry below.
            var weighing = _weighingService.GetById(id);
            if (_weighingService.DeleteById(weighing.Id))
            {
                // Keeps the deleted record's Id, the operator's real name and the time in the
                // WeighingDelete table.
                WeighingDelete delete = new WeighingDelete { Id = id, DeleteOper = GlobalConsts.CurrentUser.RealName, DeleteTime = DateTime.Now };
                _weighingDeleteService.Insert(delete);
                LogInfoHelper.LogDelete(new LogInfoDelete()
                {
                    Direction = "收料",
                    No = weighing.No,
                    Material = weighing.Material + weighing.Kind,
                    PlateNumber = weighing.PlateNumber,
                    GrossWeight = weighing.GrossWeight,
                    Tare = weighing.TareWeight,
                    Deduction = weighing.DeductWeight,
                    NetWeight = weighing.NetWeight
                });
                LorlenoUtils.ShowInfoMessage("已删除。");
                // Requeries so the deleted row and the totals disappear from the grid.
                BindSource();
            }
        }

        private void BtnReprint_Click(object sender, EventArgs e)
        {
            string id = gridMain.SelectedRows[0].Cells["clmId"].Value.ToString();
            Weighing weighing = _weighingService.GetById(id);
            if (weighing == null)
                return;
            // Captures the number before RePrint; the log then pairs it with the number on the
            // record RePrint returns.
            LogInfoReprint info = new LogInfoReprint()
            {
                OriginNo = weighing.No,
            };
            weighing = _weighingService.RePrint(weighing);
            LorlenoPrinter.Print(weighing);
            info.No = weighing.No;
            LogInfoHelper.LogReprint(info);
            // Requeries so the grid shows the record as it stands after the reprint.
            BindSource();
        }

        private void BtnImages_Click(object sender, EventArgs e)
        {
            string id = gridMain.SelectedRows[0].Cells["clmId"].Value.ToString();
            var weighing = _weighingService.GetById(id);
            if (weighing == null)
                return;
            // Passes the three gross-weighing images followed by the three tare-weighing images to
            // the viewer, which is shown modally.
            using var frm = new FrmShowImages(new string[] {
                        weighing.GrossWeightImage1,
                        weighing.GrossWeightImage2,
                        weighing.GrossWeightImage3,
                        weighing.TareWeightImage1,
                        weighing.TareWeightImage2,
                        weighing.TareWeightImage3,
                    });
            frm.ShowDialog();
        }

        private void BindUI()
        {
            // Order matters: the kind cache must be loaded before BindCmbKind filters it by the
            // selected material.
            BindCmbMaterial();
            BindCmbUnit();
            FetchKinds();
            BindCmbKind();
        }

        private void BindCmbMaterial()
        {
            // Only enabled inbound materials, sorted by name.
            List<Material> items = _materialService.GetList(new { Enabled = "启用", Direction = "入库物料" }
                , @"WHERE Enabled = @Enabled AND Direction = @Direction"
                , "ORDER BY Name").ToList();
            // The blank first entry lets the user pick no material, which adds no filter and
            // empties the kind list.
            items.Insert(0, new Material());
            cmbMaterial.ValueMember = "Id";
            cmbMaterial.DisplayMember = "Name";
            cmbMaterial.DataSource = items;
        }

        private void FetchKinds()
        {
            // Loads every kind with no filter or ordering; the material filter is applied in
            // memory by BindCmbKind.
            _kindSource = _kindService.GetList(null, "", "")
                .ToList();
        }

        /// <summary>
        /// Kinds come from the cache loaded once by FetchKinds, so kinds added after the form loads
        /// do not appear until it is reopened. When the blank material is selected, the kind list
        /// is emptied, as at start.
        /// </summary>
        private void BindCmbKind()
        {
            string materialId = cmbMaterial.SelectedValue?.ToString();
            if (string.IsNullOrEmpty(materialId))
            {
                cmbKind.DataSource = null;
                return;
            }
            var kinds = _kindSource.Where(m => m.MaterialId == materialId).ToList();
            kinds.Insert(0, new Kind());
            cmbKind.ValueMember = "Id";
            cmbKind.DisplayMember = "Name";
            cmbKind.DataSource = kinds;
        }
        private void BindCmbUnit()
        {
            // Enabled units are queried and then narrowed in memory to Direction "入库单位".
            List<Unit> items = _unitService.GetList(new { Enabled = "启用" }, "WHERE Enabled = @Enabled", "")
                .ToList().Where(m => m.Direction == "入库单位").ToList();
            // The blank first entry means no unit filter in BindSource.
            items.Insert(0, new Unit());
            cmbUnit.ValueMember = "Id";
            cmbUnit.DisplayMember = "Name";
            cmbUnit.DataSource = items;
        }
    }
}
