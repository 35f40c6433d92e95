/*
 * Shows units in a read-only grid, filtered by the direction combo and the name box, and opens
 * dialogs to add or edit a unit or asks before deleting one. The constructor wires the handlers,
 * turns off column auto-generation so only the designer columns (bound through DataPropertyName)
 * appear, selects the first direction, then loads the list. Each successful add, edit or delete
 * ends with BindSource, which re-runs the query with the current filters. Modify and Delete read
 * the first selected row, so ShowContextMenu selects the right-clicked row before showing the
 * menu.
 */
using Dapper;
using GaltaTra.Core;
using GaltaTra.Services;
using Mds.Core;
using Mds.Models;
using System;

namespace GaltaTra.BaseInfo;

public partial class FrmUnits : Form
{
    /// <summary>
    /// Used both to query the list and to delete by id.
    /// </summary>
    private readonly BaseService<Unit> _unitService;

    public FrmUnits()
    {
        // Must run first, because the controls that BindEvents and BindSource use are created
        // here.
        InitializeComponent();

        // 绑定事件处理程序
        BindEvents();

        // 初始化Service
        _unitService = new BaseService<Unit>();

        // 设置一些列不自动生成
        gridMain.AutoGenerateColumns = false;
        // 默认选择所有单位
        cmbUnitDirection.SelectedIndex = 0;
        // 绑定列表数据
        BindSource();
    }

    /// <summary>
    /// 绑定事件处理程序
    /// </summary>
    private void BindEvents()
    {
        // 列单击事件处理程序
        gridMain.CellMouseDown += delegate (object? sender, DataGridViewCellMouseEventArgs e)
        {
            // 右键
            if (e.Button == MouseButtons.Right)
            {
                // 显示上下文菜单
                ShowContextMenu(e.RowIndex, e.ColumnIndex);
            }
        };
        // 上下文菜单-修改
        btnModify.Click += delegate (object? sender, EventArgs e)
        {
            // Works on the row that ShowContextMenu just selected.
            Modify();
        };
        // 上下文菜单-删除
        btnDelete.Click += delegate (object? sender, EventArgs e)
        {
            Delete();
        };
        // 按钮-搜索
        btnQuery.Click += delegate (object? sender, EventArgs e)
        {
            // Re-queries with whatever filter values are set at the moment of the click.
            BindSource();
        };
        // 按钮-新增
        btnCreate.Click += delegate (object? sender, EventArgs e)
        {
            // 弹出新增
            using var dlg = new FrmUnitAdd();
            // 确认操作
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // 绑定列表数据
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
        // Only these two texts add a Direction condition, and the combo text itself is the value
        // compared. Index 0 ("所有单位") matches neither, so it lists every direction.
        if (cmbUnitDirection.Text == "入库单位" || cmbUnitDirection.Text == "出库单位")
        {
            builder.Where("Direction = @Direction", new { Direction = cmbUnitDirection.Text });
        }
        if (!string.IsNullOrEmpty(txtName.Text.Trim()))
        {
            // The trimmed text is wrapped for a substring match: typing " 箱 " searches "%箱%".
            // Whitespace-only input adds no name condition.
            builder.Where("Name LIKE @Name", new { Name = $"%{txtName.Text.Trim()}%" });
        }
        // Groups rows by direction, then by enabled state, then by name.
        builder.OrderBy("Direction, Enabled, Name");
        // 配置SqlBuilder模板
        var template = builder.AddTemplate(SqlGenerator<Unit>.GenerateQuerySql() + " /**where**/ /**orderby**/");
        // 获取数据
        var list = _unitService.GetList(template.RawSql, template.Parameters).ToList();
        // 显示到列表中
        gridMain.DataSource = list;
    }

    /// <summary>
    /// 修改单位
    /// </summary>
    private void Modify()
    {
        // 弹出修改单位窗口
        using var dlg = new FrmUnitEdit(gridMain.SelectedRows[0].Cells[clmId.Index].Value.ToString());
        // 确认操作
        if (!dlg.IsDisposed && dlg.ShowDialog() == DialogResult.OK)
        {
            // 绑定列表数据
            BindSource();
        }
    }

    /// <summary>
    /// 删除单位
    /// </summary>
    private void Delete()
    {
        // 取出单位名称
        var name = gridMain.SelectedRows[0].Cells[clmName.Index].Value.ToString();
        // 显示警告对话框
        if (LorlenoUtils.ShowQuestionMessage($"确定要删除单位{name}吗？") != DialogResult.Yes)
        {
            // Answering anything but Yes leaves the unit and the grid as they are.
            return;
        }
        // 取出单位编号
        var id = gridMain.SelectedRows[0].Cells[clmId.Index].Value.ToString();
        // 删除单位
        _unitService.DeleteById(id);
        // 绑定数据源
        BindSource();
    }

    /// <summary>
    /// 显示上下文菜单
    /// </summary>
    private void ShowContextMenu(int rowIndex, int columnIndex)
    {
        // 可以显示上下文菜单
        if (rowIndex >= 0 && columnIndex >= 0)
        {
            // 没选择的行选择
            if (!gridMain.Rows[rowIndex].Selected)
            {
                // 清除选择
                gridMain.ClearSelection();
                // 将当前行变为已选择
                gridMain.Rows[rowIndex].Selected = true;
            }
            // 选择了单行或未选择，为当前单元格赋值
            if (gridMain.SelectedRows.Count == 1)
            {
                // Moves the current cell to the clicked cell when exactly one row is selected.
                gridMain.CurrentCell = gridMain.Rows[rowIndex].Cells[columnIndex];
            }
            // 显示上下文菜单
            menu.Show(MousePosition.X, MousePosition.Y);
        }
    }
}
