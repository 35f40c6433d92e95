/*
 * Shows a 3x3 grid of weighing counts: pending inbound and outbound records from WeighingTemp, and
 * today's completed ones from Weighing. Each count opens its own SQLite connection, runs a COUNT
 * query through Dapper and writes the number straight into its label. Bind refreshes all four
 * counts, while BindUnCompleted and BindCompleted refresh one column each. Because labels are
 * written directly, these methods belong on the UI thread.
 */
using System;
using System.Windows.Forms;
using Microsoft.Data.Sqlite;
using Dapper;

namespace GaltaTra.U_Control
{
    public class UCWeighingDisplay : UserControl
    {
        private const string ConnectionString = "Data Source=mds.db;Password=YOUR_DB_PASSWORD";

        public UCWeighingDisplay()
        {
            InitializeComponent();
        }

        public void Bind()
        {
            BindUnCompleted();
            BindCompleted();
        }

        public void BindUnCompleted()
        {
            // Pending counts have no date limit: every WeighingTemp row with the direction is
            // counted.
            GetReceivingsUnCompleted();
            GetDeliveriesUnCompleted();
        }

        public void BindCompleted()
        {
            GetReceivingsCompleted();
            GetDeliveriesCompleted();
        }

        private void GetReceivingsUnCompleted()
        {
            var sql = @"SELECT COUNT(1) FROM WeighingTemp
                        WHERE Direction = @Direction";

            using (var db = new SqliteConnection(ConnectionString))
            {
                // COUNT always returns one row, so the label gets a number, zero when nothing
                // matches.
                lblReceivingsUnCompleted.Text = db.QueryFirstOrDefault<int>(sql, new { Direction = "入库物料" }).ToString();
            }
        }

        private void GetDeliveriesUnCompleted()
        {
            var sql = @"SELECT COUNT(1) FROM WeighingTemp
                        WHERE Direction = @Direction";

            using (var db = new SqliteConnection(ConnectionString))
            {
                lblDeliveriesUnCompleted.Text = db.QueryFirstOrDefault<int>(sql, new { Direction = "出库物料" }).ToString();
            }
        }

        /// <summary>
        /// Inbound weighings count as done on the day of their tare time, outbound ones on the day
        /// of their gross time, from today 00:00 up to but not including tomorrow 00:00.
        /// </summary>
        private void GetReceivingsCompleted()
        {
            // DateTime.Today is the local date at call time, so the window follows the machine's
            // clock.
            var sql = @"SELECT COUNT(1) FROM Weighing
                        WHERE Direction = @Direction
                        AND TareWeightTime >= @StartTime AND TareWeightTime < @EndTime";

            using (var db = new SqliteConnection(ConnectionString))
            {
                lblReceivingsCompleted.Text = db.QueryFirstOrDefault<int>(sql, new { Direction = "入库物料", StartTime = DateTime.Today, EndTime = DateTime.Today.AddDays(1) }).ToString();
            }
        }

