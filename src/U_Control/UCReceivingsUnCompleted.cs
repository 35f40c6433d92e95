/*
 * Lists the weighing-temp records whose Direction is the receiving value, newest weighing first,
 * in a read-only single-row grid, and lets the user open, modify or delete one. A right-click
 * selects the row under the cursor and opens a context menu. A left double-click selects the row
 * and raises OnSelected with the record reloaded by its hidden Id column. Modify and Delete first
 * raise OnOperating, then act on the selected row's Id, and reload the grid through BindSource
 * after a confirmed edit or a successful delete. The owner must call BindSource to fill the grid,
 * because the constructor only builds it.
 */
using Dapper;
using GaltaTra.Core;
using GaltaTra.Services;
using GaltaTra.Weight;
using Mds.Models;
using System.ComponentModel;

namespace GaltaTra.U_Control
{
    public class UCReceivingsUnCompleted : UserControl
    {
        /// <summary>
        /// Data access for WeighingTemp records, used to list, to load one record and to delete
        /// one.
        /// </summary>
        private readonly BaseService<WeighingTemp> _weighingTempService;

        private IContainer components = null;
        private DataGridView gridMain;
        private DataGridViewTextBoxColumn clmId;
        private DataGridViewTextBoxColumn clmPlateNumber;
        private DataGridViewTextBoxColumn clmMaterial;
        private DataGridViewTextBoxColumn clmKind;
        private DataGridViewTextBoxColumn clmWeight;
        private DataGridViewTextBoxColumn clmUnit;
        private DataGridViewTextBoxColumn clmPartner;
        private DataGridViewTextBoxColumn clmWeightTime;
        private DataGridViewTextBoxColumn clmWeightOper;
        private ContextMenuStrip menu;
        private ToolStripMenuItem btnModify;
        private ToolStripMenuItem btnDelete;

        /// <summary>
        /// Raised with the freshly loaded record when a data row is double-clicked.
        /// </summary>
        public event Action<WeighingTemp>? OnSelected;
        /// <summary>
        /// Raised before a modify or delete starts, even if the user then cancels.
        /// </summary>
        public event Action? OnOperating;
        /// <summary>
        /// Raised only after a delete succeeded and the grid was reloaded.
        /// </summary>
        public event Action? OnDeleted;

        public UCReceivingsUnCompleted()
        {
            InitializeComponent();
            BindEvents();

            _weighingTempService = new BaseService<WeighingTemp>();
            // The columns come from the designer; without this line, binding would also append a
            // column for each WeighingTemp property.
            gridMain.AutoGenerateColumns = false;
            InitPermissions();
        }

        private void BindEvents()
        {
            // A right-click on a header passes a negative index, and both helpers then do nothing,
            // so the menu opens only over a cell.
            gridMain.CellMouseDown += new DataGridViewCellMouseEventHandler((sender, e) =>
            {
                if (e.Button == MouseButtons.Right)
                { 
                    SelectRow(e.RowIndex, e.ColumnIndex);
                    ShowContextMenu(e.RowIndex, e.ColumnIndex);
                }
            });

            gridMain.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler((sender, e) =>
            {
                // A header has no record to select.
                if (e.Button == MouseButtons.Left && e.RowIndex >= 0)
                { 
                    SelectRow(e.RowIndex, e.ColumnIndex);
                    SelectTemp();
                }
            });

            btnModify.Click += new EventHandler((sender, e) => Modify());
            btnDelete.Click += new EventHandler((sender, e) => Delete());
        }

        private void InitPermissions()
        {
            // The modify item is shown only when the permissions contain this exact entry; delete
            // has no check here.
            btnModify.Visible = GlobalConsts.Permissions.Contains("未完成信息修改");
        }

        public void BindSource()
        {
            var data = _weighingTempService.GetList(
                new { Direction = "入库物料" },
                "WHERE Direction = @Direction",
                "ORDER BY WeightTime DESC"
            );

            gridMain.DataSource = data;
        }

        private void SelectTemp()
        {
            // Reads the hidden Id cell; MultiSelect is off, so index 0 is the only selected row.
            var id = gridMain.SelectedRows[0].Cells[clmId.Index].Value.ToString();
            var temp = _weighingTempService.GetById(id);

            OnSelected?.Invoke(temp);
        }

        private void Modify()
        {
            OnOperating?.Invoke();

            var id = gridMain.SelectedRows[0].Cells[clmId.Index].Value.ToString();
            using var frm = new FrmEditReceivingUnCompleted(id);

            // A disposed form cannot be shown, so the dialog is skipped in that case, and the grid
            // reloads only when the dialog returns OK.
            if (!frm.IsDisposed && frm.ShowDialog() == DialogResult.OK)
                BindSource();
        }

        private void Delete()
        {
            OnOperating?.Invoke();
            // The plate number is used only in the confirmation text; the delete itself goes by
            // Id.
            var plateNumber = gridMain.SelectedRows[0].Cells[clmPlateNumber.Index].Value.ToString();
            var result = LorlenoUtils.ShowQuestionMessage($"确定要删除{plateNumber}入库信息吗？");
            if (result != DialogResult.Yes) return;

            var id = gridMain.SelectedRows[0].Cells[clmId.Index].Value.ToString();

            // If this returns false, nothing is reloaded, raised or announced.
            if (_weighingTempService.DeleteById(id))
            {
                BindSource();
                OnDeleted?.Invoke();
                LorlenoUtils.ShowInfoMessage("删除成功!");
            }
        }

