namespace GaltaTra.U_Control;

partial class UCDeliveriesUnCompleted
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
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
            this.clmWeightTime,
            this.clmWeightOper});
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
        // UCDeliveriesUnCompleted
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.gridMain);
        this.Font = new System.Drawing.Font("微软雅黑", 12F);
        this.Name = "UCDeliveriesUnCompleted";
        this.Size = new System.Drawing.Size(1000, 300);
        ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
        this.menu.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    private System.Windows.Forms.DataGridView gridMain;
    private System.Windows.Forms.DataGridViewTextBoxColumn clmId;
    private System.Windows.Forms.DataGridViewTextBoxColumn clmPlateNumber;
    private System.Windows.Forms.DataGridViewTextBoxColumn clmMaterial;
    private System.Windows.Forms.DataGridViewTextBoxColumn clmKind;
    private System.Windows.Forms.DataGridViewTextBoxColumn clmWeight;
    private System.Windows.Forms.DataGridViewTextBoxColumn clmUnit;
    private System.Windows.Forms.DataGridViewTextBoxColumn clmWeightTime;
    private System.Windows.Forms.DataGridViewTextBoxColumn clmWeightOper;
    private System.Windows.Forms.ContextMenuStrip menu;
    private System.Windows.Forms.ToolStripMenuItem btnModify;
    private System.Windows.Forms.ToolStripMenuItem btnDelete;
}
