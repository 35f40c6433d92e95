/*
 * Lists roles filtered by a name substring and sorted by name. New roles are added through a
 * separate dialog, and roles are deleted from a right-click menu after confirmation. BindSource
 * reloads the whole grid and runs again after each add or delete. The right-click handler selects
 * the row under the mouse first, because Delete reads the first selected row.
 */
using Dapper;
using GaltaTra.Core;
using GaltaTra.Services;
using Mds.Core;
using Mds.Models;

namespace GaltaTra.BaseInfo;

/// <summary>
/// 角色管理: 角色列表, 新增角色, 删除角色
/// </summary>
public class FrmRoles : Form
{
    /// <summary>
    /// Assigned in the constructor before the first BindSource call, which uses it.
    /// </summary>
    private readonly BaseService<Role> _roleService;

    private Label lblName;
    private TextBox txtName;
    private Button btnQuery;
    private Button btnCreate;
    private ContextMenuStrip menu;
    private ToolStripMenuItem btnDelete;
    private DataGridView gridMain;
    private DataGridViewTextBoxColumn clmId;
    private DataGridViewTextBoxColumn clmName;
    private DataGridViewTextBoxColumn clmPermissions;

    public FrmRoles()
    {
        InitializeComponent();

        // 绑定事件处理程序
        BindEvents();

        // 初始化Service
        _roleService = new BaseService<Role>();

        // 设置一些列不自动生成
        gridMain.AutoGenerateColumns = false;
        // 绑定列表数据
        BindSource();
    }

    /// <summary>
    /// 绑定事件处理程序
    /// </summary>
    private void BindEvents()
    {
        // 右键显示上下文菜单
        gridMain.CellMouseDown += (sender, e) =>
        {
            if (e.Button == MouseButtons.Right)
            {
                ShowContextMenu(e.RowIndex, e.ColumnIndex);
            }
        };
        btnDelete.Click += (sender, e) => Delete();
        btnQuery.Click += (sender, e) => BindSource();
        btnCreate.Click += (sender, e) =>
        {
            // 弹出新增, 确认后刷新列表
            using var dlg = new FrmRoleAdd();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                BindSource();
            }
        };
    }

    /// <summary>
    /// 列表绑定数据源
    /// </summary>
    private void BindSource()
    {
        var builder = new SqlBuilder();
        // Whitespace-only input adds no filter and lists every role.
        if (!string.IsNullOrEmpty(txtName.Text.Trim()))
        {
            // The trimmed text is matched anywhere in Name, so 'adm' becomes '%adm%'.
            builder.Where("Name LIKE @Name", new { Name = $"%{txtName.Text.Trim()}%" });
        }
        builder.OrderBy("Name");
        var template = builder.AddTemplate(SqlGenerator<Role>.GenerateQuerySql() + " /**where**/ /**orderby**/");
        // ToList materializes the rows as an IList for DataGridView binding.
        gridMain.DataSource = _roleService.GetList(template.RawSql, template.Parameters).ToList();
    }

    /// <summary>
    /// 删除角色
    /// </summary>
    private void Delete()
    {
        var name = gridMain.SelectedRows[0].Cells[clmName.Index].Value.ToString();
        if (LorlenoUtils.ShowQuestionMessage($"确定要删除角色{name}吗？") != DialogResult.Yes)
        {
            return;
        }
        // Deletes by the hidden Id column only after the user answers Yes, then reloads the grid.
        _roleService.DeleteById(gridMain.SelectedRows[0].Cells[clmId.Index].Value.ToString());
        BindSource();
    }

    /// <summary>
    /// 显示上下文菜单, 右键的行变为选择行
    /// </summary>
    private void ShowContextMenu(int rowIndex, int columnIndex)
    {
        // Header clicks give index -1 and open no menu. Selecting the clicked row makes Delete act
        // on it.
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

    /// <summary>
    /// Builds the controls in code. The grid is read-only with single full-row selection, so
    /// exactly one row is selected after a right-click.
    /// </summary>
    private void InitializeComponent()
    {
        lblName = new Label { AutoSize = true, Location = new Point(22, 32), Text = "角色名称" };
        txtName = new TextBox { Location = new Point(102, 28), Size = new Size(227, 29) };
        btnQuery = new Button { Location = new Point(347, 27), Size = new Size(75, 30), Text = "搜索" };
        btnCreate = new Button { Location = new Point(451, 27), Size = new Size(75, 30), Text = "新增" };
        btnDelete = new ToolStripMenuItem { Text = "删除" };
        menu = new ContextMenuStrip { Font = new Font("微软雅黑", 12F) };
        menu.Items.Add(btnDelete);
        clmId = new DataGridViewTextBoxColumn { DataPropertyName = "Id", HeaderText = "编号", Visible = false };
        clmName = new DataGridViewTextBoxColumn { DataPropertyName = "Name", HeaderText = "角色名称", Width = 200 };
        clmPermissions = new DataGridViewTextBoxColumn { DataPropertyName = "Permissions", HeaderText = "权限", Width = 720 };
        gridMain = new DataGridView
        {
            AllowUserToAddRows = false, AllowUserToDeleteRows = false, MultiSelect = false, ReadOnly = true,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, Dock = DockStyle.Bottom, Size = new Size(984, 566)
        };
        gridMain.Columns.AddRange(clmId, clmName, clmPermissions);
        Controls.AddRange(new Control[] { lblName, txtName, btnQuery, btnCreate, gridMain });
        AcceptButton = btnQuery;
        ClientSize = new Size(984, 661);
        Font = new Font("微软雅黑", 12F);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        Icon = Properties.Resources.Icon;
        MaximizeBox = false;
        MinimizeBox = false;
        StartPosition = FormStartPosition.CenterScreen;
        Text = "角色管理";
    }
}
