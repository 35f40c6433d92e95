namespace GaltaTra.Weight {
    partial class FrmEditReceivingUnCompleted {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.lblPlateNumber = new System.Windows.Forms.Label();
            this.txtPlateNumber = new System.Windows.Forms.TextBox();
            this.btnPlateNumber = new System.Windows.Forms.Button();
            this.lblMaterial = new System.Windows.Forms.Label();
            this.cmbMaterial = new System.Windows.Forms.ComboBox();
            this.lblKind = new System.Windows.Forms.Label();
            this.cmbKind = new System.Windows.Forms.ComboBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.cmbUnit = new System.Windows.Forms.ComboBox();
            this.lblPartner = new System.Windows.Forms.Label();
            this.cmbPartner = new System.Windows.Forms.ComboBox();
            this.lblWeight = new System.Windows.Forms.Label();
            this.txtWeight = new System.Windows.Forms.TextBox();
            this.lblDeductWeight = new System.Windows.Forms.Label();
            this.txtDeductWeight = new System.Windows.Forms.TextBox();
            this.lblDeductionMode = new System.Windows.Forms.Label();
            this.lblDeliveryWeight = new System.Windows.Forms.Label();
            this.txtDeliveryWeight = new System.Windows.Forms.TextBox();
            this.lblRemark = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPlateNumber
            // 
            this.lblPlateNumber.AutoSize = true;
            this.lblPlateNumber.Location = new System.Drawing.Point(51, 28);
            this.lblPlateNumber.Name = "lblPlateNumber";
            this.lblPlateNumber.Size = new System.Drawing.Size(58, 21);
            this.lblPlateNumber.TabIndex = 0;
            this.lblPlateNumber.Text = "车牌号";
            // 
            // txtPlateNumber
            // 
            this.txtPlateNumber.Location = new System.Drawing.Point(118, 24);
            this.txtPlateNumber.MaxLength = 10;
            this.txtPlateNumber.Name = "txtPlateNumber";
            this.txtPlateNumber.Size = new System.Drawing.Size(149, 29);
            this.txtPlateNumber.TabIndex = 0;
            // 
            // btnPlateNumber
            // 
            this.btnPlateNumber.Location = new System.Drawing.Point(275, 23);
            this.btnPlateNumber.Name = "btnPlateNumber";
            this.btnPlateNumber.Size = new System.Drawing.Size(75, 31);
            this.btnPlateNumber.TabIndex = 0;
            this.btnPlateNumber.Text = "车牌号";
            this.btnPlateNumber.UseVisualStyleBackColor = true;
            // 
            // lblMaterial
            // 
            this.lblMaterial.AutoSize = true;
            this.lblMaterial.Location = new System.Drawing.Point(35, 63);
            this.lblMaterial.Name = "lblMaterial";
            this.lblMaterial.Size = new System.Drawing.Size(74, 21);
            this.lblMaterial.TabIndex = 0;
            this.lblMaterial.Text = "物料名称";
            // 
            // cmbMaterial
            // 
            this.cmbMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMaterial.FormattingEnabled = true;
            this.cmbMaterial.Location = new System.Drawing.Point(118, 59);
            this.cmbMaterial.Name = "cmbMaterial";
            this.cmbMaterial.Size = new System.Drawing.Size(231, 29);
            this.cmbMaterial.TabIndex = 0;
            // 
            // lblKind
            // 
            this.lblKind.AutoSize = true;
            this.lblKind.Location = new System.Drawing.Point(35, 98);
            this.lblKind.Name = "lblKind";
            this.lblKind.Size = new System.Drawing.Size(74, 21);
            this.lblKind.TabIndex = 0;
            this.lblKind.Text = "规格型号";
            // 
            // cmbKind
            // 
            this.cmbKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKind.FormattingEnabled = true;
            this.cmbKind.Location = new System.Drawing.Point(118, 94);
            this.cmbKind.Name = "cmbKind";
            this.cmbKind.Size = new System.Drawing.Size(231, 29);
            this.cmbKind.TabIndex = 0;
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(35, 133);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(74, 21);
            this.lblUnit.TabIndex = 0;
            this.lblUnit.Text = "单位名称";
            // 
            // cmbUnit
            // 
            this.cmbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnit.FormattingEnabled = true;
            this.cmbUnit.Location = new System.Drawing.Point(118, 129);
            this.cmbUnit.Name = "cmbUnit";
            this.cmbUnit.Size = new System.Drawing.Size(231, 29);
            this.cmbUnit.TabIndex = 0;
            // 
            // lblPartner
            // 
            this.lblPartner.AutoSize = true;
            this.lblPartner.Location = new System.Drawing.Point(35, 168);
            this.lblPartner.Name = "lblPartner";
            this.lblPartner.Size = new System.Drawing.Size(74, 21);
            this.lblPartner.TabIndex = 0;
            this.lblPartner.Text = "领料队伍";
            // 
            // cmbPartner
            // 
            this.cmbPartner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPartner.FormattingEnabled = true;
            this.cmbPartner.Location = new System.Drawing.Point(118, 164);
            this.cmbPartner.Name = "cmbPartner";
            this.cmbPartner.Size = new System.Drawing.Size(231, 29);
            this.cmbPartner.TabIndex = 0;
            // 
            // lblWeight
            // 
            this.lblWeight.AutoSize = true;
            this.lblWeight.Location = new System.Drawing.Point(67, 203);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(42, 21);
            this.lblWeight.TabIndex = 0;
            this.lblWeight.Text = "毛重";
            // 
            // txtWeight
            // 
            this.txtWeight.Enabled = false;
            this.txtWeight.Location = new System.Drawing.Point(118, 199);
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.Size = new System.Drawing.Size(231, 29);
            this.txtWeight.TabIndex = 0;
            this.txtWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDeductWeight
            // 
            this.lblDeductWeight.AutoSize = true;
            this.lblDeductWeight.Location = new System.Drawing.Point(35, 238);
            this.lblDeductWeight.Name = "lblDeductWeight";
            this.lblDeductWeight.Size = new System.Drawing.Size(74, 21);
            this.lblDeductWeight.TabIndex = 0;
            this.lblDeductWeight.Text = "扣吨重量";
            // 
            // txtDeductWeight
            // 
            this.txtDeductWeight.Location = new System.Drawing.Point(118, 234);
            this.txtDeductWeight.Name = "txtDeductWeight";
            this.txtDeductWeight.Size = new System.Drawing.Size(149, 29);
            this.txtDeductWeight.TabIndex = 0;
            this.txtDeductWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDeductionMode
            // 
            this.lblDeductionMode.AutoSize = true;
            this.lblDeductionMode.Location = new System.Drawing.Point(273, 238);
            this.lblDeductionMode.Name = "lblDeductionMode";
            this.lblDeductionMode.Size = new System.Drawing.Size(74, 21);
            this.lblDeductionMode.TabIndex = 0;
            this.lblDeductionMode.Text = "普通扣重";
            // 
            // lblDeliveryWeight
            // 
            this.lblDeliveryWeight.AutoSize = true;
            this.lblDeliveryWeight.Location = new System.Drawing.Point(35, 273);
            this.lblDeliveryWeight.Name = "lblDeliveryWeight";
            this.lblDeliveryWeight.Size = new System.Drawing.Size(74, 21);
            this.lblDeliveryWeight.TabIndex = 0;
            this.lblDeliveryWeight.Text = "发货重量";
            // 
            // txtDeliveryWeight
            // 
            this.txtDeliveryWeight.Location = new System.Drawing.Point(118, 269);
            this.txtDeliveryWeight.Name = "txtDeliveryWeight";
            this.txtDeliveryWeight.Size = new System.Drawing.Size(231, 29);
            this.txtDeliveryWeight.TabIndex = 0;
            this.txtDeliveryWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRemark
            // 
            this.lblRemark.AutoSize = true;
            this.lblRemark.Location = new System.Drawing.Point(67, 309);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(42, 21);
            this.lblRemark.TabIndex = 0;
            this.lblRemark.Text = "备注";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(118, 306);
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(232, 62);
            this.txtRemark.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(131, 388);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 33);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(247, 388);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 33);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // FrmEditReceivingUnCompleted
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 446);
            this.Controls.Add(this.lblPlateNumber);
            this.Controls.Add(this.txtPlateNumber);
            this.Controls.Add(this.btnPlateNumber);
            this.Controls.Add(this.lblMaterial);
            this.Controls.Add(this.cmbMaterial);
            this.Controls.Add(this.lblKind);
            this.Controls.Add(this.cmbKind);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.cmbUnit);
            this.Controls.Add(this.lblPartner);
            this.Controls.Add(this.cmbPartner);
            this.Controls.Add(this.lblWeight);
            this.Controls.Add(this.txtWeight);
            this.Controls.Add(this.lblDeductWeight);
            this.Controls.Add(this.txtDeductWeight);
            this.Controls.Add(this.lblDeductionMode);
            this.Controls.Add(this.lblDeliveryWeight);
            this.Controls.Add(this.txtDeliveryWeight);
            this.Controls.Add(this.lblRemark);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = GaltaTra.Properties.Resources.Icon;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEditReceivingUnCompleted";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "收料入场数据修改";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblPlateNumber;
        private System.Windows.Forms.TextBox txtPlateNumber;
        private System.Windows.Forms.Button btnPlateNumber;
        private System.Windows.Forms.Label lblMaterial;
        private System.Windows.Forms.ComboBox cmbMaterial;
        private System.Windows.Forms.Label lblKind;
        private System.Windows.Forms.ComboBox cmbKind;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.ComboBox cmbUnit;
        private System.Windows.Forms.Label lblPartner;
        private System.Windows.Forms.ComboBox cmbPartner;
        private System.Windows.Forms.Label lblWeight;
        private System.Windows.Forms.TextBox txtWeight;
        private System.Windows.Forms.Label lblDeductWeight;
        private System.Windows.Forms.TextBox txtDeductWeight;
        private System.Windows.Forms.Label lblDeductionMode;
        private System.Windows.Forms.Label lblDeliveryWeight;
        private System.Windows.Forms.TextBox txtDeliveryWeight;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
    }
}
