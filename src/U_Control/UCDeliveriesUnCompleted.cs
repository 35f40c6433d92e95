/*
 * Lists temporary weighing records whose Direction matches one fixed value, newest first, in a
 * read-only grid, and lets the user pick, edit or delete one. The grid stays empty until the host
 * calls BindSource, because the constructor does not load data. A right-click selects the clicked
 * row and opens the context menu. A left double-click loads that record by its hidden id and
 * raises OnSelected. Modify and Delete both raise OnOperating first, act on the first selected
 * row's id, and rebind the grid after success.
 */
using GaltaTra.Core;
using GaltaTra.Services;
using GaltaTra.Weight;
using Mds.Models;

namespace GaltaTra.U_Control;

public partial class UCDeliveriesUnCompleted : UserControl
{
    /// <summary>
    /// Shared by BindSource, SelectTemp and Delete for listing, fetching by id and deleting.
    /// </summary>
    private readonly BaseService<WeighingTemp> _weighingTempService;

    public event Action<WeighingTemp> OnSelected;

    public event Action OnOperating;

    public event Action OnDeleted;

    public UCDeliveriesUnCompleted()
    {
        InitializeComponent();
        BindEvents();
        _weighingTempService = new BaseService<WeighingTemp>();
        // Only the designer columns are shown; each is filled through its DataPropertyName,
        // including the hidden Id column that the row actions read.
        gridMain.AutoGenerateColumns = false;
        // Only the Modify item is gated by a permission; Delete stays visible for every user.
        InitPermissions();
    }

    private void BindEvents()
    {
        gridMain.CellMouseDown += (sender, e) =>
        {
            if (e.Button == MouseButtons.Right)
            {
                // The row is selected before the menu opens, so Modify and Delete act on the row
                // under the cursor rather than an earlier selection.
                SelectRow(e.RowIndex, e.ColumnIndex);
                ShowContextMenu(e.RowIndex, e.ColumnIndex);
            }
        };

        gridMain.CellMouseDoubleClick += (sender, e) =>
        {
            // A header has no record to select.
            if (e.Button == MouseButtons.Left && e.RowIndex >= 0)
            {
                SelectRow(e.RowIndex, e.ColumnIndex);
                SelectTemp();
            }
        };

        btnModify.Click += (sender, e) => { Modify(); };
        btnDelete.Click += (sender, e) => { Delete(); };
    }

    private void InitPermissions()
    {
        btnModify.Visible = GlobalConsts.Permissions.Contains("未完成信息修改");
    }

    /// <summary>
    /// 绑定数据源
    /// </summary>
    public void BindSource()
    {
        // Each call reloads the whole filtered list and replaces the data source, so edits made
        // elsewhere appear after the next call.
        var list = _weighingTempService.GetList(new { Direction = "出库物料" }, condition: "WHERE Direction = @Direction",
            orderby: "ORDER BY WeightTime DESC");

        gridMain.DataSource = list;
    }

    private void SelectTemp()
    {
        // Reads the first selected row only, which is the one row allowed since MultiSelect is
        // off.
        var id = gridMain.SelectedRows[0].Cells[clmId.Index].Value.ToString();
        var weighingTemp = _weighingTempService.GetById(id);
        OnSelected?.Invoke(weighingTemp);
    }

    /// <summary>
    /// 修改
    /// </summary>
    private void Modify()
    {
        // Raised before the dialog opens, so it fires even when the user cancels.
        OnOperating?.Invoke();
        var tempId = gridMain.SelectedRows[0].Cells[clmId.Index].Value.ToString();
        // The using statement disposes the form after the dialog closes; the IsDisposed check
        // skips ShowDialog if the form is already disposed.
        using var frm = new FrmEditDeliveryUnCompleted(tempId);
        if (!frm.IsDisposed && frm.ShowDialog() == DialogResult.OK)
        {
            BindSource();
        }
    }

    private void Delete()
    {
        OnOperating?.Invoke();
        var plateNumber = gridMain.SelectedRows[0].Cells[clmPlateNumber.Index].Value.ToString();
        if (LorlenoUtils.ShowQuestionMessage($"确定要删除{plateNumber}出库信息吗？") != DialogResult.Yes)
            return;

        var id = gridMain.SelectedRows[0].Cells[clmId.Index].Value.ToString();
        // The grid refresh, OnDeleted and the success message happen only when DeleteById returns
        // true; a false result does nothing visible.
        if (_weighingTempService.DeleteById(id))
        {
            BindSource();
            OnDeleted?.Invoke();
            LorlenoUtils.ShowInfoMessage("删除成功!");
        }
    }

    private void SelectRow(int rowIndex, int columnIndex)
    {
        // A negative index means a header cell, which has no row to select.
        if (rowIndex < 0 || columnIndex < 0)
            return;

        // An already selected row keeps its selection, so clicking it again does not clear and
        // reselect.
        if (!gridMain.Rows[rowIndex].Selected)
        {
            gridMain.ClearSelection();
            gridMain.Rows[rowIndex].Selected = true;
        }

        if (gridMain.SelectedRows.Count == 1)
            gridMain.CurrentCell = gridMain.Rows[rowIndex].Cells[columnIndex];
    }

    private void ShowContextMenu(int rowIndex, int columnIndex)
    {
        if (rowIndex < 0 || columnIndex < 0)
            return;

        // Opens at the cursor's screen position rather than relative to the grid.
        menu.Show(Control.MousePosition.X, Control.MousePosition.Y);
    }
}
