namespace GaltaTra.Report;

partial class FrmLogInfo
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
        this.timeEnd = new System.Windows.Forms.DateTimePicker();
        this.lblTimeRangeTo = new System.Windows.Forms.Label();
        this.timeStart = new System.Windows.Forms.DateTimePicker();
        this.lblTimeRange = new System.Windows.Forms.Label();
        this.btnQuery = new System.Windows.Forms.Button();
        this.gridMain = new System.Windows.Forms.DataGridView();
        this.clmLogOperater = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.clmLogTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.clmLogContent = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.gbMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
        this.SuspendLayout();
        // 
        // gbMain
        // 
        this.gbMain.Controls.Add(this.timeEnd);
        this.gbMain.Controls.Add(this.lblTimeRangeTo);
        this.gbMain.Controls.Add(this.timeStart);
        this.gbMain.Controls.Add(this.lblTimeRange);
        this.gbMain.Controls.Add(this.btnQuery);
        this.gbMain.Dock = System.Windows.Forms.DockStyle.Top;
        this.gbMain.Location = new System.Drawing.Point(0, 0);
        this.gbMain.Name = "gbMain";
        this.gbMain.Size = new System.Drawing.Size(884, 95);
        this.gbMain.TabIndex = 0;
        this.gbMain.TabStop = false;
        this.gbMain.Text = "条件筛选";
        // 
        // timeEnd
        // 
        this.timeEnd.CustomFormat = "yyyy-MM-dd HH:mm";
        this.timeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.timeEnd.Location = new System.Drawing.Point(342, 34);
        this.timeEnd.Name = "timeEnd";
        this.timeEnd.Size = new System.Drawing.Size(170, 27);
        this.timeEnd.TabIndex = 0;
        // 
        // lblTimeRangeTo
        // 
        this.lblTimeRangeTo.AutoSize = true;
        this.lblTimeRangeTo.Location = new System.Drawing.Point(315, 37);
        this.lblTimeRangeTo.Name = "lblTimeRangeTo";
        this.lblTimeRangeTo.Size = new System.Drawing.Size(24, 20);
        this.lblTimeRangeTo.TabIndex = 0;
        this.lblTimeRangeTo.Text = "至";
        // 
        // timeStart
        // 
        this.timeStart.CustomFormat = "yyyy-MM-dd HH:mm";
        this.timeStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.timeStart.Location = new System.Drawing.Point(141, 34);
        this.timeStart.Name = "timeStart";
        this.timeStart.Size = new System.Drawing.Size(170, 27);
        this.timeStart.TabIndex = 0;
        // 
        // lblTimeRange
        // 
        this.lblTimeRange.AutoSize = true;
        this.lblTimeRange.Location = new System.Drawing.Point(63, 37);
        this.lblTimeRange.Name = "lblTimeRange";
        this.lblTimeRange.Size = new System.Drawing.Size(69, 20);
        this.lblTimeRange.TabIndex = 0;
        this.lblTimeRange.Text = "日期时间";
        // 
        // btnQuery
        // 
        this.btnQuery.Location = new System.Drawing.Point(565, 32);
        this.btnQuery.Name = "btnQuery";
        this.btnQuery.Size = new System.Drawing.Size(75, 30);
        this.btnQuery.TabIndex = 0;
        this.btnQuery.Text = "查询";
        this.btnQuery.UseVisualStyleBackColor = true;
        // 
        // gridMain
        // 
        this.gridMain.AllowUserToAddRows = false;
        this.gridMain.AllowUserToDeleteRows = false;
        this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.gridMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.clmLogOperater,
        this.clmLogTime,
        this.clmLogContent});
        this.gridMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gridMain.Location = new System.Drawing.Point(0, 95);
        this.gridMain.MultiSelect = false;
        this.gridMain.Name = "gridMain";
        this.gridMain.ReadOnly = true;
        this.gridMain.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
        this.gridMain.RowTemplate.Height = 23;
        this.gridMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.gridMain.Size = new System.Drawing.Size(884, 467);
        this.gridMain.TabIndex = 0;
        // 
        // clmLogOperater
        // 
        this.clmLogOperater.DataPropertyName = "LogOperater";
        this.clmLogOperater.HeaderText = "操作人员";
        this.clmLogOperater.Name = "clmLogOperater";
        this.clmLogOperater.ReadOnly = true;
        // 
        // clmLogTime
        // 
        this.clmLogTime.DataPropertyName = "LogTime";
        this.clmLogTime.HeaderText = "操作时间";
        this.clmLogTime.Name = "clmLogTime";
        this.clmLogTime.ReadOnly = true;
        this.clmLogTime.Width = 170;
        // 
        // clmLogContent
        // 
        this.clmLogContent.DataPropertyName = "LogContent";
        this.clmLogContent.HeaderText = "操作记录";
        this.clmLogContent.Name = "clmLogContent";
        this.clmLogContent.ReadOnly = true;
        this.clmLogContent.Width = 500;
        // 
        // FrmLogInfo
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(884, 562);
        this.Controls.Add(this.gridMain);
        this.Controls.Add(this.gbMain);
        this.Font = new System.Drawing.Font("微软雅黑", 11.25F);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = GaltaTra.Properties.Resources.Icon;
        this.Name = "FrmLogInfo";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "操作日志记录";
        this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        this.gbMain.ResumeLayout(false);
        this.gbMain.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
        this.ResumeLayout(false);
    }

    private System.Windows.Forms.GroupBox gbMain;
    private System.Windows.Forms.Button btnQuery;
    private System.Windows.Forms.DataGridView gridMain;
    private System.Windows.Forms.DateTimePicker timeEnd;
    private System.Windows.Forms.Label lblTimeRangeTo;
    private System.Windows.Forms.DateTimePicker timeStart;
    private System.Windows.Forms.Label lblTimeRange;
    private System.Windows.Forms.DataGridViewTextBoxColumn clmLogOperater;
    private System.Windows.Forms.DataGridViewTextBoxColumn clmLogTime;
    private System.Windows.Forms.DataGridViewTextBoxColumn clmLogContent;
}
