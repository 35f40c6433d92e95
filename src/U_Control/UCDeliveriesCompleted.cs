/*
 * Shows the current day's outbound weighing records in a read-only grid, with a right-click menu
 * to edit, delete or reprint the selected record. The host must call BindSource to fill the grid.
 * It asks the weighing service for records whose gross-weight time falls in today, newest first,
 * and each action reloads it afterwards. Right-clicking a data cell selects that row before the
 * menu opens, because every action reads the first selected row. Each action raises OnOperating
 * before it starts; OnDeleted fires after a successful delete and OnEdited after the edit dialog
 * returns OK.
 */
using Dapper;
using GaltaTra.Core;
using Mds.Models;
using GaltaTra.Properties;
using GaltaTra.Services;
using GaltaTra.Weight;
using System;
using System.Windows.Forms;

namespace GaltaTra.U_Control
{
    public partial class UCDeliveriesCompleted : UserControl
    {
        private readonly WeighingService _weighingService;
        private readonly BaseService<WeighingDelete> _weighingDeleteService;

        #region 构造函数

        public UCDeliveriesCompleted()
        {
            InitializeComponent();
            BindEvents();

            _weighingService = new WeighingService();
            _weighingDeleteService = new BaseService<WeighingDelete>();

            // Only the designer columns appear, matched by DataPropertyName; with auto-generation,
            // every property of the bound records would add its own column.
            gridMain.AutoGenerateColumns = false;
            // Reads the permission list once at construction, so later permission changes do not
            // update the menu; reprint is never hidden here.
            InitPermissions();
        }

        #endregion

        #region 界面数据绑定

        private void BindEvents()
        {
            gridMain.CellMouseDown += (sender, e) =>
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Selection happens before the menu shows, so the menu actions work on the row
                    // that was clicked.
                    SelectRow(e.RowIndex, e.ColumnIndex);
                    ShowContextMenu(e.RowIndex, e.ColumnIndex);
                }
            };
            btnModify.Click += (sender, e) => { Modify(); };
            btnDelete.Click += (sender, e) => { Delete(); };
            btnRePrint.Click += (sender, e) => { RePrint(); };
        }

        private void InitPermissions()
        {
            btnModify.Visible = GlobalConsts.Permissions.Contains("已完成信息修改");
            btnDelete.Visible = GlobalConsts.Permissions.Contains("称重删除");
        }

        public void BindSource()
        {
            var startTime = DateTime.Today;
            // Today at 00:00 plus one day minus one second gives today at 23:59:59, so the
            // inclusive BETWEEN covers exactly the current day.
            var endTime = DateTime.Today.AddDays(1).AddSeconds(-1);
            var source = _weighingService.GetList(new
            {
                Direction = "出库物料",
                StartTime = startTime,
                EndTime = endTime
            }, "WHERE Direction = @Direction AND GrossWeightTime BETWEEN @StartTime AND @EndTime",
                                    "ORDER BY GrossWeightTime DESC");
            gridMain.DataSource = source;
            gridMain.AutoResizeColumns();
        }

        private void Modify()
        {
            OnOperating?.Invoke();
            using var frmEditDeliveryCompleted = new FrmEditDeliveryCompleted(gridMain.SelectedRows[0]
                .Cells[clmId.Index].Value.ToString());
            if (!frmEditDeliveryCompleted.IsDisposed)
            {
                // The grid reloads only when the dialog returns OK; a cancelled edit leaves the
                // grid as it was.
                if (frmEditDeliveryCompleted.ShowDialog() == DialogResult.OK)
                {
                    BindSource();
                    OnEdited?.Invoke();
                }
            }
        }

        private void Delete()
        {
            OnOperating?.Invoke();
            var plateNumber = gridMain.SelectedRows[0].Cells[clmPlateNumber.Index].Value.ToString();
            if (LorlenoUtils.ShowQuestionMessage("确定要删除" + plateNumber + "出库信息吗？") != DialogResult.Yes) return;
            var oldId = gridMain.SelectedRows[0].Cells[clmId.Index].Value.ToString();
            // The record is read again by Id so that the log holds the stored values; if nothing
            // is found, it returns without a message.
            var weighing = _weighingService.GetById(oldId);
            if (weighing == null) return;
            var isSuccess = _weighingService.DeleteById(weighing.Id);
            if (!isSuccess)
            {
                LorlenoUtils.ShowErrorMessage("删除失败!");
                return;
            }
            // The deletion record reuses the removed Id and stores the operator and time; it is
            // written only after the delete succeeded.
            var weighingDelete = new WeighingDelete
            {
                Id = oldId,
                DeleteOper = GlobalConsts.CurrentUser.RealName,
                DeleteTime = DateTime.Now
            };
            _weighingDeleteService.Insert(weighingDelete);

            //写日志
            LogInfoHelper.LogDelete(new LogInfoDelete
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

            OnDeleted?.Invoke();
            BindSource();
            LorlenoUtils.ShowInfoMessage("删除成功!");
        }

        private void RePrint()
        {
            OnOperating?.Invoke();
            var plateNumber = gridMain.SelectedRows[0].Cells[clmPlateNumber.Index].Value.ToString();
            if (LorlenoUtils.ShowQuestionMessage("原磅单将作废，确定要补打" + plateNumber + "磅单吗？") != DialogResult.Yes) return;
            var oldId = gridMain.SelectedRows[0].Cells[clmId.Index].Value.ToString();
            var weighing = _weighingService.GetById(oldId);
            if (weighing == null) return;
            // The old number is kept before RePrint because the record returned by the service
            // supplies the new number, and the log pairs old with new.
            var log = new LogInfoReprint
            {
                OriginNo = weighing.No
            };
            weighing = _weighingService.RePrint(weighing);
            LorlenoPrinter.Instance.Print(weighing);
            log.No = weighing.No;
            LogInfoHelper.LogReprint(log);
            BindSource();
        }

        private void SelectRow(int rowIndex, int columnIndex)
        {
            if (rowIndex >= 0 && columnIndex >= 0)
            {
                // A right-click on an already selected row keeps the selection; otherwise the
                // selection is replaced by that row alone.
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

        private void ShowContextMenu(int rowIndex, int columnIndex)
        {
            if (rowIndex >= 0 && columnIndex >= 0)
            {
                // Header clicks give index -1, so they never open the menu.
                menu.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
        }

        #endregion

        /// <summary>
        /// Raised at the start of each menu action, before any confirmation prompt, so it fires
        /// even when the user then cancels.
        /// </summary>
        public event Action OnOperating;
        public event Action OnDeleted;
        public event Action OnEdited;
    }
}
