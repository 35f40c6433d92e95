namespace GaltaTra.U_Control
{
    partial class UCWeighingForm
    {
        private System.ComponentModel.IContainer components;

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
            this.ucInstrument = new UCInstrument();
            this.lblPlateNumber = new System.Windows.Forms.Label();
            this.ucPlateNumber = new UCPlateNumber();
            this.btnWeighing = new System.Windows.Forms.Button();
            this.lblMaterial = new System.Windows.Forms.Label();
            this.cmbMaterial = new System.Windows.Forms.ComboBox();
            this.lblKind = new System.Windows.Forms.Label();
            this.cmbKind = new System.Windows.Forms.ComboBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.lblUnit = new System.Windows.Forms.Label();
            this.cmbUnit = new System.Windows.Forms.ComboBox();
            this.lblDeductWeight = new System.Windows.Forms.Label();
            this.txtDeductWeight = new System.Windows.Forms.TextBox();
            this.lblDeductionMode = new System.Windows.Forms.Label();
            this.lblPartner = new System.Windows.Forms.Label();
            this.cmbPartner = new System.Windows.Forms.ComboBox();
            this.lblDeliveryWeight = new System.Windows.Forms.Label();
            this.txtDeliveryWeight = new System.Windows.Forms.TextBox();
            this.lblConstruction = new System.Windows.Forms.Label();
            this.txtConstruction = new System.Windows.Forms.TextBox();
            this.btnSelectConstruction = new System.Windows.Forms.Button();
            this.lblDirection = new System.Windows.Forms.Label();
            this.rdDirectionIn = new System.Windows.Forms.RadioButton();
            this.rdDirectionOut = new System.Windows.Forms.RadioButton();
            this.lblRemark = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // ucInstrument
            // 
            this.ucInstrument.Location = new System.Drawing.Point(11, 6);
            this.ucInstrument.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ucInstrument.Name = "ucInstrument";
            this.ucInstrument.Size = new System.Drawing.Size(250, 75);
            this.ucInstrument.TabIndex = 0;
            // 
            // btnWeighing
            // 
            this.btnWeighing.Font = new System.Drawing.Font("微软雅黑", 18F);
            this.btnWeighing.Location = new System.Drawing.Point(268, 6);
            this.btnWeighing.Name = "btnWeighing";
            this.btnWeighing.Size = new System.Drawing.Size(120, 75);
            this.btnWeighing.TabIndex = 0;
            this.btnWeighing.TabStop = false;
            this.btnWeighing.Text = "称重";
            this.btnWeighing.UseVisualStyleBackColor = true;
            // 
            // lblPlateNumber
            // 
            this.lblPlateNumber.AutoSize = true;
            this.lblPlateNumber.Location = new System.Drawing.Point(42, 136);
            this.lblPlateNumber.Name = "lblPlateNumber";
            this.lblPlateNumber.Size = new System.Drawing.Size(58, 21);
            this.lblPlateNumber.TabIndex = 0;
            this.lblPlateNumber.Text = "车牌号";
            // 
            // ucPlateNumber
            // 
            this.ucPlateNumber.Location = new System.Drawing.Point(108, 130);
            this.ucPlateNumber.Name = "ucPlateNumber";
            this.ucPlateNumber.Size = new System.Drawing.Size(253, 33);
            this.ucPlateNumber.TabIndex = 0;
            // 
            // lblDirection
            // 
            this.lblDirection.AutoSize = true;
            this.lblDirection.Location = new System.Drawing.Point(27, 101);
            this.lblDirection.Name = "lblDirection";
            this.lblDirection.Size = new System.Drawing.Size(74, 21);
            this.lblDirection.TabIndex = 0;
            this.lblDirection.Text = "称重类型";
            // 
            // rdDirectionIn
            // 
            this.rdDirectionIn.AutoSize = true;
            this.rdDirectionIn.Location = new System.Drawing.Point(113, 99);
            this.rdDirectionIn.Name = "rdDirectionIn";
            this.rdDirectionIn.Size = new System.Drawing.Size(60, 25);
            this.rdDirectionIn.TabIndex = 0;
            this.rdDirectionIn.Text = "收料";
            this.rdDirectionIn.UseVisualStyleBackColor = true;
            // 
            // rdDirectionOut
            // 
            this.rdDirectionOut.AutoSize = true;
            this.rdDirectionOut.Location = new System.Drawing.Point(182, 99);
            this.rdDirectionOut.Name = "rdDirectionOut";
            this.rdDirectionOut.Size = new System.Drawing.Size(60, 25);
            this.rdDirectionOut.TabIndex = 0;
            this.rdDirectionOut.Text = "发料";
            this.rdDirectionOut.UseVisualStyleBackColor = true;
            // 
            // lblMaterial
            // 
            this.lblMaterial.AutoSize = true;
            this.lblMaterial.Location = new System.Drawing.Point(27, 173);
            this.lblMaterial.Name = "lblMaterial";
            this.lblMaterial.Size = new System.Drawing.Size(74, 21);
            this.lblMaterial.TabIndex = 0;
            this.lblMaterial.Text = "物料名称";
            // 
            // cmbMaterial
            // 
            this.cmbMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMaterial.FormattingEnabled = true;
            this.cmbMaterial.IntegralHeight = false;
            this.cmbMaterial.Location = new System.Drawing.Point(110, 169);
            this.cmbMaterial.MaxDropDownItems = 10;
            this.cmbMaterial.Name = "cmbMaterial";
            this.cmbMaterial.Size = new System.Drawing.Size(252, 29);
            this.cmbMaterial.TabIndex = 0;
            // 
            // lblKind
            // 
            this.lblKind.AutoSize = true;
            this.lblKind.Location = new System.Drawing.Point(27, 209);
            this.lblKind.Name = "lblKind";
            this.lblKind.Size = new System.Drawing.Size(74, 21);
            this.lblKind.TabIndex = 0;
            this.lblKind.Text = "规格型号";
            // 
            // cmbKind
            // 
            this.cmbKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKind.FormattingEnabled = true;
            this.cmbKind.IntegralHeight = false;
            this.cmbKind.Location = new System.Drawing.Point(110, 205);
            this.cmbKind.MaxDropDownItems = 10;
            this.cmbKind.Name = "cmbKind";
            this.cmbKind.Size = new System.Drawing.Size(171, 29);
            this.cmbKind.TabIndex = 0;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(287, 202);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 35);
            this.btnRefresh.TabIndex = 0;
            this.btnRefresh.TabStop = false;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.UseVisualStyleBackColor = true;
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(27, 244);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(74, 21);
            this.lblUnit.TabIndex = 0;
            this.lblUnit.Text = "单位名称";
            // 
            // cmbUnit
            // 
            this.cmbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnit.FormattingEnabled = true;
            this.cmbUnit.IntegralHeight = false;
            this.cmbUnit.Location = new System.Drawing.Point(110, 240);
            this.cmbUnit.MaxDropDownItems = 10;
            this.cmbUnit.Name = "cmbUnit";
            this.cmbUnit.Size = new System.Drawing.Size(252, 29);
            this.cmbUnit.TabIndex = 0;
            // 
            // lblDeductWeight
            // 
            this.lblDeductWeight.AutoSize = true;
            this.lblDeductWeight.Location = new System.Drawing.Point(27, 280);
            this.lblDeductWeight.Name = "lblDeductWeight";
            this.lblDeductWeight.Size = new System.Drawing.Size(74, 21);
            this.lblDeductWeight.TabIndex = 0;
            this.lblDeductWeight.Text = "扣吨重量";
            // 
            // txtDeductWeight
            // 
            this.txtDeductWeight.Location = new System.Drawing.Point(110, 276);
            this.txtDeductWeight.Name = "txtDeductWeight";
            this.txtDeductWeight.Size = new System.Drawing.Size(160, 29);
            this.txtDeductWeight.TabIndex = 0;
            this.txtDeductWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDeductionMode
            // 
            this.lblDeductionMode.AutoSize = true;
            this.lblDeductionMode.Location = new System.Drawing.Point(281, 280);
            this.lblDeductionMode.Name = "lblDeductionMode";
            this.lblDeductionMode.Size = new System.Drawing.Size(74, 21);
            this.lblDeductionMode.TabIndex = 0;
            this.lblDeductionMode.Text = "普通扣重";
            // 
            // lblPartner
            // 
            this.lblPartner.AutoSize = true;
            this.lblPartner.Location = new System.Drawing.Point(27, 316);
            this.lblPartner.Name = "lblPartner";
            this.lblPartner.Size = new System.Drawing.Size(74, 21);
            this.lblPartner.TabIndex = 0;
            this.lblPartner.Text = "领料队伍";
            this.lblPartner.Visible = false;
            // 
            // cmbPartner
            // 
            this.cmbPartner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPartner.FormattingEnabled = true;
            this.cmbPartner.IntegralHeight = false;
            this.cmbPartner.Location = new System.Drawing.Point(110, 312);
            this.cmbPartner.MaxDropDownItems = 10;
            this.cmbPartner.Name = "cmbPartner";
            this.cmbPartner.Size = new System.Drawing.Size(252, 29);
            this.cmbPartner.TabIndex = 0;
            this.cmbPartner.Visible = false;
            // 
            // lblDeliveryWeight
            // 
            this.lblDeliveryWeight.AutoSize = true;
            this.lblDeliveryWeight.Location = new System.Drawing.Point(27, 351);
            this.lblDeliveryWeight.Name = "lblDeliveryWeight";
            this.lblDeliveryWeight.Size = new System.Drawing.Size(74, 21);
            this.lblDeliveryWeight.TabIndex = 0;
            this.lblDeliveryWeight.Text = "发货重量";
            this.lblDeliveryWeight.Visible = false;
            // 
            // txtDeliveryWeight
            // 
            this.txtDeliveryWeight.Location = new System.Drawing.Point(110, 347);
            this.txtDeliveryWeight.Name = "txtDeliveryWeight";
            this.txtDeliveryWeight.Size = new System.Drawing.Size(252, 29);
            this.txtDeliveryWeight.TabIndex = 0;
            this.txtDeliveryWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDeliveryWeight.Visible = false;
            // 
            // lblConstruction
            // 
            this.lblConstruction.AutoSize = true;
            this.lblConstruction.Location = new System.Drawing.Point(27, 316);
            this.lblConstruction.Name = "lblConstruction";
            this.lblConstruction.Size = new System.Drawing.Size(74, 21);
            this.lblConstruction.TabIndex = 0;
            this.lblConstruction.Text = "施工段落";
            this.lblConstruction.Visible = false;
            // 
            // txtConstruction
            // 
            this.txtConstruction.Enabled = false;
            this.txtConstruction.Location = new System.Drawing.Point(110, 312);
            this.txtConstruction.Name = "txtConstruction";
            this.txtConstruction.Size = new System.Drawing.Size(206, 29);
            this.txtConstruction.TabIndex = 0;
            this.txtConstruction.Visible = false;
            // 
            // btnSelectConstruction
            // 
            this.btnSelectConstruction.Location = new System.Drawing.Point(321, 311);
            this.btnSelectConstruction.Name = "btnSelectConstruction";
            this.btnSelectConstruction.Size = new System.Drawing.Size(41, 31);
            this.btnSelectConstruction.TabIndex = 0;
            this.btnSelectConstruction.Text = "…";
            this.btnSelectConstruction.UseVisualStyleBackColor = true;
            this.btnSelectConstruction.Visible = false;
            // 
            // lblRemark
            // 
            this.lblRemark.AutoSize = true;
            this.lblRemark.Location = new System.Drawing.Point(59, 385);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(42, 21);
            this.lblRemark.TabIndex = 0;
            this.lblRemark.Text = "备注";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(109, 382);
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(252, 62);
            this.txtRemark.TabIndex = 0;
            // 
            // UCWeighingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblDirection);
            this.Controls.Add(this.rdDirectionIn);
            this.Controls.Add(this.rdDirectionOut);
            this.Controls.Add(this.ucInstrument);
            this.Controls.Add(this.btnWeighing);
            this.Controls.Add(this.lblPlateNumber);
            this.Controls.Add(this.ucPlateNumber);
            this.Controls.Add(this.lblMaterial);
            this.Controls.Add(this.cmbMaterial);
            this.Controls.Add(this.lblKind);
            this.Controls.Add(this.cmbKind);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.cmbUnit);
            this.Controls.Add(this.lblDeductWeight);
            this.Controls.Add(this.txtDeductWeight);
            this.Controls.Add(this.lblDeductionMode);
            this.Controls.Add(this.lblPartner);
            this.Controls.Add(this.cmbPartner);
            this.Controls.Add(this.lblDeliveryWeight);
            this.Controls.Add(this.txtDeliveryWeight);
            this.Controls.Add(this.lblConstruction);
            this.Controls.Add(this.txtConstruction);
            this.Controls.Add(this.lblRemark);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.btnSelectConstruction);
            this.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "UCWeighingForm";
            this.Size = new System.Drawing.Size(398, 460);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private UCInstrument ucInstrument;
        private System.Windows.Forms.Button btnWeighing;
        private System.Windows.Forms.Label lblDirection;
        private System.Windows.Forms.RadioButton rdDirectionIn;
        private System.Windows.Forms.RadioButton rdDirectionOut;
        private System.Windows.Forms.Label lblPlateNumber;
        private UCPlateNumber ucPlateNumber;
        private System.Windows.Forms.Label lblMaterial;
        private System.Windows.Forms.ComboBox cmbMaterial;
        private System.Windows.Forms.Label lblKind;
        private System.Windows.Forms.ComboBox cmbKind;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.ComboBox cmbUnit;
        private System.Windows.Forms.Label lblPartner;
        private System.Windows.Forms.ComboBox cmbPartner;
        private System.Windows.Forms.Label lblDeductWeight;
        private System.Windows.Forms.TextBox txtDeductWeight;
        private System.Windows.Forms.Label lblDeductionMode;
        private System.Windows.Forms.Label lblDeliveryWeight;
        private System.Windows.Forms.TextBox txtDeliveryWeight;
        private System.Windows.Forms.Label lblConstruction;
        private System.Windows.Forms.TextBox txtConstruction;
        private System.Windows.Forms.Button btnSelectConstruction;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.TextBox txtRemark;
    }
}
