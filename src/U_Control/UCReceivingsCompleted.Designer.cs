using System.Drawing;
using System.Windows.Forms;

namespace GaltaTra.U_Control
{
    partial class UCReceivingsCompleted
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            gridMain = new DataGridView();
            btnRePrint = new ToolStripMenuItem();
            clmId = new DataGridViewTextBoxColumn();
            clmNo = new DataGridViewTextBoxColumn();
            clmPlateNumber = new DataGridViewTextBoxColumn();
            clmMaterial = new DataGridViewTextBoxColumn();
            clmKind = new DataGridViewTextBoxColumn();
            clmUnit = new DataGridViewTextBoxColumn();
            clmGrossWeight = new DataGridViewTextBoxColumn();
            clmTareWeight = new DataGridViewTextBoxColumn();
            clmDeductWeight = new DataGridViewTextBoxColumn();
            clmNetWeight = new DataGridViewTextBoxColumn();
            clmGrossWeightTime = new DataGridViewTextBoxColumn();
            clmTareWeightTime = new DataGridViewTextBoxColumn();
            clmPartner = new DataGridViewTextBoxColumn();
            menu = new ContextMenuStrip(components);
            btnModify = new ToolStripMenuItem();
            btnDelete = new ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)gridMain).BeginInit();
            menu.SuspendLayout();
            SuspendLayout();
            // 
            // gridMain
            // 
            gridMain.AllowUserToAddRows = false;
            gridMain.AllowUserToDeleteRows = false;
            gridMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridMain.Columns.AddRange(new DataGridViewColumn[] { clmId, clmNo, clmPlateNumber, clmMaterial, clmKind, clmUnit, clmGrossWeight, clmTareWeight, clmDeductWeight, clmNetWeight, clmGrossWeightTime, clmTareWeightTime, clmPartner });
            gridMain.Dock = DockStyle.Fill;
            gridMain.Location = new Point(0, 0);
            gridMain.MultiSelect = false;
            gridMain.Name = "gridMain";
            gridMain.ReadOnly = true;
            gridMain.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            gridMain.RowTemplate.Height = 23;
            gridMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridMain.Size = new Size(1000, 300);
            gridMain.TabIndex = 0;
            // 
            // clmId
            // 
            clmId.DataPropertyName = "Id";
            clmId.HeaderText = "编号";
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
            // clmPartner
            // 
            clmPartner.DataPropertyName = "Partner";
            clmPartner.HeaderText = "领料队伍";
            clmPartner.Name = "clmPartner";
            clmPartner.ReadOnly = true;
            // 
            // menu
            // 
            menu.Font = new Font("微软雅黑", 12F);
            menu.Items.AddRange(new ToolStripItem[] { btnModify, btnDelete, btnRePrint });
            menu.Name = "menu";
            menu.Size = new Size(139, 76);
            // 
            // btnModify
            // 
            btnModify.Image = Properties.Resources.Edit;
            btnModify.Name = "btnModify";
            btnModify.Size = new Size(138, 24);
            btnModify.Text = "修改";
            // 
            // btnDelete
            // 
            btnDelete.Image = Properties.Resources.Close;
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(138, 24);
            btnDelete.Text = "删除";
            // 
            // btnRePrint
            // 
            btnRePrint.Image = Properties.Resources.Print;
            btnRePrint.Name = "btnRePrint";
            btnRePrint.Size = new Size(138, 24);
            btnRePrint.Text = "磅单补打";
            // 
            // UCReceivingsCompleted
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gridMain);
            Font = new Font("微软雅黑", 12F);
            Name = "UCReceivingsCompleted";
            Size = new Size(1000, 300);
            ((System.ComponentModel.ISupportInitialize)gridMain).EndInit();
            menu.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private DataGridView gridMain;
        private ContextMenuStrip menu;
        private ToolStripMenuItem btnModify;
        private ToolStripMenuItem btnDelete;
        private ToolStripMenuItem btnRePrint;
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
        private DataGridViewTextBoxColumn clmGrossWeightTime;
        private DataGridViewTextBoxColumn clmTareWeightTime;
        private DataGridViewTextBoxColumn clmPartner;
    }
}
