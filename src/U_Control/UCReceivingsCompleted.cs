/*
 * Lists today's completed inbound-material weighings in a read-only grid and offers edit, delete
 * and reprint through a right-click menu. The constructor wires events, creates the two services
 * and hides menu items the current user lacks permission for, but it does not load data, so the
 * host must call BindSource. Each menu action raises OnOperating first and reads the Id or plate
 * number from the first selected row. After a successful edit, delete or reprint, the grid is
 * rebuilt with BindSource.
 */
using GaltaTra.Core;
using GaltaTra.Services;
using GaltaTra.Weight;
using Mds.Models;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GaltaTra.U_Control
{
    public partial class UCReceivingsCompleted : UserControl
    {
        /// <summary>
        /// 正在操作中
        /// </summary>
        public event Action? OnOperating;

        /// <summary>
        /// 删除成功
        /// </summary>
        public event Action? OnDeleted;

        /// <summary>
        /// 修改成功
        /// </summary>
        public event Action? OnEdited;

        /// <summary>
        /// Reads, updates, deletes and reprints weighing records, and supplies the rows for the
        /// grid.
        /// </summary>
        private readonly WeighingService _weighingService;
        /// <summary>
        /// Stores a deletion record (who deleted and when) under the deleted weighing's Id.
        /// </summary>
        private readonly BaseService<WeighingDelete> _weighingDeleteService;

        public UCReceivingsCompleted()
        {
            InitializeComponent();
            BindEvents();

            _weighingService = new WeighingService();
            _weighingDeleteService = new BaseService<WeighingDelete>();
            // Without this, binding would add a column for every Weighing property beside the
            // designer columns, which bind by DataPropertyName.
            gridMain.AutoGenerateColumns = false;
            InitPermissions();
        }

        private void BindEvents()
        {
            gridMain.CellMouseDown += (sender, e) =>
            {
                // A right click selects the row under the cursor before showing the menu, so the
                // actions read the clicked row rather than a previously selected one.
                if (e.Button == MouseButtons.Right)
                {
                    //右键时选中该行
                    SelectRow(e.RowIndex, e.ColumnIndex);
                    ShowContextMenu(e.RowIndex, e.ColumnIndex);
                }
            };
            btnModify.Click += (sender, e) => Modify();
            btnDelete.Click += (sender, e) => Delete();
            btnRePrint.Click += (sender, e) => RePrint();
        }

        private void InitPermissions()
        {
            // The reprint item is not gated here, so it stays visible for every user.
            btnModify.Visible = GlobalConsts.Permissions.Contains("已完成信息修改");
            btnDelete.Visible = GlobalConsts.Permissions.Contains("称重删除");
        }

        public void BindSource()
        {
            // The window runs from midnight today to midnight tomorrow, and BETWEEN includes both
            // ends.
            DateTime startTime = DateTime.Today;
            DateTime endTime = DateTime.Today.AddDays(1);

            // Filtering uses TareWeightTime, so records weighed today but completed on another day
            // are not listed; the newest appear first.
            IEnumerable<Weighing> weighings = _weighingService.GetList(new { Direction = "入库物料", StartTime = startTime, EndTime = endTime }, "WHERE Direction = @Direction AND TareWeightTime BETWEEN @StartTime AND @EndTime", "ORDER BY TareWeightTime DESC");

            gridMain.DataSource = weighings;
            gridMain.AutoResizeColumns();
        }

        private void Modify()
        {
            OnOperating?.Invoke();

            using FrmEditReceivingCompleted frm = new FrmEditReceivingCompleted(gridMain.SelectedRows[0].Cells[clmId.Index].Value.ToString());
            // The grid is reloaded and OnEdited raised only when the dialog returns OK.
            if (!frm.IsDisposed && frm.ShowDialog() == DialogResult.OK)
            {
                BindSource();
                OnEdited?.Invoke();
            }
        }

        private void Delete()
        {
            OnOperating?.Invoke();

            // SelectedRows[0] relies on a row being selected; MultiSelect is off, so at most one
            // row can be.
            var plateNumber = gridMain.SelectedRows[0].Cells[clmPlateNumber.Index].Value.ToString();
            var res = LorlenoUtils.ShowQuestionMessage($"确定要删除{plateNumber}入库信息吗？");
            if (res != DialogResult.Yes)
            {
                return;
            }

            string weighingId = gridMain.SelectedRows[0].Cells[clmId.Index].Value.ToString();

            // The record is fetched before deletion so its values can still be logged afterwards.
            var weighing = _weighingService.GetById(weighingId);
            var isOk = _weighingService.DeleteById(weighingId);
            if (!isOk)
            {
                LorlenoUtils.ShowErrorMessage("删除失败!");
                return;
            }

            var weighingDelete = new WeighingDelete()
            {
                Id = weighingId,
                DeleteOper = GlobalConsts.CurrentUser.RealName,
                DeleteTime = DateTime.Now
            };
            _weighingDeleteService.Insert(weighingDelete);

            // Material and Kind are concatenated into one logged field.
            LogInfoHelper.LogDelete(new LogInfoDelete()
            {
                Direction = "收料",
                No = weighing!.No,
                Material = weighing!.Material + weighing!.Kind,
                PlateNumber = weighing!.PlateNumber,
                GrossWeight = weighing!.GrossWeight,
                Tare = weighing!.TareWeight,
                Deduction = weighing!.DeductWeight,
                NetWeight = weighing!.NetWeight
            });

            // Listeners are notified before the grid reloads and the success message blocks.
            OnDeleted?.Invoke();
            BindSource();
            LorlenoUtils.ShowInfoMessage("删除成功!");
        }

        private void RePrint()
        {
            OnOperating?.Invoke();

            var plateNumber = gridMain.SelectedRows[0].Cells[clmPlateNumber.Index].Value.ToString();
            var res = LorlenoUtils.ShowQuestionMessage($"原磅单将作废，确定要补打{plateNumber}磅单吗？");
            if (res != DialogResult.Yes)
            {
                return;
            }

            string weighingId = gridMain.SelectedRows[0].Cells[clmId.Index].Value.ToString();

            var weighing = _weighingService.GetById(weighingId);
            if (weighing == null)
            {
                return;
            }

            // The original number is captured first because RePrint returns a record whose No is
            // logged separately as the new number.
            LogInfoReprint logInfoReprint = new LogInfoReprint() { OriginNo = weighing.No };

            weighing = _weighingService.RePrint(weighing);
            LorlenoPrinter.Instance.Print(weighing);

            logInfoReprint.No = weighing.No;
            LogInfoHelper.LogReprint(logInfoReprint);

            BindSource();
        }

        /// <summary>
        /// 右键点击时选中该行
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        private void SelectRow(int rowIndex, int columnIndex)
        {
            // Header clicks report index -1, so they neither change the selection nor open the
            // menu.
            if (rowIndex >= 0 && columnIndex >= 0)
            {
                // Clicking an already selected row keeps the current selection.
                if (!gridMain.Rows[rowIndex].Selected)
                {
                    gridMain.ClearSelection();
                    gridMain.Rows[rowIndex].Selected = true;
                }
                if (gridMain.SelectedRows.Count == 1)
                {
                    gridMain.CurrentCell = gridMain.Rows[rowIndex].Cells[columnIndex];
                }
            }
        }

        /// <summary>
        /// 显示右键菜单
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        private void ShowContextMenu(int rowIndex, int columnIndex)
        {
            if (rowIndex >= 0 && columnIndex >= 0)
            {
                // MousePosition is in screen coordinates, which is what this Show overload
                // expects.
                menu.Show(MousePosition.X, MousePosition.Y);
            }
        }
    }
}
