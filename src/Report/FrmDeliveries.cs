/*
 * Shows a searchable list of outbound weighings and lets the user edit, delete, reprint or view
 * snapshots of one record, or export the list to Excel. On load the filter combos are filled and
 * the grid is queried; each query builds a parameterized SQL filter from the controls, reads
 * matching weighings from a SQLite file and appends a totals row. The context menu handlers read
 * the hidden Id cell of the selected row, reload that record through the weighing service and
 * refresh the grid after a change. Export reuses whatever list the grid currently shows, totals
 * row included.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dapper;
using GaltaTra.Core;
using GaltaTra.Properties;
using GaltaTra.Services;
using GaltaTra.Weight;
using Mds.Core;
using Mds.Models;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace GaltaTra.Report;

public class FrmDeliveries : Form
{
    private readonly BaseService<Material> _materialService;
    private readonly BaseService<Kind> _kindService;
    private readonly BaseService<Unit> _unitService;
    private readonly WeighingService _weighingService;
    private readonly BaseService<WeighingDelete> _weighingDeleteService;
    /// <summary>
    /// Every kind for every material, loaded once on Load; BindCmbKind filters it in memory by the
    /// selected material. Both assignments give a list, so it is never null.
    /// </summary>
    private List<Kind> _kindSource;
    private System.ComponentModel.IContainer components;
    private GroupBox gbMain;
    private DataGridView gridMain;
    private ContextMenuStrip menu;
    private ToolStripMenuItem btnModify;
    private ToolStripMenuItem btnDelete;
    private ToolStripMenuItem btnReprint;
    private Label lblTimeRange;
    private DateTimePicker timeEnd;
    private Label lblTimeRangeTo;
    private DateTimePicker timeStart;
    private Label lblUnit;
    private ComboBox cmbUnit;
    private ComboBox cmbMaterial;
    private Label lblMaterial;
    private ComboBox cmbKind;
    private Label lblKind;
    private Label lblPlateNumber;
    private TextBox txtPlateNumber;
    private Button btnExport;
    private Button btnQuery;
    private ToolStripMenuItem btnImages;
    private DataGridViewTextBoxColumn clmId;
    private DataGridViewTextBoxColumn clmNo;
    private DataGridViewTextBoxColumn clmPlateNumber;
    private DataGridViewTextBoxColumn clmMaterial;
    private DataGridViewTextBoxColumn clmKind;
    private DataGridViewTextBoxColumn clmUnit;
    private DataGridViewTextBoxColumn clmGrossWeight;
    private DataGridViewTextBoxColumn clmTareWeight;
    private DataGridViewTextBoxColumn clmDeductWeight;
    private DataGridViewTextBoxColumn clmNetWeight;
    private DataGridViewTextBoxColumn clmVolume;
    private DataGridViewTextBoxColumn clmGrossWeightTime;
    private DataGridViewTextBoxColumn clmTareWeightTime;
    private DataGridViewTextBoxColumn clmGrossWeightOper;
    private DataGridViewTextBoxColumn clmTareWeightOper;
    private DataGridViewTextBoxColumn clmRemark;

    /// <summary>
    /// Shared printer instance; the field has the same name as its type, so inside this class
    /// LorlenoPrinter refers to this field.
    /// </summary>
    private readonly LorlenoPrinter LorlenoPrinter = LorlenoPrinter.Instance;
    private readonly ILogger _logger = MdsLogger.Instance;

    public FrmDeliveries()
    {
        // Controls must exist before BindEvents attaches handlers and InitPermission sets menu
        // visibility. The services are assigned afterwards, which works only because the handlers
        // first run on Load.
        InitializeComponent();
        BindEvents();
        _materialService = new BaseService<Material>();
        _kindService = new BaseService<Kind>();
        _unitService = new BaseService<Unit>();
        _weighingService = new WeighingService();
        _weighingDeleteService = new BaseService<WeighingDelete>();
        _kindSource = new();
        InitPermission();
    }

    private void BindEvents()
    {
        Load += delegate
        {
            // The default range covers today, from 00:00:00 to 23:59:59. BETWEEN includes both
            // ends, so a weighing at midnight of the next day falls outside it.
            timeStart.Value = DateTime.Today;
            timeEnd.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
            // This must be set before BindSource assigns the DataSource, so the grid shows only
            // the designer columns and none of the other Weighing properties.
            gridMain.AutoGenerateColumns = false;
            BindUI();
            BindSource();
        };

        btnQuery.Click += delegate
        {
            BindSource();
        };

        btnExport.Click += delegate
        {
            Export();
        };

        cmbMaterial.SelectedIndexChanged += delegate
        {
            BindCmbKind();
        };

        gridMain.CellMouseDown += GridMain_CellMouseDown;
        btnModify.Click += BtnModify_Click;
        btnDelete.Click += BtnDelete_Click;
        btnReprint.Click += BtnReprint_Click;
        btnImages.Click += BtnImages_Click;
    }

    private void InitPermission()
    {
        List<string> permissions = GlobalConsts.Permissions;
        // Only Modify and Delete depend on permissions; Reprint and Images are always visible.
        btnModify.Visible = permissions.Contains("已完成信息修改");
        btnDelete.Visible = permissions.Contains("称重删除");
    }

    private void BindSource()
    {
        var builder = new SqlBuilder();
        builder.Where("Direction = @Direction", new { Direction = "出库物料" })
               .Where("GrossWeightTime BETWEEN @StartTime AND @EndTime", new { StartTime = timeStart.Value, EndTime = timeEnd.Value });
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

        // The plate filter is a substring match: entering "12" becomes %12% and matches any plate
        // containing 12.
        if (!string.IsNullOrWhiteSpace(txtPlateNumber.Text.Trim()))
        {
            builder.Where("PlateNumber LIKE @PlateNumber", new { PlateNumber = $"%{txtPlateNumber.Text.Trim()}%" });
        }

        builder.OrderBy("GrossWeightTime");
        var temp = builder.AddTemplate(SqlGenerator<Weighing>.GenerateQuerySql() + " /**where**/ /**orderby**/");
        using var connection = new Microsoft.Data.Sqlite.SqliteConnection("Data Source=mds.db;Password=YOUR_DB_PASSWORD");
        var list = connection.Query<Weighing>(temp.RawSql, temp.Parameters).ToList();
        // The totals row shows the truck count in the plate column and sums rounded to 2 decimals.
        // For example, net weights 10.004 and 5.003 give 15.01. An empty result gets no totals
        // row.
        if (list.Any())
        {
            list.Add(new()
            {
                PlateNumber = $"合计：{list.Count}车",
                GrossWeight = Math.Round(list.Sum(m => m.GrossWeight), 2),
                TareWeight = Math.Round(list.Sum(m => m.TareWeight), 2),
                DeductWeight = Math.Round(list.Sum(m => m.DeductWeight), 2),
                NetWeight = Math.Round(list.Sum(m => m.NetWeight), 2),
                Volume = Math.Round(list.Sum(m => m.Volume), 2)
            });
        }

        gridMain.DataSource = list;
        gridMain.AutoResizeColumns();
    }

    private void Export()
    {
        // The list is exported as shown in the grid; if nothing has been queried or the result was
        // empty, the method returns without a dialog.
        if (gridMain.DataSource is not List<Weighing> list || !list.Any())
        {
            return;
        }

        using ExcelPackage excelPackage = new(new FileInfo("Template/物资明细报表.xlsx"));
        ExcelWorksheet excelWorksheet = excelPackage.Workbook.Worksheets[0];
        excelWorksheet.Cells["A1"].Value = "物资发料明细报表";
        excelWorksheet.Cells["A2"].Value = $"报表时间：{timeStart.Value}——{timeEnd.Value}";
        // Data starts at sheet row 4 with 11 columns, A to K, in this order, so column J is
        // GrossWeightTime and K is TareWeightTime.
        excelWorksheet.AddObjects(4, list,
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
            e => e.TareWeightTime);
        // The last item in the list is the totals row, whose time fields are unset, so J and K are
        // blanked on it. With 3 trucks plus the totals row, the rows are 4 to 7 and row 7 is
        // cleared here.
        excelWorksheet.Cells[$"J{4 + list.Count - 1}"].Value = string.Empty;
        excelWorksheet.Cells[$"K{4 + list.Count - 1}"].Value = string.Empty;
        // The row after the data holds a merged footer with the current user and time. In the
        // 3-truck example that is A8:K8, and the borders below cover A4:K7.
        excelWorksheet.Cells[$"A{4 + list.Count}:K{4 + list.Count}"].Merge = true;
        excelWorksheet.Cells[$"A{4 + list.Count}"].Value = $"制表人：{GlobalConsts.CurrentUser.RealName}    制表时间：{DateTime.Now:yyyy-MM-dd HH:mm}";
        excelWorksheet.Cells[$"A4:K{3 + list.Count}"].Style.Border.Left.Style = ExcelBorderStyle.Thin;
        excelWorksheet.Cells[$"A4:K{3 + list.Count}"].Style.Border.Right.Style = ExcelBorderStyle.Thin;
        excelWorksheet.Cells[$"A4:K{3 + list.Count}"].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
        excelWorksheet.Cells[$"A4:K{3 + list.Count}"].Style.Border.Top.Style = ExcelBorderStyle.Thin;
        using var saveFileDialog = new SaveFileDialog
        {
            FileName = "发料明细",
            Filter = "Excel工作簿(*.xlsx)|*.xlsx"
        };
        if (saveFileDialog.ShowDialog() == DialogResult.OK)
        {
            try
            {
                // The template was opened from its own path, so SaveAs writes only the chosen file
                // and leaves the template unchanged. A failure here is shown to the user and
                // logged, not thrown.
                excelPackage.SaveAs(new FileInfo(saveFileDialog.FileName));
                LorlenoUtils.ShowInfoMessage("报表导出Excel成功。");
            }
            catch (Exception ex)
            {
                LorlenoUtils.ShowWarnMessage("报表导出Excel失败。");
                _logger.LogError($"报表导出失败。{ex.Message}");
            }
        }
    }

    private void GridMain_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
    {
        var grid = sender as DataGridView;

        if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0)
        {
            // A right-click on a row that is not selected moves the selection to it, so the menu
            // acts on the row under the cursor. MultiSelect is off, so at most one row is
            // selected.
            if (!grid.Rows[e.RowIndex].Selected)
            {
                grid.ClearSelection();
                grid.Rows[e.RowIndex].Selected = true;
            }

            if (grid.SelectedRows.Count == 1)
            {
                grid.CurrentCell = grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
            }

            // Rows with a blank Id cell open no menu. The totals row built in BindSource assigns
            // no Id, so right-clicking it shows nothing.
            if (string.IsNullOrWhiteSpace(gridMain.SelectedRows[0].Cells[clmId.Index].Value?.ToString()))
            {
                return;
            }

            menu.Show(MousePosition.X, MousePosition.Y);
        }
    }

    private void BtnModify_Click(object sender, EventArgs e)
    {
        using var frmEdit = new FrmEditDeliveryCompleted(gridMain.SelectedRows[0].Cells["clmId"].Value.ToString());
        // ShowDialog runs only if the edit form was not disposed during construction. The grid is
        // requeried only when the dialog returns OK.
        if (!frmEdit.IsDisposed && frmEdit.ShowDialog() == DialogResult.OK)
        {
            BindSource();
        }
    }

    private void BtnDelete_Click(object sender, EventArgs e)
    {
        if (LorlenoUtils.ShowQuestionMessage("确定要删除该发料信息吗？") != DialogResult.Yes)
        {
            return;
        }
        var id = gridMain.SelectedRows[0].Cells["clmId"].Value.ToString();
        // The record is reloaded by Id rather than read from the grid; if it no longer exists, the
        // handler returns without a message.
        var weighing = _weighingService.GetById(id);
        if (weighing == null)
        {
            return;
        }
        // If DeleteById returns false, no delete record, log entry or message is produced and the
        // grid is not refreshed.
        if (_weighingService.DeleteById(weighing.Id))
        {
            // The delete record reuses the weighing's Id and stores who deleted it and when.
            var entity = new WeighingDelete
            {
                Id = id,
                DeleteOper = GlobalConsts.CurrentUser.RealName,
                DeleteTime = DateTime.Now
            };
            _weighingDeleteService.Insert(entity);
            LogInfoHelper.LogDelete(new()
            {
                Direction = "发料",
                No = weighing.No,
                Material = weighing.Material + weighing.Kind,
                PlateNumber = weighing.PlateNumber,
                GrossWeight = weighing.GrossWeight,
                Tare = weighing.TareWeight,
                Deduction = weighing.DeductWeight,
                NetWeight = weighing.NetWeight
            });
            LorlenoUtils.ShowInfoMessage("已删除。");
            BindSource();
        }
    }

    private void BtnReprint_Click(object sender, EventArgs e)
    {
        var id = gridMain.SelectedRows[0].Cells["clmId"].Value.ToString();
        var weighing = _weighingService.GetById(id);
        if (weighing == null)
        {
            return;
        }

        // OriginNo is read before RePrint replaces weighing, so the log records the number from
        // both before and after that call.
        LogInfoReprint logInfo = new()
        {
            OriginNo = weighing.No
        };
        weighing = _weighingService.RePrint(weighing);
        LorlenoPrinter.Print(weighing);
        logInfo.No = weighing.No;
        LogInfoHelper.LogReprint(logInfo);
        // The grid is requeried so any change RePrint made to the record is shown.
        BindSource();
    }

    private void BtnImages_Click(object sender, EventArgs e)
    {
        var id = gridMain.SelectedRows[0].Cells["clmId"].Value.ToString();
        var weighing = _weighingService.GetById(id);
        if (weighing == null)
        {
            return;
        }
        using FrmShowImages formImage = new(new[]
        {
            weighing.GrossWeightImage1, weighing.GrossWeightImage2, weighing.GrossWeightImage3,
            weighing.TareWeightImage1, weighing.TareWeightImage2, weighing.TareWeightImage3
        });
        formImage.ShowDialog();
    }

    private void BindUI()
    {
        // FetchKinds must run before the final BindCmbKind, which filters _kindSource. Setting the
        // material DataSource can already trigger BindCmbKind earlier through
        // SelectedIndexChanged.
        BindCmbMaterial();
        BindCmbUnit();
        FetchKinds();
        BindCmbKind();
    }

    private void BindCmbMaterial()
    {
        var lst = _materialService.GetList(new { Enabled = "启用", Direction = "出库物料" }, "WHERE Enabled = @Enabled AND Direction = @Direction", "ORDER BY Name").ToList();
        // The leading blank item gives an empty combo text, which BindSource treats as no material
        // filter.
        lst.Insert(0, new());
        cmbMaterial.ValueMember = "Id";
        cmbMaterial.DisplayMember = "Name";
        cmbMaterial.DataSource = lst;
    }

    private void FetchKinds()
    {
        // All kinds are fetched with no filter or order. They are not reloaded when Query is
        // clicked, so kinds added later need the form to be reopened.
        _kindSource = _kindService.GetList(null, "", "").ToList();
    }

    private void BindCmbKind()
    {
        // The blank material item has no Id. In that case the kind combo is emptied, as at start.
        var materialId = cmbMaterial.SelectedValue?.ToString();
        if (string.IsNullOrEmpty(materialId))
        {
            cmbKind.DataSource = null;
            return;
        }
        // Only kinds whose MaterialId equals the selected material's Id are listed, after a blank
        // item that means no kind filter.
        var lst = _kindSource.Where(m => m.MaterialId == materialId).ToList();
        lst.Insert(0, new());
        cmbKind.ValueMember = "Id";
        cmbKind.DisplayMember = "Name";
        cmbKind.DataSource = lst;
    }

    private void BindCmbUnit()
    {
        // Enabled is filtered in SQL, while Direction is filtered in memory after the rows are
        // loaded.
        var lst = _unitService.GetList(new { Enabled = "启用" }, "WHERE Enabled = @Enabled", "").ToList().Where(m => m.Direction == "出库单位").ToList();
        lst.Insert(0, new());
        cmbUnit.ValueMember = "Id";
        cmbUnit.DisplayMember = "Name";
        cmbUnit.DataSource = lst;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The grid is read-only, single-select and full-row-select, which the menu handlers rely on
    /// when they read SelectedRows[0]. Its columns bind by DataPropertyName to Weighing properties,
    /// and the hidden clmId column carries the record Id.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        gbMain = new System.Windows.Forms.GroupBox();
        btnExport = new Button();
        btnQuery = new Button();
        txtPlateNumber = new System.Windows.Forms.TextBox();
        lblPlateNumber = new System.Windows.Forms.Label();
        cmbKind = new System.Windows.Forms.ComboBox();
        lblKind = new System.Windows.Forms.Label();
        cmbMaterial = new System.Windows.Forms.ComboBox();
        lblMaterial = new System.Windows.Forms.Label();
        cmbUnit = new System.Windows.Forms.ComboBox();
        lblUnit = new System.Windows.Forms.Label();
        timeEnd = new System.Windows.Forms.DateTimePicker();
        lblTimeRangeTo = new System.Windows.Forms.Label();
        timeStart = new System.Windows.Forms.DateTimePicker();
        lblTimeRange = new System.Windows.Forms.Label();
        gridMain = new System.Windows.Forms.DataGridView();
        menu = new System.Windows.Forms.ContextMenuStrip(components);
        btnModify = new System.Windows.Forms.ToolStripMenuItem();
        btnDelete = new System.Windows.Forms.ToolStripMenuItem();
        btnReprint = new System.Windows.Forms.ToolStripMenuItem();
        btnImages = new System.Windows.Forms.ToolStripMenuItem();
        clmId = new System.Windows.Forms.DataGridViewTextBoxColumn();
        clmNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
        clmPlateNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
        clmMaterial = new System.Windows.Forms.DataGridViewTextBoxColumn();
        clmKind = new System.Windows.Forms.DataGridViewTextBoxColumn();
        clmUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
        clmGrossWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
        clmTareWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
        clmDeductWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
        clmNetWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
        clmVolume = new System.Windows.Forms.DataGridViewTextBoxColumn();
        clmGrossWeightTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
        clmTareWeightTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
        clmGrossWeightOper = new System.Windows.Forms.DataGridViewTextBoxColumn();
        clmTareWeightOper = new System.Windows.Forms.DataGridViewTextBoxColumn();
        clmRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
        gbMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)gridMain).BeginInit();
        menu.SuspendLayout();
        SuspendLayout();
        // 
        // gbMain
        // 
        gbMain.Controls.Add(btnExport);
        gbMain.Controls.Add(btnQuery);
        gbMain.Controls.Add(txtPlateNumber);
        gbMain.Controls.Add(lblPlateNumber);
        gbMain.Controls.Add(cmbKind);
        gbMain.Controls.Add(lblKind);
        gbMain.Controls.Add(cmbMaterial);
        gbMain.Controls.Add(lblMaterial);
        gbMain.Controls.Add(cmbUnit);
        gbMain.Controls.Add(lblUnit);
        gbMain.Controls.Add(timeEnd);
        gbMain.Controls.Add(lblTimeRangeTo);
        gbMain.Controls.Add(timeStart);
        gbMain.Controls.Add(lblTimeRange);
        gbMain.Dock = System.Windows.Forms.DockStyle.Top;
        gbMain.Location = new System.Drawing.Point(0, 0);
        gbMain.Name = "gbMain";
        gbMain.Size = new System.Drawing.Size(1184, 115);
        gbMain.TabIndex = 0;
        gbMain.TabStop = false;
        gbMain.Text = "条件筛选";
        // 
        // btnExport
        // 
        btnExport.Location = new System.Drawing.Point(920, 68);
        btnExport.Name = "btnExport";
        btnExport.Size = new System.Drawing.Size(75, 30);
        btnExport.TabIndex = 16;
        btnExport.Text = "导出";
        btnExport.UseVisualStyleBackColor = true;
        // 
        // btnQuery
        // 
        btnQuery.Location = new System.Drawing.Point(832, 68);
        btnQuery.Name = "btnQuery";
        btnQuery.Size = new System.Drawing.Size(75, 30);
        btnQuery.TabIndex = 0;
        btnQuery.Text = "查询";
        btnQuery.UseVisualStyleBackColor = true;
        // 
        // txtPlateNumber
        // 
        txtPlateNumber.Location = new System.Drawing.Point(593, 70);
        txtPlateNumber.Name = "txtPlateNumber";
        txtPlateNumber.Size = new System.Drawing.Size(154, 27);
        txtPlateNumber.TabIndex = 0;
        // 
        // lblPlateNumber
        // 
        lblPlateNumber.AutoSize = true;
        lblPlateNumber.Location = new System.Drawing.Point(518, 73);
        lblPlateNumber.Name = "lblPlateNumber";
        lblPlateNumber.Size = new System.Drawing.Size(54, 20);
        lblPlateNumber.TabIndex = 0;
        lblPlateNumber.Text = "车牌号";
        // 
        // cmbKind
        // 
        cmbKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cmbKind.FormattingEnabled = true;
        cmbKind.IntegralHeight = false;
        cmbKind.Location = new System.Drawing.Point(832, 27);
        cmbKind.MaxDropDownItems = 10;
        cmbKind.Name = "cmbKind";
        cmbKind.Size = new System.Drawing.Size(163, 28);
        cmbKind.TabIndex = 12;
        // 
        // lblKind
        // 
        lblKind.AutoSize = true;
        lblKind.Location = new System.Drawing.Point(758, 31);
        lblKind.Name = "lblKind";
        lblKind.Size = new System.Drawing.Size(69, 20);
        lblKind.TabIndex = 11;
        lblKind.Text = "规格型号";
        // 
        // cmbMaterial
        // 
        cmbMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cmbMaterial.FormattingEnabled = true;
        cmbMaterial.IntegralHeight = false;
        cmbMaterial.Location = new System.Drawing.Point(593, 27);
        cmbMaterial.MaxDropDownItems = 15;
        cmbMaterial.Name = "cmbMaterial";
        cmbMaterial.Size = new System.Drawing.Size(154, 28);
        cmbMaterial.TabIndex = 0;
        // 
        // lblMaterial
        // 
        lblMaterial.AutoSize = true;
        lblMaterial.Location = new System.Drawing.Point(518, 31);
        lblMaterial.Name = "lblMaterial";
        lblMaterial.Size = new System.Drawing.Size(69, 20);
        lblMaterial.TabIndex = 0;
        lblMaterial.Text = "物料名称";
        // 
        // cmbUnit
        // 
        cmbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cmbUnit.FormattingEnabled = true;
        cmbUnit.IntegralHeight = false;
        cmbUnit.Location = new System.Drawing.Point(122, 69);
        cmbUnit.MaxDropDownItems = 10;
        cmbUnit.Name = "cmbUnit";
        cmbUnit.Size = new System.Drawing.Size(371, 28);
        cmbUnit.TabIndex = 0;
        // 
        // lblUnit
        // 
        lblUnit.AutoSize = true;
        lblUnit.Location = new System.Drawing.Point(44, 73);
        lblUnit.Name = "lblUnit";
        lblUnit.Size = new System.Drawing.Size(69, 20);
        lblUnit.TabIndex = 0;
        lblUnit.Text = "单位名称";
        // 
        // timeEnd
        // 
        timeEnd.CustomFormat = "yyyy-MM-dd HH:mm";
        timeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        timeEnd.Location = new System.Drawing.Point(323, 28);
        timeEnd.Name = "timeEnd";
        timeEnd.Size = new System.Drawing.Size(170, 27);
        timeEnd.TabIndex = 0;
        // 
        // lblTimeRangeTo
        // 
        lblTimeRangeTo.AutoSize = true;
        lblTimeRangeTo.Location = new System.Drawing.Point(296, 31);
        lblTimeRangeTo.Name = "lblTimeRangeTo";
        lblTimeRangeTo.Size = new System.Drawing.Size(24, 20);
        lblTimeRangeTo.TabIndex = 0;
        lblTimeRangeTo.Text = "至";
        // 
        // timeStart
        // 
        timeStart.CustomFormat = "yyyy-MM-dd HH:mm";
        timeStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        timeStart.Location = new System.Drawing.Point(122, 28);
        timeStart.Name = "timeStart";
        timeStart.Size = new System.Drawing.Size(170, 27);
        timeStart.TabIndex = 0;
        // 
        // lblTimeRange
        // 
        lblTimeRange.AutoSize = true;
        lblTimeRange.Location = new System.Drawing.Point(44, 31);
        lblTimeRange.Name = "lblTimeRange";
        lblTimeRange.Size = new System.Drawing.Size(69, 20);
        lblTimeRange.TabIndex = 0;
        lblTimeRange.Text = "日期时间";
        // 
        // gridMain
        // 
        gridMain.AllowUserToAddRows = false;
        gridMain.AllowUserToDeleteRows = false;
        gridMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        gridMain.Columns.AddRange(new DataGridViewColumn[] { clmId, clmNo, clmPlateNumber, clmMaterial, clmKind, clmUnit, clmGrossWeight, clmTareWeight, clmDeductWeight, clmNetWeight, clmVolume, clmGrossWeightTime, clmTareWeightTime, clmGrossWeightOper, clmTareWeightOper, clmRemark });
        gridMain.Dock = System.Windows.Forms.DockStyle.Fill;
        gridMain.Location = new System.Drawing.Point(0, 115);
        gridMain.MultiSelect = false;
        gridMain.Name = "gridMain";
        gridMain.ReadOnly = true;
        gridMain.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
        gridMain.RowTemplate.Height = 23;
        gridMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        gridMain.Size = new System.Drawing.Size(1184, 446);
        gridMain.TabIndex = 0;
        // 
        // menu
        // 
        menu.Font = new System.Drawing.Font("微软雅黑", 11.25F);
        menu.Items.AddRange(new ToolStripItem[] { btnModify, btnDelete, btnReprint, btnImages });
        menu.Name = "menu";
        menu.Size = new System.Drawing.Size(169, 100);
        // 
        // btnModify
        // 
        btnModify.Image = Resources.Edit;
        btnModify.Name = "btnModify";
        btnModify.Size = new System.Drawing.Size(168, 24);
        btnModify.Text = "修改";
        // 
        // btnDelete
        // 
        btnDelete.Image = Resources.Close;
        btnDelete.Name = "btnDelete";
        btnDelete.Size = new System.Drawing.Size(168, 24);
        btnDelete.Text = "删除";
        // 
        // btnReprint
        // 
        btnReprint.Image = Resources.Print;
        btnReprint.Name = "btnReprint";
        btnReprint.Size = new System.Drawing.Size(168, 24);
        btnReprint.Text = "磅单补打";
        // 
        // btnImages
        // 
        btnImages.Image = Resources.Video;
        btnImages.Name = "btnImages";
        btnImages.Size = new System.Drawing.Size(168, 24);
        btnImages.Text = "查看视频截图";
        // 
        // clmId
        // 
        clmId.DataPropertyName = "Id";
        clmId.HeaderText = "Id";
        clmId.Name = "clmId";
        clmId.ReadOnly = true;
        clmId.Visible = false;
        // 
        // clmNo
        // 
        clmNo.DataPropertyName = "No";
        clmNo.HeaderText = "称重编号";
        clmNo.Name = "clmNo";
        clmNo.ReadOnly = true;
        clmNo.Width = 120;
        // 
        // clmPlateNumber
        // 
        clmPlateNumber.DataPropertyName = "PlateNumber";
        clmPlateNumber.HeaderText = "车牌号";
        clmPlateNumber.Name = "clmPlateNumber";
        clmPlateNumber.ReadOnly = true;
        clmPlateNumber.Width = 110;
        // 
        // clmMaterial
        // 
        clmMaterial.DataPropertyName = "Material";
        clmMaterial.HeaderText = "物料名称";
        clmMaterial.Name = "clmMaterial";
        clmMaterial.ReadOnly = true;
        clmMaterial.Width = 150;
        // 
        // clmKind
        // 
        clmKind.DataPropertyName = "Kind";
        clmKind.HeaderText = "型号";
        clmKind.Name = "clmKind";
        clmKind.ReadOnly = true;
        clmKind.Width = 130;
        // 
        // clmUnit
        // 
        clmUnit.DataPropertyName = "Unit";
        clmUnit.HeaderText = "单位名称";
        clmUnit.Name = "clmUnit";
        clmUnit.ReadOnly = true;
        clmUnit.Width = 200;
        // 
        // clmGrossWeight
        // 
        clmGrossWeight.DataPropertyName = "GrossWeight";
        clmGrossWeight.HeaderText = "毛重(吨)";
        clmGrossWeight.Name = "clmGrossWeight";
        clmGrossWeight.ReadOnly = true;
        // 
        // clmTareWeight
        // 
        clmTareWeight.DataPropertyName = "TareWeight";
        clmTareWeight.HeaderText = "皮重(吨)";
        clmTareWeight.Name = "clmTareWeight";
        clmTareWeight.ReadOnly = true;
        // 
        // clmDeductWeight
        // 
        clmDeductWeight.DataPropertyName = "DeductWeight";
        clmDeductWeight.HeaderText = "扣重(吨)";
        clmDeductWeight.Name = "clmDeductWeight";
        clmDeductWeight.ReadOnly = true;
        // 
        // clmNetWeight
        // 
        clmNetWeight.DataPropertyName = "NetWeight";
        clmNetWeight.HeaderText = "净重(吨)";
        clmNetWeight.Name = "clmNetWeight";
        clmNetWeight.ReadOnly = true;
        // 
        // clmVolume
        // 
        clmVolume.DataPropertyName = "Volume";
        clmVolume.HeaderText = "方量(方)";
        clmVolume.Name = "clmVolume";
        clmVolume.ReadOnly = true;
        // 
        // clmGrossWeightTime
        // 
        clmGrossWeightTime.DataPropertyName = "GrossWeightTime";
        clmGrossWeightTime.HeaderText = "毛重时间";
        clmGrossWeightTime.Name = "clmGrossWeightTime";
        clmGrossWeightTime.ReadOnly = true;
        clmGrossWeightTime.Width = 150;
        // 
        // clmTareWeightTime
        // 
        clmTareWeightTime.DataPropertyName = "TareWeightTime";
        clmTareWeightTime.HeaderText = "皮重时间";
        clmTareWeightTime.Name = "clmTareWeightTime";
        clmTareWeightTime.ReadOnly = true;
        clmTareWeightTime.Width = 150;
        // 
        // clmGrossWeightOper
        // 
        clmGrossWeightOper.DataPropertyName = "GrossWeightOper";
        clmGrossWeightOper.HeaderText = "毛重操作";
        clmGrossWeightOper.Name = "clmGrossWeightOper";
        clmGrossWeightOper.ReadOnly = true;
        // 
        // clmTareWeightOper
        // 
        clmTareWeightOper.DataPropertyName = "TareWeightOper";
        clmTareWeightOper.HeaderText = "皮重操作";
        clmTareWeightOper.Name = "clmTareWeightOper";
        clmTareWeightOper.ReadOnly = true;
        // 
        // clmRemark
        // 
        clmRemark.DataPropertyName = "Remark";
        clmRemark.HeaderText = "备注";
        clmRemark.Name = "clmRemark";
        clmRemark.ReadOnly = true;
        clmRemark.Width = 200;
        // 
        // FrmDeliveries
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(1184, 561);
        Controls.Add(gridMain);
        Controls.Add(gbMain);
        Font = new System.Drawing.Font("微软雅黑", 11.25F);
        Icon = Resources.Icon;
        FormBorderStyle = FormBorderStyle.FixedSingle;
        Name = "FrmDeliveries";
        StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        Text = "发料明细查询";
        WindowState = FormWindowState.Maximized;
        gbMain.ResumeLayout(false);
        gbMain.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)gridMain).EndInit();
        menu.ResumeLayout(false);
        ResumeLayout(false);
    }
}
