/*
 * Summarises today's weighings in two read-only grids, one for the receiving direction and one for
 * delivery. Each grid groups rows by material and kind, with a row count and a net-weight total
 * rounded to two decimals. Bind fills both grids, and each grid can also be refreshed alone. Every
 * refresh opens its own SQLite connection, runs the query through Dapper and binds the rows,
 * mapped onto TodayData, to the designer columns by property name.
 */
using System.ComponentModel;
using Dapper;
using Microsoft.Data.Sqlite;

namespace GaltaTra.U_Control;

public class UCToday : UserControl
{
    private IContainer components = null;
    private GroupBox gbReceiving;
    private DataGridView gridReceiving;
    private DataGridViewTextBoxColumn clmReceivingMaterial;
    private DataGridViewTextBoxColumn clmReceivingKind;
    private DataGridViewTextBoxColumn clmReceivingCount;
    private DataGridViewTextBoxColumn clmReceivingAmount;
    private GroupBox gbDelivery;
    private DataGridView gridDelivery;
    private DataGridViewTextBoxColumn clmDeliveryMaterial;
    private DataGridViewTextBoxColumn clmDeliveryKind;
    private DataGridViewTextBoxColumn clmDeliveryCount;
    private DataGridViewTextBoxColumn clmDeliveryAmount;

    public UCToday()
    {
        InitializeComponent();
        gridReceiving.AutoGenerateColumns = false;
        gridDelivery.AutoGenerateColumns = false;
    }

    public void Bind()
    {
        BindReceivingToday();
        BindDeliveryToday();
    }

    public void BindReceivingToday()
    {
        gridReceiving.DataSource = GetTodayData("入库物料");
    }

    public void BindDeliveryToday()
    {
        gridDelivery.DataSource = GetTodayData("出库物料");
    }

