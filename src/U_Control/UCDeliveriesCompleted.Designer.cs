namespace GaltaTra.U_Control
{
    partial class UCDeliveriesCompleted
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.clmId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPlateNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmMaterial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmKind = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmGrossWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTareWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDeductWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmNetWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmGrossWeightTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTareWeightTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnModify = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.btnRePrint = new System.Windows.Forms.ToolStripMenuItem();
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
            this.clmNo,
            this.clmPlateNumber,
            this.clmMaterial,
            this.clmKind,
            this.clmUnit,
            this.clmGrossWeight,
            this.clmTareWeight,
            this.clmDeductWeight,
            this.clmNetWeight,
            this.clmGrossWeightTime,
            this.clmTareWeightTime});
            this.gridMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMain.Location = new System.Drawing.Point(0, 0);
            this.gridMain.MultiSelect = false;
            this.gridMain.Name = "gridMain";
            this.gridMain.ReadOnly = true;
            this.gridMain.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.gridMain.RowTemplate.Height = 23;
            this.gridMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridMain.Size = new System.Drawing.Size(1000, 300);
            this.gridMain.TabIndex = 0;
            // 
            // menu
            // 
            this.menu.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnModify,
            this.btnDelete,
            this.btnRePrint});
            this.menu.Name = "menu";
            this.menu.Size = new System.Drawing.Size(139, 76);
            // 
            // btnModify
            // 
            this.btnModify.Image = global::GaltaTra.Properties.Resources.Edit;
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(138, 24);
            this.btnModify.Text = "修改";
            // 
            // btnDelete
            // 
            this.btnDelete.Image = global::GaltaTra.Properties.Resources.Close;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(138, 24);
            this.btnDelete.Text = "删除";
            // 
            // btnRePrint
            // 
            this.btnRePrint.Image = global::GaltaTra.Properties.Resources.Print;
            this.btnRePrint.Name = "btnRePrint";
            this.btnRePrint.Size = new System.Drawing.Size(138, 24);
            this.btnRePrint.Text = "磅单补打";
            // 
            // clmId
            // 
            this.clmId.DataPropertyName = "Id";
            this.clmId.HeaderText = "编号";
            this.clmId.Name = "clmId";
            this.clmId.ReadOnly = true;
            this.clmId.Visible = false;
            // 
            // clmNo
            // 
            this.clmNo.DataPropertyName = "No";
            this.clmNo.HeaderText = "称重编号";
            this.clmNo.Name = "clmNo";
            this.clmNo.ReadOnly = true;
            this.clmNo.Width = 120;
            // 
            // clmPlateNumber
            // 
            this.clmPlateNumber.DataPropertyName = "PlateNumber";
            this.clmPlateNumber.HeaderText = "车牌号";
            this.clmPlateNumber.Name = "clmPlateNumber";
            this.clmPlateNumber.ReadOnly = true;
            // 
            // clmMaterial
            // 
            this.clmMaterial.DataPropertyName = "Material";
            this.clmMaterial.HeaderText = "物料名称";
            this.clmMaterial.Name = "clmMaterial";
            this.clmMaterial.ReadOnly = true;
            this.clmMaterial.Width = 150;
            // 
            // clmKind
            // 
            this.clmKind.DataPropertyName = "Kind";
            this.clmKind.HeaderText = "型号";
            this.clmKind.Name = "clmKind";
            this.clmKind.ReadOnly = true;
            this.clmKind.Width = 130;
            // 
            // clmUnit
            // 
            this.clmUnit.DataPropertyName = "Unit";
            this.clmUnit.HeaderText = "单位名称";
            this.clmUnit.Name = "clmUnit";
            this.clmUnit.ReadOnly = true;
            this.clmUnit.Width = 200;
            // 
            // clmGrossWeight
            // 
            this.clmGrossWeight.DataPropertyName = "GrossWeight";
            this.clmGrossWeight.HeaderText = "毛重(吨)";
            this.clmGrossWeight.Name = "clmGrossWeight";
            this.clmGrossWeight.ReadOnly = true;
            // 
            // clmTareWeight
            // 
            this.clmTareWeight.DataPropertyName = "TareWeight";
            this.clmTareWeight.HeaderText = "皮重(吨)";
            this.clmTareWeight.Name = "clmTareWeight";
            this.clmTareWeight.ReadOnly = true;
            // 
            // clmDeductWeight
            // 
            this.clmDeductWeight.DataPropertyName = "DeductWeight";
            this.clmDeductWeight.HeaderText = "扣重(吨)";
            this.clmDeductWeight.Name = "clmDeductWeight";
            this.clmDeductWeight.ReadOnly = true;
            // 
            // clmNetWeight
            // 
            this.clmNetWeight.DataPropertyName = "NetWeight";
            this.clmNetWeight.HeaderText = "净重(吨)";
            this.clmNetWeight.Name = "clmNetWeight";
            this.clmNetWeight.ReadOnly = true;
            // 
            // clmGrossWeightTime
            // 
            this.clmGrossWeightTime.DataPropertyName = "GrossWeightTime";
            this.clmGrossWeightTime.HeaderText = "毛重时间";
            this.clmGrossWeightTime.Name = "clmGrossWeightTime";
            this.clmGrossWeightTime.ReadOnly = true;
            this.clmGrossWeightTime.Width = 150;
            // 
            // clmTareWeightTime
            // 
            this.clmTareWeightTime.DataPropertyName = "TareWeightTime";
            this.clmTareWeightTime.HeaderText = "皮重时间";
            this.clmTareWeightTime.Name = "clmTareWeightTime";
            this.clmTareWeightTime.ReadOnly = true;
            this.clmTareWeightTime.Width = 150;
            // 
            // UCDeliveriesCompleted
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridMain);
            this.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.Name = "UCDeliveriesCompleted";
            this.Size = new System.Drawing.Size(1000, 300);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.menu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.DataGridViewTextBoxColumn clmNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmPlateNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmMaterial;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmKind;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmGrossWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmTareWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDeductWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmNetWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmGrossWeightTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmTareWeightTime;
        private System.Windows.Forms.ContextMenuStrip menu;
        private System.Windows.Forms.ToolStripMenuItem btnModify;
        private System.Windows.Forms.ToolStripMenuItem btnDelete;
        private System.Windows.Forms.ToolStripMenuItem btnRePrint;
        #endregion
        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmId;
    }
}
