/*
 * Manages vehicles in one window. The grid lists vehicles filtered by direction and plate
 * substring, and the group box above edits one vehicle at a time. The _vehicle field decides what
 * Save does: null inserts a new row with a fresh Guid Id, and otherwise the loaded vehicle is
 * updated. Modify loads the right-clicked row into the editor. ClearVehicle, a successful Save,
 * and deleting the vehicle being edited all return the editor to new mode. ValidateForm runs
 * before every write.
 */
using Dapper;
using GaltaTra.Core;
using GaltaTra.Services;
using Mds.Core;
using Mds.Models;

namespace GaltaTra.BaseInfo;

/// <summary>
/// 车辆管理: 车辆列表, 车辆信息在本窗口中新增, 修改(右键), 删除(右键)。
/// Direction, Enabled and IsPreSetTare are stored as the texts Weight/ and UCPlateNumber compare
/// ("入库车辆"/"出库车辆", "启用"/"禁用").
/// </summary>
public class FrmVehicles : Form
{
    /// <summary>
    /// Assigned before the constructor's BindSource call, which queries through it.
    /// </summary>
    private readonly BaseService<Vehicle> _vehicleService;

    /// <summary>
    /// 正在修改的车辆; null 表示新增
    /// </summary>
    private Vehicle _vehicle;

    private Label lblDirection;
    private ComboBox cmbDirection;
    private Label lblQueryPlateNumber;
    private TextBox txtQueryPlateNumber;
    private Button btnQuery;
    private GroupBox gbVehicle;
    private Label lblPlateNumber;
    private TextBox txtPlateNumber;
    private Button btnSelectPlateNumber;
    /// <summary>
    /// Editor direction, separate from cmbDirection. cmbDirection only filters the list and also
    /// offers 所有车辆.
    /// </summary>
    private ComboBox cmbVehicleDirection;
    /// <summary>
    /// Checked by default, so a new vehicle starts enabled. Save stores its state as the text 启用 or
    /// 禁用.
    /// </summary>
    private CheckBox ckbEnabled;
    private CheckBox ckbPreSetTare;
    private Label lblTare;
    /// <summary>
    /// Optional. A blank box saves a tare of 0.
    /// </summary>
    private TextBox txtTare;
    private Button btnCreate;
    private Button btnSave;
    private ContextMenuStrip menu;
    private ToolStripMenuItem btnModify;
    private ToolStripMenuItem btnDelete;
    private DataGridView gridMain;
    private DataGridViewTextBoxColumn clmId;
    private DataGridViewTextBoxColumn clmDirection;
    private DataGridViewTextBoxColumn clmPlateNumber;
    private DataGridViewTextBoxColumn clmEnabled;
    private DataGridViewTextBoxColumn clmPreSetTare;
    private DataGridViewTextBoxColumn clmTare;

    public FrmVehicles()
    {
        InitializeComponent();
        BindEvents();

        _vehicleService = new BaseService<Vehicle>();

        gridMain.AutoGenerateColumns = false;
        // 默认选择所有车辆
        cmbDirection.SelectedIndex = 0;
        // Runs after the service exists and the filter is set, since BindSource needs both.
        BindSource();
    }

    /// <summary>
    /// 绑定事件处理程序
    /// </summary>
    private void BindEvents()
    {
        gridMain.CellMouseDown += (sender, e) =>
        {
            if (e.Button == MouseButtons.Right)
            {
                ShowContextMenu(e.RowIndex, e.ColumnIndex);
            }
        };
        btnModify.Click += (sender, e) => Modify();
        btnDelete.Click += (sender, e) => Delete();
        btnQuery.Click += (sender, e) => BindSource();
        // 新增 only empties the editor. Nothing is written until Save.
        btnCreate.Click += (sender, e) => ClearVehicle();
        btnSave.Click += (sender, e) => Save();
        btnSelectPlateNumber.Click += (sender, e) =>
        {
            // 车牌号键盘, 取消时保留原车牌号
            if (FrmPlateNumber.Instance.ShowDialog() == DialogResult.OK)
            {
                txtPlateNumber.Text = FrmPlateNumber.Instance.PlateNumber;
            }
        };
    }