    private IEnumerable<TodayData> GetTodayData(string direction)
    {
        // Receiving rows are dated by tare time and any other direction by gross time; for
        // example, the delivery value selects GrossWeightTime. Only these two fixed names are ever
        // placed in the SQL.
        var timeField = direction == "入库物料" ? "TareWeightTime" : "GrossWeightTime";
        
        var sql = @"SELECT Material, Kind, COUNT(1) AS Count, ROUND(SUM(NetWeight), 2) AS Amount
                        FROM Weighing
                        WHERE Direction = @Direction AND " + timeField + @" >= @StartTime AND " + timeField + @" < @EndTime
                        GROUP BY Material, Kind";
        var connectionString = "Data Source=mds.db;Password=YOUR_DB_PASSWORD";
        using var connection = new SqliteConnection(connectionString);
        // The window runs from today's local midnight up to, but not including, tomorrow's, so a
        // midnight record falls into exactly one day. Dapper buffers by default, so the rows are
        // read before the connection is disposed.
        return connection.Query<TodayData>(sql, new
        {
            Direction = direction,
            StartTime = DateTime.Today,
            EndTime = DateTime.Today.AddDays(1)
        });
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
        this.gbReceiving = new System.Windows.Forms.GroupBox();
        this.gridReceiving = new System.Windows.Forms.DataGridView();
        this.clmReceivingMaterial = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.clmReceivingKind = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.clmReceivingCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.clmReceivingAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.gbDelivery = new System.Windows.Forms.GroupBox();
        this.gridDelivery = new System.Windows.Forms.DataGridView();
        this.clmDeliveryMaterial = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.clmDeliveryKind = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.clmDeliveryCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.clmDeliveryAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.gbReceiving.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gridReceiving)).BeginInit();
        this.gbDelivery.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gridDelivery)).BeginInit();
        this.SuspendLayout();
        // 
        // gbReceiving
        // 
        this.gbReceiving.Controls.Add(this.gridReceiving);
        this.gbReceiving.Location = new System.Drawing.Point(10, 10);
        this.gbReceiving.Name = "gbReceiving";
        this.gbReceiving.Size = new System.Drawing.Size(550, 280);
        this.gbReceiving.TabIndex = 0;
        this.gbReceiving.TabStop = false;
        this.gbReceiving.Text = "今日收料汇总";
        // 
        // gridReceiving
        // 
        this.gridReceiving.AllowUserToAddRows = false;
        this.gridReceiving.AllowUserToDeleteRows = false;
        this.gridReceiving.AllowUserToResizeRows = false;
        this.gridReceiving.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.gridReceiving.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.clmReceivingMaterial,
        this.clmReceivingKind,
        this.clmReceivingCount,
        this.clmReceivingAmount});
        this.gridReceiving.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gridReceiving.Location = new System.Drawing.Point(3, 25);
        this.gridReceiving.MultiSelect = false;
        this.gridReceiving.Name = "gridReceiving";
        this.gridReceiving.ReadOnly = true;
        this.gridReceiving.RowHeadersVisible = false;
        this.gridReceiving.RowTemplate.Height = 23;
        this.gridReceiving.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.gridReceiving.Size = new System.Drawing.Size(544, 252);
        this.gridReceiving.TabIndex = 0;
        // 
        // clmReceivingMaterial
        // 
        this.clmReceivingMaterial.DataPropertyName = "Material";
        this.clmReceivingMaterial.HeaderText = "物料名称";
        this.clmReceivingMaterial.Name = "clmReceivingMaterial";
        this.clmReceivingMaterial.ReadOnly = true;
        this.clmReceivingMaterial.Width = 120;
        // 
        // clmReceivingKind
        // 
        this.clmReceivingKind.DataPropertyName = "Kind";
        this.clmReceivingKind.HeaderText = "型号";
        this.clmReceivingKind.Name = "clmReceivingKind";
        this.clmReceivingKind.ReadOnly = true;
        this.clmReceivingKind.Width = 120;
        // 
        // clmReceivingCount
        // 
        this.clmReceivingCount.DataPropertyName = "Count";
        this.clmReceivingCount.HeaderText = "合计车数";
        this.clmReceivingCount.Name = "clmReceivingCount";
        this.clmReceivingCount.ReadOnly = true;
        this.clmReceivingCount.Width = 120;
        // 
        // clmReceivingAmount
        // 
        this.clmReceivingAmount.DataPropertyName = "Amount";
        this.clmReceivingAmount.HeaderText = "合计净重";
        this.clmReceivingAmount.Name = "clmReceivingAmount";
        this.clmReceivingAmount.ReadOnly = true;
        this.clmReceivingAmount.Width = 120;
        // 
        // gbDelivery
        // 
        this.gbDelivery.Controls.Add(this.gridDelivery);
        this.gbDelivery.Location = new System.Drawing.Point(570, 10);
        this.gbDelivery.Name = "gbDelivery";
        this.gbDelivery.Size = new System.Drawing.Size(550, 280);
        this.gbDelivery.TabIndex = 0;
        this.gbDelivery.TabStop = false;
        this.gbDelivery.Text = "今日发料汇总";
        // 
        // gridDelivery
        // 
        this.gridDelivery.AllowUserToAddRows = false;
        this.gridDelivery.AllowUserToDeleteRows = false;
        this.gridDelivery.AllowUserToResizeRows = false;
        this.gridDelivery.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.gridDelivery.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.clmDeliveryMaterial,
        this.clmDeliveryKind,
        this.clmDeliveryCount,
        this.clmDeliveryAmount});
        this.gridDelivery.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gridDelivery.Location = new System.Drawing.Point(3, 25);
        this.gridDelivery.MultiSelect = false;
        this.gridDelivery.Name = "gridDelivery";
        this.gridDelivery.ReadOnly = true;
        this.gridDelivery.RowHeadersVisible = false;
        this.gridDelivery.RowTemplate.Height = 23;
        this.gridDelivery.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.gridDelivery.Size = new System.Drawing.Size(544, 252);
        this.gridDelivery.TabIndex = 0;
        // 
        // clmDeliveryMaterial
        // 
        this.clmDeliveryMaterial.DataPropertyName = "Material";
        this.clmDeliveryMaterial.HeaderText = "物料名称";
        this.clmDeliveryMaterial.Name = "clmDeliveryMaterial";
        this.clmDeliveryMaterial.ReadOnly = true;
        this.clmDeliveryMaterial.Width = 120;
        // 
        // clmDeliveryKind
        // 
        this.clmDeliveryKind.DataPropertyName = "Kind";
        this.clmDeliveryKind.HeaderText = "型号";
        this.clmDeliveryKind.Name = "clmDeliveryKind";
        this.clmDeliveryKind.ReadOnly = true;
        this.clmDeliveryKind.Width = 120;
        // 
        // clmDeliveryCount
        // 
        this.clmDeliveryCount.DataPropertyName = "Count";
        this.clmDeliveryCount.HeaderText = "合计车数";
        this.clmDeliveryCount.Name = "clmDeliveryCount";
        this.clmDeliveryCount.ReadOnly = true;
        this.clmDeliveryCount.Width = 120;
        // 
        // clmDeliveryAmount
        // 
        this.clmDeliveryAmount.DataPropertyName = "Amount";
        this.clmDeliveryAmount.HeaderText = "合计净重";
        this.clmDeliveryAmount.Name = "clmDeliveryAmount";
        this.clmDeliveryAmount.ReadOnly = true;
        this.clmDeliveryAmount.Width = 120;
        // 
        // UCToday
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.gbReceiving);
        this.Controls.Add(this.gbDelivery);
        this.Font = new System.Drawing.Font("微软雅黑", 12F);
        this.Name = "UCToday";
        this.Size = new System.Drawing.Size(1130, 300);
        this.gbReceiving.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.gridReceiving)).EndInit();
        this.gbDelivery.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.gridDelivery)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion

    /// <summary>
    /// Row shape for the summary query; Dapper fills it by the column aliases Count and Amount.
    /// </summary>
    private class TodayData
    {
        public string Material { get; set; }
        public string Kind { get; set; }
        public int Count { get; set; }
        public double Amount { get; set; }
    }
}