        private void GetDeliveriesCompleted()
        {
            // Unlike inbound, outbound completion is dated by gross weight time.
            var sql = @"SELECT COUNT(1) FROM Weighing
                        WHERE Direction = @Direction
                        AND GrossWeightTime >= @StartTime AND GrossWeightTime < @EndTime";

            using (var db = new SqliteConnection(ConnectionString))
            {
                lblDeliveriesCompleted.Text = db.QueryFirstOrDefault<int>(sql, new { Direction = "出库物料", StartTime = DateTime.Today, EndTime = DateTime.Today.AddDays(1) }).ToString();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeComponent here never creates a container, so Dispose skips it and only the
        /// base disposal runs.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tpMain;
        private Label lblUnCompleted;
        private Label lblCompleted;
        private Label lblReceivings;
        private Label lblReceivingsUnCompleted;
        private Label lblReceivingsCompleted;
        private Label lblDeliveries;
        private Label lblDeliveriesUnCompleted;
        private Label lblDeliveriesCompleted;

        /// <summary>
        /// Row 0 holds the column headers and column 0 the row headings. The six count labels start
        /// with placeholder text that Bind replaces with numbers.
        /// </summary>
        private void InitializeComponent()
        {
            this.tpMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblUnCompleted = new System.Windows.Forms.Label();
            this.lblCompleted = new System.Windows.Forms.Label();
            this.lblReceivings = new System.Windows.Forms.Label();
            this.lblReceivingsUnCompleted = new System.Windows.Forms.Label();
            this.lblReceivingsCompleted = new System.Windows.Forms.Label();
            this.lblDeliveries = new System.Windows.Forms.Label();
            this.lblDeliveriesUnCompleted = new System.Windows.Forms.Label();
            this.lblDeliveriesCompleted = new System.Windows.Forms.Label();
            this.tpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpMain
            // 
            this.tpMain.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tpMain.ColumnCount = 3;
            this.tpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tpMain.Controls.Add(this.lblUnCompleted, 1, 0);
            this.tpMain.Controls.Add(this.lblCompleted, 2, 0);
            this.tpMain.Controls.Add(this.lblReceivings, 0, 1);
            this.tpMain.Controls.Add(this.lblReceivingsUnCompleted, 1, 1);
            this.tpMain.Controls.Add(this.lblReceivingsCompleted, 2, 1);
            this.tpMain.Controls.Add(this.lblDeliveries, 0, 2);
            this.tpMain.Controls.Add(this.lblDeliveriesUnCompleted, 1, 2);
            this.tpMain.Controls.Add(this.lblDeliveriesCompleted, 2, 2);
            this.tpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpMain.Location = new System.Drawing.Point(0, 0);
            this.tpMain.Name = "tpMain";
            this.tpMain.RowCount = 3;
            this.tpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tpMain.Size = new System.Drawing.Size(400, 90);
            this.tpMain.TabIndex = 0;
            // 
            // lblUnCompleted
            // 
            this.lblUnCompleted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUnCompleted.Location = new System.Drawing.Point(139, 1);
            this.lblUnCompleted.Name = "lblUnCompleted";
            this.lblUnCompleted.Size = new System.Drawing.Size(122, 28);
            this.lblUnCompleted.TabIndex = 0;
            this.lblUnCompleted.Text = "未完成";
            this.lblUnCompleted.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCompleted
            // 
            this.lblCompleted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCompleted.Location = new System.Drawing.Point(272, 1);
            this.lblCompleted.Name = "lblCompleted";
            this.lblCompleted.Size = new System.Drawing.Size(122, 28);
            this.lblCompleted.TabIndex = 0;
            this.lblCompleted.Text = "今日完成";
            this.lblCompleted.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblReceivings
            // 
            this.lblReceivings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReceivings.Location = new System.Drawing.Point(6, 30);
            this.lblReceivings.Name = "lblReceivings";
            this.lblReceivings.Size = new System.Drawing.Size(122, 28);
            this.lblReceivings.TabIndex = 0;
            this.lblReceivings.Text = "收料";
            this.lblReceivings.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblReceivingsUnCompleted
            // 
            this.lblReceivingsUnCompleted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReceivingsUnCompleted.Location = new System.Drawing.Point(139, 30);
            this.lblReceivingsUnCompleted.Name = "lblReceivingsUnCompleted";
            this.lblReceivingsUnCompleted.Size = new System.Drawing.Size(122, 28);
            this.lblReceivingsUnCompleted.TabIndex = 0;
            this.lblReceivingsUnCompleted.Text = "收料未完成";
            this.lblReceivingsUnCompleted.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblReceivingsCompleted
            // 
            this.lblReceivingsCompleted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReceivingsCompleted.Location = new System.Drawing.Point(272, 30);
            this.lblReceivingsCompleted.Name = "lblReceivingsCompleted";
            this.lblReceivingsCompleted.Size = new System.Drawing.Size(122, 28);
            this.lblReceivingsCompleted.TabIndex = 0;
            this.lblReceivingsCompleted.Text = "收料完成";
            this.lblReceivingsCompleted.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDeliveries
            // 
            this.lblDeliveries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDeliveries.Location = new System.Drawing.Point(6, 59);
            this.lblDeliveries.Name = "lblDeliveries";
            this.lblDeliveries.Size = new System.Drawing.Size(122, 30);
            this.lblDeliveries.TabIndex = 0;
            this.lblDeliveries.Text = "发料";
            this.lblDeliveries.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDeliveriesUnCompleted
            // 
            this.lblDeliveriesUnCompleted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDeliveriesUnCompleted.Location = new System.Drawing.Point(139, 59);
            this.lblDeliveriesUnCompleted.Name = "lblDeliveriesUnCompleted";
            this.lblDeliveriesUnCompleted.Size = new System.Drawing.Size(122, 30);
            this.lblDeliveriesUnCompleted.TabIndex = 0;
            this.lblDeliveriesUnCompleted.Text = "发料未完成";
            this.lblDeliveriesUnCompleted.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDeliveriesCompleted
            // 
            this.lblDeliveriesCompleted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDeliveriesCompleted.Location = new System.Drawing.Point(272, 59);
            this.lblDeliveriesCompleted.Name = "lblDeliveriesCompleted";
            this.lblDeliveriesCompleted.Size = new System.Drawing.Size(122, 30);
            this.lblDeliveriesCompleted.TabIndex = 0;
            this.lblDeliveriesCompleted.Text = "发料完成";
            this.lblDeliveriesCompleted.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UCWeighingDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tpMain);
            this.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.Name = "UCWeighingDisplay";
            this.Size = new System.Drawing.Size(400, 90);
            this.tpMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