    /// <summary>
    /// 列表绑定数据源
    /// </summary>
    private void BindSource()
    {
        var builder = new SqlBuilder();
        // 所有车辆 matches neither text, so it adds no direction filter. 入库车辆 keeps only rows stored
        // with that exact text.
        if (cmbDirection.Text == "入库车辆" || cmbDirection.Text == "出库车辆")
        {
            builder.Where("Direction = @Direction", new { Direction = cmbDirection.Text });
        }
        if (!string.IsNullOrEmpty(txtQueryPlateNumber.Text.Trim()))
        {
            builder.Where("PlateNumber LIKE @PlateNumber", new { PlateNumber = $"%{txtQueryPlateNumber.Text.Trim()}%" });
        }
        // Direction and Enabled are stored as text, so they sort as text.
        builder.OrderBy("Direction, Enabled, PlateNumber");
        var template = builder.AddTemplate(SqlGenerator<Vehicle>.GenerateQuerySql() + " /**where**/ /**orderby**/");
        gridMain.DataSource = _vehicleService.GetList(template.RawSql, template.Parameters).ToList();
    }

    /// <summary>
    /// 清空车辆信息, 保存时新增
    /// </summary>
    private void ClearVehicle()
    {
        // Null switches Save to insert mode.
        _vehicle = null;
        txtPlateNumber.Text = string.Empty;
        // With index -1 no direction is selected, so ValidateForm will ask for one.
        cmbVehicleDirection.SelectedIndex = -1;
        ckbEnabled.Checked = true;
        ckbPreSetTare.Checked = false;
        txtTare.Text = string.Empty;
    }

    /// <summary>
    /// 修改车辆: 选择行的信息显示到车辆信息中
    /// </summary>
    private void Modify()
    {
        // Reloads the row from the database by Id rather than reading grid cells. The vehicle is
        // kept in _vehicle so that Save updates this row.
        _vehicle = _vehicleService.GetById(gridMain.SelectedRows[0].Cells[clmId.Index].Value.ToString());
        txtPlateNumber.Text = _vehicle.PlateNumber;
        cmbVehicleDirection.SelectedItem = _vehicle.Direction;
        // Any stored text other than 启用 shows as unchecked.
        ckbEnabled.Checked = _vehicle.Enabled == "启用";
        ckbPreSetTare.Checked = _vehicle.IsPreSetTare == "启用";
        txtTare.Text = _vehicle.Tare.ToString();
    }

    /// <summary>
    /// 保存车辆: 新增或修改
    /// </summary>
    private void Save()
    {
        if (!ValidateForm())
        {
            return;
        }
        // A new vehicle gets a Guid string as its Id. An edited one keeps its Id, which the
        // update's WHERE Id = @Id matches.
        var vehicle = _vehicle ?? new Vehicle { Id = Guid.NewGuid().ToString() };
        vehicle.PlateNumber = txtPlateNumber.Text.Trim();
        vehicle.Direction = cmbVehicleDirection.Text;
        vehicle.Enabled = ckbEnabled.Checked ? "启用" : "禁用";
        vehicle.IsPreSetTare = ckbPreSetTare.Checked ? "启用" : "禁用";
        // ValidateForm already accepted this text. For example, ' 12.5 ' is saved as 12.5 and an
        // empty box as 0.
        vehicle.Tare = string.IsNullOrWhiteSpace(txtTare.Text) ? 0 : double.Parse(txtTare.Text.Trim());
        // On failure the editor keeps its contents, so the user can retry.
        if (_vehicle == null ? _vehicleService.Insert(vehicle) : _vehicleService.Update(vehicle, "WHERE Id = @Id"))
        {
            ClearVehicle();
            BindSource();
        }
        else
        {
            LorlenoUtils.ShowErrorMessage("保存车辆信息失败!");
        }
    }

