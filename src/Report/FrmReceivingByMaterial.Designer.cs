namespace GaltaTra.Report;

partial class FrmReceivingByMaterial
{
    private System.ComponentModel.IContainer components = null;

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
        this.gbMain = new System.Windows.Forms.GroupBox();
        this.btnExport = new System.Windows.Forms.Button();
        this.btnQuery = new System.Windows.Forms.Button();
        this.timeEnd = new System.Windows.Forms.DateTimePicker();
        this.lblTimeRangeTo = new System.Windows.Forms.Label();
        this.timeStart = new System.Windows.Forms.DateTimePicker();
        this.lblTimeRange = new System.Windows.Forms.Label();
        this.gridMain = new System.Windows.Forms.DataGridView();
        this.clmMaterial = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.clmKind = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.clmGrossWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.clmTareWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.clmDeductWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.clmNetWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.clmDeliveryWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.clmVolume = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.clmCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.gbMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
        this.SuspendLayout();
        // 
        // gbMain
        // 
        this.gbMain.Controls.Add(this.btnExport);
        this.gbMain.Controls.Add(this.btnQuery);
        this.gbMain.Controls.Add(this.timeEnd);
        this.gbMain.Controls.Add(this.lblTimeRangeTo);
        this.gbMain.Controls.Add(this.timeStart);
        this.gbMain.Controls.Add(this.lblTimeRange);
        this.gbMain.Dock = System.Windows.Forms.DockStyle.Top;
        this.gbMain.Location = new System.Drawing.Point(0, 0);
        this.gbMain.Name = "gbMain";
        this.gbMain.Size = new System.Drawing.Size(1242, 95);
        this.gbMain.TabIndex = 0;
        this.gbMain.TabStop = false;
        this.gbMain.Text = "条件筛选";
        // 
        // btnExport
        // 
        this.btnExport.Location = new System.Drawing.Point(516, 32);
        this.btnExport.Name = "btnExport";
        this.btnExport.Size = new System.Drawing.Size(75, 30);
        this.btnExport.TabIndex = 16;
        this.btnExport.Text = "导出";
        this.btnExport.UseVisualStyleBackColor = true;
        // 
        // btnQuery
        // 
        this.btnQuery.Location = new System.Drawing.Point(429, 32);
        this.btnQuery.Name = "btnQuery";
        this.btnQuery.Size = new System.Drawing.Size(75, 30);
        this.btnQuery.TabIndex = 15;
        this.btnQuery.Text = "查询";
        this.btnQuery.UseVisualStyleBackColor = true;
        // 
        // timeEnd
        // 
        this.timeEnd.Cursor = System.Windows.Forms.Cursors.Default;
        this.timeEnd.CustomFormat = "yyyy-MM-dd";
        this.timeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.timeEnd.Location = new System.Drawing.Point(275, 34);
        this.timeEnd.Name = "timeEnd";
        this.timeEnd.Size = new System.Drawing.Size(130, 27);
        this.timeEnd.TabIndex = 0;
        // 
        // lblTimeRangeTo
        // 
        this.lblTimeRangeTo.AutoSize = true;
        this.lblTimeRangeTo.Location = new System.Drawing.Point(246, 37);
        this.lblTimeRangeTo.Name = "lblTimeRangeTo";
        this.lblTimeRangeTo.Size = new System.Drawing.Size(24, 20);
        this.lblTimeRangeTo.TabIndex = 0;
        this.lblTimeRangeTo.Text = "至";
        // 
        // timeStart
        // 
        this.timeStart.Cursor = System.Windows.Forms.Cursors.Default;
        this.timeStart.CustomFormat = "yyyy-MM-dd";
        this.timeStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.timeStart.Location = new System.Drawing.Point(108, 34);
        this.timeStart.Name = "timeStart";
        this.timeStart.Size = new System.Drawing.Size(130, 27);
        this.timeStart.TabIndex = 0;
        // 
        // lblTimeRange
        // 
        this.lblTimeRange.AutoSize = true;
        this.lblTimeRange.Location = new System.Drawing.Point(35, 37);
        this.lblTimeRange.Name = "lblTimeRange";
        this.lblTimeRange.Size = new System.Drawing.Size(69, 20);
        this.lblTimeRange.TabIndex = 0;
        this.lblTimeRange.Text = "日期时间";
        // 
        // gridMain
        // 
        this.gridMain.AllowUserToAddRows = false;
        this.gridMain.AllowUserToDeleteRows = false;
        this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.gridMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmMaterial,
            this.clmKind,
            this.clmGrossWeight,
            this.clmTareWeight,
            this.clmDeductWeight,
            this.clmNetWeight,
            this.clmDeliveryWeight,
            this.clmVolume,
            this.clmCount});
        this.gridMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gridMain.Location = new System.Drawing.Point(0, 95);
        this.gridMain.MultiSelect = false;
        this.gridMain.Name = "gridMain";
        this.gridMain.ReadOnly = true;
        this.gridMain.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
        this.gridMain.RowTemplate.Height = 23;
        this.gridMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.gridMain.Size = new System.Drawing.Size(1242, 478);
        this.gridMain.TabIndex = 0;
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
        // clmDeliveryWeight
        // 
        this.clmDeliveryWeight.DataPropertyName = "DeliveryWeight";
        this.clmDeliveryWeight.HeaderText = "发货(吨)";
        this.clmDeliveryWeight.Name = "clmDeliveryWeight";
        this.clmDeliveryWeight.ReadOnly = true;
        // 
        // clmVolume
        // 
        this.clmVolume.DataPropertyName = "Volume";
        this.clmVolume.HeaderText = "方量(方)";
        this.clmVolume.Name = "clmVolume";
        this.clmVolume.ReadOnly = true;
        // 
        // clmCount
        // 
        this.clmCount.DataPropertyName = "Count";
        this.clmCount.HeaderText = "车数(车)";
        this.clmCount.Name = "clmCount";
        this.clmCount.ReadOnly = true;
        // 
        // FrmReceivingByMaterial
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(1242, 573);
        this.Controls.Add(this.gridMain);
        this.Controls.Add(this.gbMain);
        this.Font = new System.Drawing.Font("微软雅黑", 11.25F);
        this.Icon = GaltaTra.Properties.Resources.Icon;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Name = "FrmReceivingByMaterial";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "收料物料汇总";
        this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        this.gbMain.ResumeLayout(false);
        this.gbMain.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
        this.ResumeLayout(false);
    }

    private System.Windows.Forms.GroupBox gbMain;
    private System.Windows.Forms.Button btnExport;
    private System.Windows.Forms.Button btnQuery;
    private System.Windows.Forms.DateTimePicker timeEnd;
    private System.Windows.Forms.Label lblTimeRangeTo;
    private System.Windows.Forms.DateTimePicker timeStart;
    private System.Windows.Forms.Label lblTimeRange;
    private System.Windows.Forms.DataGridView gridMain;
    private System.Windows.Forms.DataGridViewTextBoxColumn clmMaterial;
    private System.Windows.Forms.DataGridViewTextBoxColumn clmKind;
    private System.Windows.Forms.DataGridViewTextBoxColumn clmGrossWeight;
    private System.Windows.Forms.DataGridViewTextBoxColumn clmTareWeight;
    private System.Windows.Forms.DataGridViewTextBoxColumn clmDeductWeight;
    private System.Windows.Forms.DataGridViewTextBoxColumn clmNetWeight;
    private System.Windows.Forms.DataGridViewTextBoxColumn clmDeliveryWeight;
    private System.Windows.Forms.DataGridViewTextBoxColumn clmVolume;
    private System.Windows.Forms.DataGridViewTextBoxColumn clmCount;
}
