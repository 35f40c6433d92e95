namespace GaltaTra.U_Control
{
    #region GaltaTra.U_Control.UCWeighingList 的摘要说明
    partial class UCWeighingList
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
            if (disposing && (components != null)) {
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
            this.tabWeighingList = new System.Windows.Forms.TabControl();
            this.tabReceivingsUnCompleted = new System.Windows.Forms.TabPage();
            this.tabDeliveriesUnCompleted = new System.Windows.Forms.TabPage();
            this.tabReceivingsCompleted = new System.Windows.Forms.TabPage();
            this.tabDeliveriesCompleted = new System.Windows.Forms.TabPage();
            this.ucReceivingsUnCompleted = new GaltaTra.U_Control.UCReceivingsUnCompleted();
            this.ucDeliveriesUnCompleted = new GaltaTra.U_Control.UCDeliveriesUnCompleted();
            this.ucReceivingsCompleted = new GaltaTra.U_Control.UCReceivingsCompleted();
            this.ucDeliveriesCompleted = new GaltaTra.U_Control.UCDeliveriesCompleted();
            this.tabWeighingList.SuspendLayout();
            this.tabReceivingsUnCompleted.SuspendLayout();
            this.tabDeliveriesUnCompleted.SuspendLayout();
            this.tabReceivingsCompleted.SuspendLayout();
            this.tabDeliveriesCompleted.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabWeighingList
            // 
            this.tabWeighingList.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabWeighingList.Controls.Add(this.tabReceivingsUnCompleted);
            this.tabWeighingList.Controls.Add(this.tabDeliveriesUnCompleted);
            this.tabWeighingList.Controls.Add(this.tabReceivingsCompleted);
            this.tabWeighingList.Controls.Add(this.tabDeliveriesCompleted);
            this.tabWeighingList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabWeighingList.Location = new System.Drawing.Point(0, 0);
            this.tabWeighingList.Name = "tabWeighingList";
            this.tabWeighingList.SelectedIndex = 0;
            this.tabWeighingList.Size = new System.Drawing.Size(1000, 300);
            this.tabWeighingList.TabIndex = 0;
            // 
            // tabReceivingsUnCompleted
            // 
            this.tabReceivingsUnCompleted.Controls.Add(this.ucReceivingsUnCompleted);
            this.tabReceivingsUnCompleted.Location = new System.Drawing.Point(4, 25);
            this.tabReceivingsUnCompleted.Name = "tabReceivingsUnCompleted";
            this.tabReceivingsUnCompleted.Padding = new System.Windows.Forms.Padding(3);
            this.tabReceivingsUnCompleted.Size = new System.Drawing.Size(992, 271);
            this.tabReceivingsUnCompleted.TabIndex = 0;
            this.tabReceivingsUnCompleted.Text = "未完成入库";
            this.tabReceivingsUnCompleted.UseVisualStyleBackColor = true;
            // 
            // tabDeliveriesUnCompleted
            // 
            this.tabDeliveriesUnCompleted.Controls.Add(this.ucDeliveriesUnCompleted);
            this.tabDeliveriesUnCompleted.Location = new System.Drawing.Point(4, 25);
            this.tabDeliveriesUnCompleted.Name = "tabDeliveriesUnCompleted";
            this.tabDeliveriesUnCompleted.Padding = new System.Windows.Forms.Padding(3);
            this.tabDeliveriesUnCompleted.Size = new System.Drawing.Size(992, 271);
            this.tabDeliveriesUnCompleted.TabIndex = 0;
            this.tabDeliveriesUnCompleted.Text = "未完成出库";
            this.tabDeliveriesUnCompleted.UseVisualStyleBackColor = true;
            // 
            // tabReceivingsCompleted
            // 
            this.tabReceivingsCompleted.Controls.Add(this.ucReceivingsCompleted);
            this.tabReceivingsCompleted.Location = new System.Drawing.Point(4, 25);
            this.tabReceivingsCompleted.Name = "tabReceivingsCompleted";
            this.tabReceivingsCompleted.Padding = new System.Windows.Forms.Padding(3);
            this.tabReceivingsCompleted.Size = new System.Drawing.Size(992, 271);
            this.tabReceivingsCompleted.TabIndex = 0;
            this.tabReceivingsCompleted.Text = "已完成入库";
            this.tabReceivingsCompleted.UseVisualStyleBackColor = true;
            // 
            // tabDeliveriesCompleted
            // 
            this.tabDeliveriesCompleted.Controls.Add(this.ucDeliveriesCompleted);
            this.tabDeliveriesCompleted.Location = new System.Drawing.Point(4, 25);
            this.tabDeliveriesCompleted.Name = "tabDeliveriesCompleted";
            this.tabDeliveriesCompleted.Padding = new System.Windows.Forms.Padding(3);
            this.tabDeliveriesCompleted.Size = new System.Drawing.Size(992, 271);
            this.tabDeliveriesCompleted.TabIndex = 0;
            this.tabDeliveriesCompleted.Text = "已完成出库";
            this.tabDeliveriesCompleted.UseVisualStyleBackColor = true;
            // 
            // ucReceivingsUnCompleted
            // 
            this.ucReceivingsUnCompleted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucReceivingsUnCompleted.Location = new System.Drawing.Point(3, 3);
            this.ucReceivingsUnCompleted.Name = "ucReceivingsUnCompleted";
            this.ucReceivingsUnCompleted.Size = new System.Drawing.Size(986, 265);
            this.ucReceivingsUnCompleted.TabIndex = 0;
            // 
            // ucDeliveriesUnCompleted
            // 
            this.ucDeliveriesUnCompleted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDeliveriesUnCompleted.Location = new System.Drawing.Point(3, 3);
            this.ucDeliveriesUnCompleted.Name = "ucDeliveriesUnCompleted";
            this.ucDeliveriesUnCompleted.Size = new System.Drawing.Size(986, 265);
            this.ucDeliveriesUnCompleted.TabIndex = 0;
            // 
            // ucReceivingsCompleted
            // 
            this.ucReceivingsCompleted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucReceivingsCompleted.Location = new System.Drawing.Point(3, 3);
            this.ucReceivingsCompleted.Name = "ucReceivingsCompleted";
            this.ucReceivingsCompleted.Size = new System.Drawing.Size(986, 265);
            this.ucReceivingsCompleted.TabIndex = 0;
            // 
            // ucDeliveriesCompleted
            // 
            this.ucDeliveriesCompleted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDeliveriesCompleted.Location = new System.Drawing.Point(3, 3);
            this.ucDeliveriesCompleted.Name = "ucDeliveriesCompleted";
            this.ucDeliveriesCompleted.Size = new System.Drawing.Size(986, 265);
            this.ucDeliveriesCompleted.TabIndex = 0;
            // 
            // UCWeighingList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabWeighingList);
            this.Name = "UCWeighingList";
            this.Size = new System.Drawing.Size(1000, 300);
            this.tabWeighingList.ResumeLayout(false);
            this.tabReceivingsUnCompleted.ResumeLayout(false);
            this.tabReceivingsCompleted.ResumeLayout(false);
            this.tabDeliveriesUnCompleted.ResumeLayout(false);
            this.tabDeliveriesCompleted.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private TabControl tabWeighingList;
        private TabPage tabReceivingsUnCompleted;
        private TabPage tabDeliveriesUnCompleted;
        private TabPage tabReceivingsCompleted;
        private TabPage tabDeliveriesCompleted;
        private UCReceivingsUnCompleted ucReceivingsUnCompleted;
        private UCDeliveriesUnCompleted ucDeliveriesUnCompleted;
        private UCReceivingsCompleted ucReceivingsCompleted;
        private UCDeliveriesCompleted ucDeliveriesCompleted;
    }
    #endregion
}