    /// <summary>
    /// 校验车辆信息, 同一类型中车牌号不能重复
    /// </summary>
    private bool ValidateForm()
    {
        // Checks run in order and stop at the first failure, each showing one warning.
        if (string.IsNullOrWhiteSpace(txtPlateNumber.Text))
        {
            LorlenoUtils.ShowWarnMessage("请输入车牌号");
            txtPlateNumber.Focus();
            return false;
        }
        if (cmbVehicleDirection.SelectedIndex == -1)
        {
            LorlenoUtils.ShowWarnMessage("请选择车辆类型");
            return false;
        }
        // Tare may be blank. Otherwise it must parse as a number of zero or more, so 'abc' and
        // '-3' are both rejected.
        if (!string.IsNullOrWhiteSpace(txtTare.Text)
            && (!double.TryParse(txtTare.Text.Trim(), out var tare) || tare < 0))
        {
            LorlenoUtils.ShowWarnMessage("请输入正确的皮重");
            txtTare.Focus();
            return false;
        }

        var builder = new SqlBuilder();
        // Duplicate check on the same trimmed plate and the same direction. One plate may
        // therefore exist once as 入库车辆 and once as 出库车辆.
        builder.Where("PlateNumber = @PlateNumber", new { PlateNumber = txtPlateNumber.Text.Trim() })
            .Where("Direction = @Direction", new { Direction = cmbVehicleDirection.Text })
            .Where("Id <> @Id", new { Id = _vehicle?.Id ?? string.Empty });
        var template = builder.AddTemplate(SqlGenerator<Vehicle>.GenerateQuerySql() + " /**where**/");
        if (_vehicleService.GetList(template.RawSql, template.Parameters).Any())
        {
            LorlenoUtils.ShowWarnMessage($"{cmbVehicleDirection.Text} {txtPlateNumber.Text.Trim()}已存在!");
            return false;
        }
        return true;
    }

    /// <summary>
    /// 删除车辆
    /// </summary>
    private void Delete()
    {
        // The plate is used only in the prompt. The delete itself uses the hidden Id.
        var plateNumber = gridMain.SelectedRows[0].Cells[clmPlateNumber.Index].Value.ToString();
        if (LorlenoUtils.ShowQuestionMessage($"确定要删除车辆{plateNumber}吗？") != DialogResult.Yes)
        {
            return;
        }
        var id = gridMain.SelectedRows[0].Cells[clmId.Index].Value.ToString();
        _vehicleService.DeleteById(id);
        // 删除的正是修改中的车辆时, 保存不再更新它
        if (_vehicle?.Id == id)
        {
            ClearVehicle();
        }
        BindSource();
    }

    /// <summary>
    /// 显示上下文菜单, 右键的行变为选择行
    /// </summary>
    private void ShowContextMenu(int rowIndex, int columnIndex)
    {
        // Header clicks give -1 and open no menu. Selecting the clicked row makes Modify and
        // Delete act on it.
        if (rowIndex >= 0 && columnIndex >= 0)
        {
            if (!gridMain.Rows[rowIndex].Selected)
            {
                gridMain.ClearSelection();
                gridMain.Rows[rowIndex].Selected = true;
            }
            gridMain.CurrentCell = gridMain.Rows[rowIndex].Cells[columnIndex];
            menu.Show(MousePosition.X, MousePosition.Y);
        }
    }

    private void InitializeComponent()
    {
        lblDirection = new Label { AutoSize = true, Location = new Point(22, 32), Text = "车辆类型" };
        cmbDirection = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(102, 28), Size = new Size(149, 29) };
        cmbDirection.Items.AddRange(new object[] { "所有车辆", "入库车辆", "出库车辆" });
        lblQueryPlateNumber = new Label { AutoSize = true, Location = new Point(272, 32), Text = "车牌号" };
        txtQueryPlateNumber = new TextBox { Location = new Point(336, 28), Size = new Size(227, 29) };
        btnQuery = new Button { Location = new Point(581, 27), Size = new Size(75, 30), Text = "搜索" };

