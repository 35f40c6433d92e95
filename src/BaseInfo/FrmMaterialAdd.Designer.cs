namespace GaltaTra.BaseInfo
{
    partial class FrmMaterialAdd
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
            this.lblDirection = new System.Windows.Forms.Label();
            this.rdDirectionIn = new System.Windows.Forms.RadioButton();
            this.rdDirectionOut = new System.Windows.Forms.RadioButton();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblEnabled = new System.Windows.Forms.Label();
            this.ckbEnabled = new System.Windows.Forms.CheckBox();
            this.lblMustSetPileNo = new System.Windows.Forms.Label();
            this.lblMustSetDeliveryWeight = new System.Windows.Forms.Label();
            this.ckbMustSetDeliveryWeight = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.ckbMustSetPileNo = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblDirection
            // 
            this.lblDirection.AutoSize = true;
            this.lblDirection.Location = new System.Drawing.Point(50, 34);
            this.lblDirection.Name = "lblDirection";
            this.lblDirection.Size = new System.Drawing.Size(74, 21);
            this.lblDirection.TabIndex = 0;
            this.lblDirection.Text = "物料类型";
            // 
            // rdDirectionIn
            // 
            this.rdDirectionIn.AutoSize = true;
            this.rdDirectionIn.Location = new System.Drawing.Point(135, 32);
            this.rdDirectionIn.Name = "rdDirectionIn";
            this.rdDirectionIn.Size = new System.Drawing.Size(92, 25);
            this.rdDirectionIn.TabIndex = 0;
            this.rdDirectionIn.Text = "入库物料";
            this.rdDirectionIn.UseVisualStyleBackColor = true;
            // 
            // rdDirectionOut
            // 
            this.rdDirectionOut.AutoSize = true;
            this.rdDirectionOut.Location = new System.Drawing.Point(239, 32);
            this.rdDirectionOut.Name = "rdDirectionOut";
            this.rdDirectionOut.Size = new System.Drawing.Size(92, 25);
            this.rdDirectionOut.TabIndex = 0;
            this.rdDirectionOut.Text = "出库物料";
            this.rdDirectionOut.UseVisualStyleBackColor = true;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(50, 72);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(74, 21);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "物料名称";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(135, 68);
            this.txtName.MaxLength = 16;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(200, 29);
            this.txtName.TabIndex = 0;
            // 
            // lblEnabled
            // 
            this.lblEnabled.AutoSize = true;
            this.lblEnabled.Location = new System.Drawing.Point(50, 110);
            this.lblEnabled.Name = "lblEnabled";
            this.lblEnabled.Size = new System.Drawing.Size(74, 21);
            this.lblEnabled.TabIndex = 0;
            this.lblEnabled.Text = "物料状态";
            // 
            // ckbEnabled
            // 
            this.ckbEnabled.AutoSize = true;
            this.ckbEnabled.Checked = true;
            this.ckbEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbEnabled.Location = new System.Drawing.Point(135, 108);
            this.ckbEnabled.Name = "ckbEnabled";
            this.ckbEnabled.Size = new System.Drawing.Size(61, 25);
            this.ckbEnabled.TabIndex = 0;
            this.ckbEnabled.Text = "启用";
            this.ckbEnabled.UseVisualStyleBackColor = true;
            // 
            // lblMustSetPileNo
            // 
            this.lblMustSetPileNo.AutoSize = true;
            this.lblMustSetPileNo.Location = new System.Drawing.Point(50, 148);
            this.lblMustSetPileNo.Name = "lblMustSetPileNo";
            this.lblMustSetPileNo.Size = new System.Drawing.Size(74, 21);
            this.lblMustSetPileNo.TabIndex = 0;
            this.lblMustSetPileNo.Text = "设置段落";
            // 
            // lblMustSetDeliveryWeight
            // 
            this.lblMustSetDeliveryWeight.AutoSize = true;
            this.lblMustSetDeliveryWeight.Location = new System.Drawing.Point(18, 186);
            this.lblMustSetDeliveryWeight.Name = "lblMustSetDeliveryWeight";
            this.lblMustSetDeliveryWeight.Size = new System.Drawing.Size(106, 21);
            this.lblMustSetDeliveryWeight.TabIndex = 0;
            this.lblMustSetDeliveryWeight.Text = "设置发货重量";
            // 
            // ckbMustSetDeliveryWeight
            // 
            this.ckbMustSetDeliveryWeight.AutoSize = true;
            this.ckbMustSetDeliveryWeight.Location = new System.Drawing.Point(135, 184);
            this.ckbMustSetDeliveryWeight.Name = "ckbMustSetDeliveryWeight";
            this.ckbMustSetDeliveryWeight.Size = new System.Drawing.Size(61, 25);
            this.ckbMustSetDeliveryWeight.TabIndex = 0;
            this.ckbMustSetDeliveryWeight.Text = "启用";
            this.ckbMustSetDeliveryWeight.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(119, 236);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 33);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(235, 236);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 33);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // ckbMustSetPileNo
            // 
            this.ckbMustSetPileNo.AutoSize = true;
            this.ckbMustSetPileNo.Location = new System.Drawing.Point(135, 146);
            this.ckbMustSetPileNo.Name = "ckbMustSetPileNo";
            this.ckbMustSetPileNo.Size = new System.Drawing.Size(61, 25);
            this.ckbMustSetPileNo.TabIndex = 0;
            this.ckbMustSetPileNo.Text = "启用";
            this.ckbMustSetPileNo.UseVisualStyleBackColor = true;
            // 
            // FrmMaterialAdd
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 301);
            this.Controls.Add(this.lblDirection);
            this.Controls.Add(this.rdDirectionIn);
            this.Controls.Add(this.rdDirectionOut);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblEnabled);
            this.Controls.Add(this.ckbEnabled);
            this.Controls.Add(this.lblMustSetPileNo);
            this.Controls.Add(this.ckbMustSetPileNo);
            this.Controls.Add(this.lblMustSetDeliveryWeight);
            this.Controls.Add(this.ckbMustSetDeliveryWeight);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = GaltaTra.Properties.Resources.Icon;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMaterialAdd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新增物料";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblDirection;
        private System.Windows.Forms.RadioButton rdDirectionOut;
        private System.Windows.Forms.RadioButton rdDirectionIn;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblEnabled;
        private System.Windows.Forms.CheckBox ckbEnabled;
        private System.Windows.Forms.Label lblMustSetPileNo;
        private System.Windows.Forms.CheckBox ckbMustSetPileNo;
        private System.Windows.Forms.Label lblMustSetDeliveryWeight;
        private System.Windows.Forms.CheckBox ckbMustSetDeliveryWeight;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
    }
}
