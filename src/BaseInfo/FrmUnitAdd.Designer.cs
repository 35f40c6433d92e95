namespace GaltaTra.BaseInfo
{
    partial class FrmUnitAdd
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
            lblDirection = new System.Windows.Forms.Label();
            rdDirectionIn = new System.Windows.Forms.RadioButton();
            rdDirectionOut = new System.Windows.Forms.RadioButton();
            lblName = new System.Windows.Forms.Label();
            txtName = new System.Windows.Forms.TextBox();
            lblEnabled = new System.Windows.Forms.Label();
            ckbEnabled = new System.Windows.Forms.CheckBox();
            btnCancel = new System.Windows.Forms.Button();
            btnSave = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // lblDirection
            // 
            lblDirection.AutoSize = true;
            lblDirection.Location = new System.Drawing.Point(34, 33);
            lblDirection.Name = "lblDirection";
            lblDirection.Size = new System.Drawing.Size(74, 21);
            lblDirection.TabIndex = 0;
            lblDirection.Text = "单位类型";
            // 
            // rdDirectionIn
            // 
            rdDirectionIn.AutoSize = true;
            rdDirectionIn.Location = new System.Drawing.Point(119, 31);
            rdDirectionIn.Name = "rdDirectionIn";
            rdDirectionIn.Size = new System.Drawing.Size(92, 25);
            rdDirectionIn.TabIndex = 0;
            rdDirectionIn.Text = "入库单位";
            rdDirectionIn.UseVisualStyleBackColor = true;
            // 
            // rdDirectionOut
            // 
            rdDirectionOut.AutoSize = true;
            rdDirectionOut.Location = new System.Drawing.Point(223, 31);
            rdDirectionOut.Name = "rdDirectionOut";
            rdDirectionOut.Size = new System.Drawing.Size(92, 25);
            rdDirectionOut.TabIndex = 0;
            rdDirectionOut.Text = "出库单位";
            rdDirectionOut.UseVisualStyleBackColor = true;
            // 
            // lblName
            // 
            lblName.AutoSize = true;
            lblName.Location = new System.Drawing.Point(34, 79);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(74, 21);
            lblName.TabIndex = 0;
            lblName.Text = "单位名称";
            // 
            // txtName
            // 
            txtName.Location = new System.Drawing.Point(119, 75);
            txtName.MaxLength = 16;
            txtName.Name = "txtName";
            txtName.Size = new System.Drawing.Size(200, 29);
            txtName.TabIndex = 0;
            // 
            // lblEnabled
            // 
            lblEnabled.AutoSize = true;
            lblEnabled.Location = new System.Drawing.Point(34, 123);
            lblEnabled.Name = "lblEnabled";
            lblEnabled.Size = new System.Drawing.Size(74, 21);
            lblEnabled.TabIndex = 0;
            lblEnabled.Text = "单位状态";
            // 
            // ckbEnabled
            // 
            ckbEnabled.AutoSize = true;
            ckbEnabled.Checked = true;
            ckbEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
            ckbEnabled.Location = new System.Drawing.Point(119, 121);
            ckbEnabled.Name = "ckbEnabled";
            ckbEnabled.Size = new System.Drawing.Size(61, 25);
            ckbEnabled.TabIndex = 0;
            ckbEnabled.Text = "启用";
            ckbEnabled.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            btnCancel.Location = new System.Drawing.Point(103, 191);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(100, 33);
            btnCancel.TabIndex = 0;
            btnCancel.Text = "取消";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            btnSave.Location = new System.Drawing.Point(219, 191);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(100, 33);
            btnSave.TabIndex = 0;
            btnSave.Text = "保存";
            btnSave.UseVisualStyleBackColor = true;
            // 
            // FrmUnitAdd
            // 
            AcceptButton = btnSave;
            AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(384, 261);
            Controls.Add(lblDirection);
            Controls.Add(rdDirectionOut);
            Controls.Add(rdDirectionIn);
            Controls.Add(lblName);
            Controls.Add(txtName);
            Controls.Add(lblEnabled);
            Controls.Add(ckbEnabled);
            Controls.Add(btnCancel);
            Controls.Add(btnSave);
            Font = new System.Drawing.Font("微软雅黑", 12F);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = Properties.Resources.Icon;
            Margin = new System.Windows.Forms.Padding(2);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmUnitAdd";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "新增单位";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblDirection;
        private System.Windows.Forms.RadioButton rdDirectionIn;
        private System.Windows.Forms.RadioButton rdDirectionOut;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblEnabled;
        private System.Windows.Forms.CheckBox ckbEnabled;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
    }
}
