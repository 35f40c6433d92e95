namespace GaltaTra.Report
{
    partial class FrmReceivingByDay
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
            this.timeDay = new System.Windows.Forms.DateTimePicker();
            this.lblDay = new System.Windows.Forms.Label();
            this.btnExport = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // timeDay
            // 
            this.timeDay.Cursor = System.Windows.Forms.Cursors.Default;
            this.timeDay.CustomFormat = "yyyy-MM-dd";
            this.timeDay.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.timeDay.Location = new System.Drawing.Point(122, 37);
            this.timeDay.Name = "timeDay";
            this.timeDay.Size = new System.Drawing.Size(131, 27);
            this.timeDay.TabIndex = 0;
            // 
            // lblDay
            // 
            this.lblDay.AutoSize = true;
            this.lblDay.Location = new System.Drawing.Point(70, 40);
            this.lblDay.Name = "lblDay";
            this.lblDay.Size = new System.Drawing.Size(39, 20);
            this.lblDay.TabIndex = 0;
            this.lblDay.Text = "日期";
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(289, 35);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 30);
            this.btnExport.TabIndex = 0;
            this.btnExport.Text = "导出";
            this.btnExport.UseVisualStyleBackColor = true;
            // 
            // FrmReceivingByDay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 101);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.timeDay);
            this.Controls.Add(this.lblDay);
            this.Font = new System.Drawing.Font("微软雅黑", 11.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = global::GaltaTra.Properties.Resources.Icon;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmReceivingByDay";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "收料日结报表";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DateTimePicker timeDay;
        private System.Windows.Forms.Label lblDay;
        private System.Windows.Forms.Button btnExport;
    }
}
