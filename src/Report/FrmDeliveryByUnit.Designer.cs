using GaltaTra.Properties;

namespace GaltaTra.Report;

partial class FrmDeliveryByUnit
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

    #region Windows 窗体设计器生成的代码

    /// <summary>
    /// 设计器支持所需的方法 - 不要修改
    /// 使用代码编辑器修改此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
        gbMain = new System.Windows.Forms.GroupBox();
        btnExport = new System.Windows.Forms.Button();
        btnQuery = new System.Windows.Forms.Button();
        cmbKind = new System.Windows.Forms.ComboBox();
        lblKind = new System.Windows.Forms.Label();
        cmbMaterial = new System.Windows.Forms.ComboBox();
        lblMaterial = new System.Windows.Forms.Label();
        timeEnd = new System.Windows.Forms.DateTimePicker();
        lblTimeRangeTo = new System.Windows.Forms.Label();
        timeStart = new System.Windows.Forms.DateTimePicker();
        lblTimeRange = new System.Windows.Forms.Label();
        gridMain = new System.Windows.Forms.DataGridView();
        colUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
        clmMaterial = new System.Windows.Forms.DataGridViewTextBoxColumn();
        clmKind = new System.Windows.Forms.DataGridViewTextBoxColumn();
        clmGrossWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
        clmTareWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
        clmDeductWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
        clmNetWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
        clmVolume = new System.Windows.Forms.DataGridViewTextBoxColumn();
        clmCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
        gbMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)gridMain).BeginInit();
        SuspendLayout();
        // 
        // gbMain
        // 
        gbMain.Controls.Add(btnExport);
        gbMain.Controls.Add(btnQuery);
        gbMain.Controls.Add(cmbKind);
        gbMain.Controls.Add(lblKind);
        gbMain.Controls.Add(cmbMaterial);
        gbMain.Controls.Add(lblMaterial);
        gbMain.Controls.Add(timeEnd);
        gbMain.Controls.Add(lblTimeRangeTo);
        gbMain.Controls.Add(timeStart);
        gbMain.Controls.Add(lblTimeRange);
        gbMain.Dock = System.Windows.Forms.DockStyle.Top;
        gbMain.Location = new System.Drawing.Point(0, 0);
        gbMain.Name = "gbMain";
        gbMain.Size = new System.Drawing.Size(1242, 95);
        gbMain.TabIndex = 0;
        gbMain.TabStop = false;
        gbMain.Text = "条件筛选";
        // 
        // btnExport
        // 
        btnExport.Location = new System.Drawing.Point(999, 32);
        btnExport.Name = "btnExport";
        btnExport.Size = new System.Drawing.Size(75, 30);
        btnExport.TabIndex = 16;
        btnExport.Text = "导出";
        btnExport.UseVisualStyleBackColor = true;
        // 
        // btnQuery
        // 
        btnQuery.Location = new System.Drawing.Point(912, 32);
        btnQuery.Name = "btnQuery";
        btnQuery.Size = new System.Drawing.Size(75, 30);
        btnQuery.TabIndex = 15;
        btnQuery.Text = "查询";
        btnQuery.UseVisualStyleBackColor = true;
        // 
        // cmbKind
        // 
        cmbKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cmbKind.FormattingEnabled = true;
        cmbKind.IntegralHeight = false;
        cmbKind.Location = new System.Drawing.Point(739, 33);
        cmbKind.MaxDropDownItems = 10;
        cmbKind.Name = "cmbKind";
        cmbKind.Size = new System.Drawing.Size(150, 28);
        cmbKind.TabIndex = 0;
        // 
        // lblKind
        // 
        lblKind.AutoSize = true;
        lblKind.Location = new System.Drawing.Point(664, 37);
        lblKind.Name = "lblKind";
        lblKind.Size = new System.Drawing.Size(69, 20);
        lblKind.TabIndex = 0;
        lblKind.Text = "规格型号";
        // 
        // cmbMaterial
        // 
        cmbMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cmbMaterial.FormattingEnabled = true;
        cmbMaterial.IntegralHeight = false;
        cmbMaterial.Location = new System.Drawing.Point(498, 33);
        cmbMaterial.MaxDropDownItems = 15;
        cmbMaterial.Name = "cmbMaterial";
        cmbMaterial.Size = new System.Drawing.Size(150, 28);
        cmbMaterial.TabIndex = 0;
        // 
        // lblMaterial
        // 
        lblMaterial.AutoSize = true;
        lblMaterial.Location = new System.Drawing.Point(423, 37);
        lblMaterial.Name = "lblMaterial";
        lblMaterial.Size = new System.Drawing.Size(69, 20);
        lblMaterial.TabIndex = 0;
        lblMaterial.Text = "物料名称";
        // 
        // timeEnd
        // 
        timeEnd.Cursor = System.Windows.Forms.Cursors.Default;
        timeEnd.CustomFormat = "yyyy-MM-dd";
        timeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        timeEnd.Location = new System.Drawing.Point(275, 34);
        timeEnd.Name = "timeEnd";
        timeEnd.Size = new System.Drawing.Size(130, 27);
        timeEnd.TabIndex = 0;
        // 
        // lblTimeRangeTo
        // 
        lblTimeRangeTo.AutoSize = true;
        lblTimeRangeTo.Location = new System.Drawing.Point(246, 37);
        lblTimeRangeTo.Name = "lblTimeRangeTo";
        lblTimeRangeTo.Size = new System.Drawing.Size(24, 20);
        lblTimeRangeTo.TabIndex = 0;
        lblTimeRangeTo.Text = "至";
        // 
        // timeStart
        // 
        timeStart.Cursor = System.Windows.Forms.Cursors.Default;
        timeStart.CustomFormat = "yyyy-MM-dd";
        timeStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        timeStart.Location = new System.Drawing.Point(108, 34);
        timeStart.Name = "timeStart";
        timeStart.Size = new System.Drawing.Size(130, 27);
        timeStart.TabIndex = 0;
        // 
        // lblTimeRange
        // 
        lblTimeRange.AutoSize = true;
        lblTimeRange.Location = new System.Drawing.Point(35, 37);
        lblTimeRange.Name = "lblTimeRange";
        lblTimeRange.Size = new System.Drawing.Size(69, 20);
        lblTimeRange.TabIndex = 0;
        lblTimeRange.Text = "日期时间";
        // 
        // gridMain
        // 
        gridMain.AllowUserToAddRows = false;
        gridMain.AllowUserToDeleteRows = false;
        gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        gridMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { colUnit, clmMaterial, clmKind, clmGrossWeight, clmTareWeight, clmDeductWeight, clmNetWeight, clmVolume, clmCount });
        gridMain.Dock = System.Windows.Forms.DockStyle.Fill;
        gridMain.Location = new System.Drawing.Point(0, 95);
        gridMain.MultiSelect = false;
        gridMain.Name = "gridMain";
        gridMain.ReadOnly = true;
        gridMain.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
        gridMain.RowTemplate.Height = 23;
        gridMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        gridMain.Size = new System.Drawing.Size(1242, 478);
        gridMain.TabIndex = 0;
        // 
        // colUnit
        // 
        colUnit.DataPropertyName = "Unit";
        colUnit.HeaderText = "单位名称";
        colUnit.Name = "colUnit";
        colUnit.ReadOnly = true;
        colUnit.Width = 120;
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
        // clmVolume
        // 
        clmVolume.DataPropertyName = "Volume";
        clmVolume.HeaderText = "方量(方)";
        clmVolume.Name = "clmVolume";
        clmVolume.ReadOnly = true;
        // 
        // clmCount
        // 
        clmCount.DataPropertyName = "Count";
        clmCount.HeaderText = "车数(车)";
        clmCount.Name = "clmCount";
        clmCount.ReadOnly = true;
        // 
        // FrmDeliveryByUnit
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(1242, 573);
        Controls.Add(gridMain);
        Controls.Add(gbMain);
        Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        Icon = Resources.Icon;
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        Name = "FrmDeliveryByUnit";
        StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        Text = "发料单位汇总";
        WindowState = System.Windows.Forms.FormWindowState.Maximized;
        gbMain.ResumeLayout(false);
        gbMain.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)gridMain).EndInit();
        ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.GroupBox gbMain;
    private System.Windows.Forms.Button btnExport;
    private System.Windows.Forms.Button btnQuery;
    private System.Windows.Forms.ComboBox cmbKind;
    private System.Windows.Forms.Label lblKind;
    private System.Windows.Forms.ComboBox cmbMaterial;
    private System.Windows.Forms.Label lblMaterial;
    private System.Windows.Forms.DateTimePicker timeEnd;
    private System.Windows.Forms.Label lblTimeRangeTo;
    private System.Windows.Forms.DateTimePicker timeStart;
    private System.Windows.Forms.Label lblTimeRange;
    private System.Windows.Forms.DataGridView gridMain;
    private System.Windows.Forms.DataGridViewTextBoxColumn colUnit;
    private System.Windows.Forms.DataGridViewTextBoxColumn clmMaterial;
    private System.Windows.Forms.DataGridViewTextBoxColumn clmKind;
    private System.Windows.Forms.DataGridViewTextBoxColumn clmGrossWeight;
    private System.Windows.Forms.DataGridViewTextBoxColumn clmTareWeight;
    private System.Windows.Forms.DataGridViewTextBoxColumn clmDeductWeight;
    private System.Windows.Forms.DataGridViewTextBoxColumn clmNetWeight;
    private System.Windows.Forms.DataGridViewTextBoxColumn clmVolume;
    private System.Windows.Forms.DataGridViewTextBoxColumn clmCount;
}