        private void SelectRow(int rowIndex, int columnIndex)
        {
            if (rowIndex >= 0 && columnIndex >= 0)
            {
                // Clicking a row that is already selected keeps the selection; otherwise the
                // clicked row replaces it.
                if (!gridMain.Rows[rowIndex].Selected)
                {
                    gridMain.ClearSelection();
                    gridMain.Rows[rowIndex].Selected = true;
                }

                // With MultiSelect off this count is 1 after the step above, so the current cell
                // moves to the clicked cell.
                if (gridMain.SelectedRows.Count == 1)
                    gridMain.CurrentCell = gridMain.Rows[rowIndex].Cells[columnIndex];
            }
        }

        private void ShowContextMenu(int rowIndex, int columnIndex)
        {
            if (rowIndex >= 0 && columnIndex >= 0)
                menu.Show(MousePosition.X, MousePosition.Y);
        }

        #region 组件设计器生成的代码

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.clmId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPlateNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmMaterial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmKind = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPartner = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmWeightTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmWeightOper = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnModify = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDelete = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmId,
            this.clmPlateNumber,
            this.clmMaterial,
            this.clmKind,
            this.clmWeight,
            this.clmUnit,
            this.clmPartner,
            this.clmWeightTime,
            this.clmWeightOper});
            this.gridMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMain.Location = new System.Drawing.Point(0, 0);
            this.gridMain.MultiSelect = false;
            this.gridMain.Name = "gridMain";
            this.gridMain.ReadOnly = true;
            this.gridMain.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridMain.RowTemplate.Height = 23;
            this.gridMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridMain.Size = new System.Drawing.Size(1000, 300);
            this.gridMain.TabIndex = 0;
            // 
            // clmId
            // 
            this.clmId.DataPropertyName = "Id";
            this.clmId.HeaderText = "编号";
            this.clmId.Name = "clmId";
            this.clmId.ReadOnly = true;
            this.clmId.Visible = false;
            // 
            // clmPlateNumber
            // 
            this.clmPlateNumber.DataPropertyName = "PlateNumber";
            this.clmPlateNumber.HeaderText = "车牌号";
            this.clmPlateNumber.Name = "clmPlateNumber";
            this.clmPlateNumber.ReadOnly = true;
            this.clmPlateNumber.Width = 130;
            // 
            // clmMaterial
            // 
            this.clmMaterial.DataPropertyName = "Material";
            this.clmMaterial.HeaderText = "物料名称";
            this.clmMaterial.Name = "clmMaterial";
            this.clmMaterial.ReadOnly = true;
            this.clmMaterial.Width = 130;
            // 
            // clmKind
            // 
            this.clmKind.DataPropertyName = "Kind";
            this.clmKind.HeaderText = "型号";
            this.clmKind.Name = "clmKind";
            this.clmKind.ReadOnly = true;
            this.clmKind.Width = 150;
            // 
            // clmWeight
            // 
            this.clmWeight.DataPropertyName = "Weight";
            this.clmWeight.HeaderText = "一次重量(吨)";
            this.clmWeight.Name = "clmWeight";
            this.clmWeight.ReadOnly = true;
            this.clmWeight.Width = 130;
            // 
            // clmUnit
            // 
            this.clmUnit.DataPropertyName = "Unit";
            this.clmUnit.HeaderText = "单位名称";
            this.clmUnit.Name = "clmUnit";
            this.clmUnit.ReadOnly = true;
            this.clmUnit.Width = 200;
            // 
            // clmPartner
            // 
            this.clmPartner.DataPropertyName = "Partner";
            this.clmPartner.HeaderText = "领料队伍";
            this.clmPartner.Name = "clmPartner";
            this.clmPartner.ReadOnly = true;
            // 
            // clmWeightTime
            // 
            this.clmWeightTime.DataPropertyName = "WeightTime";
            this.clmWeightTime.HeaderText = "称重时间";
            this.clmWeightTime.Name = "clmWeightTime";
            this.clmWeightTime.ReadOnly = true;
            this.clmWeightTime.Width = 170;
            // 
            // clmWeightOper
            // 
            this.clmWeightOper.DataPropertyName = "WeightOper";
            this.clmWeightOper.HeaderText = "称重人员";
            this.clmWeightOper.Name = "clmWeightOper";
            this.clmWeightOper.ReadOnly = true;
            // 
            // menu
            // 
            this.menu.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnModify,
            this.btnDelete});
            this.menu.Name = "menu";
            this.menu.Size = new System.Drawing.Size(181, 78);
            // 
            // btnModify
            // 
            this.btnModify.Image = global::GaltaTra.Properties.Resources.Edit;
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(180, 26);
            this.btnModify.Text = "修改";
            // 
            // btnDelete
            // 
            this.btnDelete.Image = global::GaltaTra.Properties.Resources.Close;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(180, 26);
            this.btnDelete.Text = "删除";
            // 
            // UCReceivingsUnCompleted
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridMain);
            this.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.Name = "UCReceivingsUnCompleted";
            this.Size = new System.Drawing.Size(1000, 300);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.menu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }

}