        lblPlateNumber = new Label { AutoSize = true, Location = new Point(12, 34), Text = "车牌号" };
        txtPlateNumber = new TextBox { Location = new Point(76, 30), Size = new Size(130, 29) };
        btnSelectPlateNumber = new Button { Location = new Point(208, 29), Size = new Size(40, 31), Text = "..." };
        cmbVehicleDirection = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(262, 30), Size = new Size(120, 29) };
        cmbVehicleDirection.Items.AddRange(new object[] { "入库车辆", "出库车辆" });
        ckbEnabled = new CheckBox { AutoSize = true, Checked = true, Location = new Point(396, 32), Text = "启用" };
        ckbPreSetTare = new CheckBox { AutoSize = true, Location = new Point(466, 32), Text = "预设皮重" };
        lblTare = new Label { AutoSize = true, Location = new Point(574, 34), Text = "皮重" };
        txtTare = new TextBox { Location = new Point(620, 30), Size = new Size(100, 29) };
        btnCreate = new Button { Location = new Point(750, 29), Size = new Size(75, 30), Text = "新增" };
        btnSave = new Button { Location = new Point(840, 29), Size = new Size(75, 30), Text = "保存" };
        gbVehicle = new GroupBox { Location = new Point(12, 70), Size = new Size(960, 76), Text = "车辆信息" };
        gbVehicle.Controls.AddRange(new Control[] { lblPlateNumber, txtPlateNumber, btnSelectPlateNumber, cmbVehicleDirection, ckbEnabled, ckbPreSetTare, lblTare, txtTare, btnCreate, btnSave });

        btnModify = new ToolStripMenuItem { Text = "修改" };
        btnDelete = new ToolStripMenuItem { Text = "删除" };
        menu = new ContextMenuStrip { Font = new Font("微软雅黑", 12F) };
        menu.Items.AddRange(new ToolStripItem[] { btnModify, btnDelete });
        clmId = new DataGridViewTextBoxColumn { DataPropertyName = "Id", HeaderText = "编号", Visible = false };
        clmDirection = new DataGridViewTextBoxColumn { DataPropertyName = "Direction", HeaderText = "车辆类型", Width = 160 };
        clmPlateNumber = new DataGridViewTextBoxColumn { DataPropertyName = "PlateNumber", HeaderText = "车牌号", Width = 200 };
        clmEnabled = new DataGridViewTextBoxColumn { DataPropertyName = "Enabled", HeaderText = "车辆状态", Width = 120 };
        clmPreSetTare = new DataGridViewTextBoxColumn { DataPropertyName = "IsPreSetTare", HeaderText = "预设皮重", Width = 120 };
        clmTare = new DataGridViewTextBoxColumn { DataPropertyName = "Tare", HeaderText = "皮重", Width = 120 };
        gridMain = new DataGridView
        {
            AllowUserToAddRows = false, AllowUserToDeleteRows = false, MultiSelect = false, ReadOnly = true,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, Dock = DockStyle.Bottom, Size = new Size(984, 500)
        };
        gridMain.Columns.AddRange(clmId, clmDirection, clmPlateNumber, clmEnabled, clmPreSetTare, clmTare);
        Controls.AddRange(new Control[] { lblDirection, cmbDirection, lblQueryPlateNumber, txtQueryPlateNumber, btnQuery, gbVehicle, gridMain });
        AcceptButton = btnQuery;
        ClientSize = new Size(984, 661);
        Font = new Font("微软雅黑", 12F);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        Icon = Properties.Resources.Icon;
        MaximizeBox = false;
        MinimizeBox = false;
        StartPosition = FormStartPosition.CenterScreen;
        Text = "车辆管理";
    }
}
