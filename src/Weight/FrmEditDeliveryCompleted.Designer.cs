namespace GaltaTra.Weight;

partial class FrmEditDeliveryCompleted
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
        this.gbBase = new System.Windows.Forms.GroupBox();
        this.lblPlateNumber = new System.Windows.Forms.Label();
        this.txtPlateNumber = new System.Windows.Forms.TextBox();
        this.btnPlateNumber = new System.Windows.Forms.Button();
        this.lblMaterial = new System.Windows.Forms.Label();
        this.cmbMaterial = new System.Windows.Forms.ComboBox();
        this.lblKind = new System.Windows.Forms.Label();
        this.cmbKind = new System.Windows.Forms.ComboBox();
        this.lblUnit = new System.Windows.Forms.Label();
        this.cmbUnit = new System.Windows.Forms.ComboBox();
        this.lblConstruction = new System.Windows.Forms.Label();
        this.txtConstruction = new System.Windows.Forms.TextBox();
        this.btnSelectConstruction = new System.Windows.Forms.Button();
        this.gbWeight = new System.Windows.Forms.GroupBox();
        this.lblGrossWeight = new System.Windows.Forms.Label();
        this.txtGrossWeight = new System.Windows.Forms.TextBox();
        this.lblTare = new System.Windows.Forms.Label();
        this.txtTare = new System.Windows.Forms.TextBox();
        this.lblDeductWeight = new System.Windows.Forms.Label();
        this.txtDeductWeight = new System.Windows.Forms.TextBox();
        this.lblNetWeight = new System.Windows.Forms.Label();
        this.txtNetWeight = new System.Windows.Forms.TextBox();
        this.gbRemark = new System.Windows.Forms.GroupBox();
        this.lblRemark = new System.Windows.Forms.Label();
        this.txtRemark = new System.Windows.Forms.TextBox();
        this.btnCancel = new System.Windows.Forms.Button();
        this.btnSave = new System.Windows.Forms.Button();
        this.gbBase.SuspendLayout();
        this.gbWeight.SuspendLayout();
        this.gbRemark.SuspendLayout();
        this.SuspendLayout();
        // 
        // gbBase
        // 
        this.gbBase.Controls.Add(this.lblPlateNumber);
        this.gbBase.Controls.Add(this.txtPlateNumber);
        this.gbBase.Controls.Add(this.btnPlateNumber);
        this.gbBase.Controls.Add(this.lblMaterial);
        this.gbBase.Controls.Add(this.cmbMaterial);
        this.gbBase.Controls.Add(this.lblKind);
        this.gbBase.Controls.Add(this.cmbKind);
        this.gbBase.Controls.Add(this.lblUnit);
        this.gbBase.Controls.Add(this.cmbUnit);
        this.gbBase.Controls.Add(this.lblConstruction);
        this.gbBase.Controls.Add(this.txtConstruction);
        this.gbBase.Controls.Add(this.btnSelectConstruction);
        this.gbBase.Location = new System.Drawing.Point(17, 21);
        this.gbBase.Name = "gbBase";
        this.gbBase.Size = new System.Drawing.Size(425, 248);
        this.gbBase.TabIndex = 0;
        this.gbBase.TabStop = false;
        this.gbBase.Text = "基本信息";
        // 
        // lblPlateNumber
        // 
        this.lblPlateNumber.AutoSize = true;
        this.lblPlateNumber.Location = new System.Drawing.Point(39, 41);
        this.lblPlateNumber.Name = "lblPlateNumber";
        this.lblPlateNumber.Size = new System.Drawing.Size(58, 21);
        this.lblPlateNumber.TabIndex = 0;
        this.lblPlateNumber.Text = "车牌号";
        // 
        // txtPlateNumber
        // 
        this.txtPlateNumber.Location = new System.Drawing.Point(106, 37);
        this.txtPlateNumber.MaxLength = 10;
        this.txtPlateNumber.Name = "txtPlateNumber";
        this.txtPlateNumber.Size = new System.Drawing.Size(206, 29);
        this.txtPlateNumber.TabIndex = 0;
        // 
        // btnPlateNumber
        // 
        this.btnPlateNumber.Location = new System.Drawing.Point(332, 36);
        this.btnPlateNumber.Name = "btnPlateNumber";
        this.btnPlateNumber.Size = new System.Drawing.Size(75, 31);
        this.btnPlateNumber.TabIndex = 0;
        this.btnPlateNumber.Text = "车牌号";
        this.btnPlateNumber.UseVisualStyleBackColor = true;
        // 
        // lblMaterial
        // 
        this.lblMaterial.AutoSize = true;
        this.lblMaterial.Location = new System.Drawing.Point(23, 81);
        this.lblMaterial.Name = "lblMaterial";
        this.lblMaterial.Size = new System.Drawing.Size(74, 21);
        this.lblMaterial.TabIndex = 0;
        this.lblMaterial.Text = "物料名称";
        // 
        // cmbMaterial
        // 
        this.cmbMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbMaterial.FormattingEnabled = true;
        this.cmbMaterial.Location = new System.Drawing.Point(106, 77);
        this.cmbMaterial.Name = "cmbMaterial";
        this.cmbMaterial.Size = new System.Drawing.Size(301, 29);
        this.cmbMaterial.TabIndex = 0;
        // 
        // lblKind
        // 
        this.lblKind.AutoSize = true;
        this.lblKind.Location = new System.Drawing.Point(23, 121);
        this.lblKind.Name = "lblKind";
        this.lblKind.Size = new System.Drawing.Size(74, 21);
        this.lblKind.TabIndex = 0;
        this.lblKind.Text = "规格型号";
        // 
        // cmbKind
        // 
        this.cmbKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbKind.FormattingEnabled = true;
        this.cmbKind.Location = new System.Drawing.Point(106, 117);
        this.cmbKind.Name = "cmbKind";
        this.cmbKind.Size = new System.Drawing.Size(301, 29);
        this.cmbKind.TabIndex = 0;
        // 
        // lblUnit
        // 
        this.lblUnit.AutoSize = true;
        this.lblUnit.Location = new System.Drawing.Point(23, 161);
        this.lblUnit.Name = "lblUnit";
        this.lblUnit.Size = new System.Drawing.Size(74, 21);
        this.lblUnit.TabIndex = 0;
        this.lblUnit.Text = "单位名称";
        // 
        // cmbUnit
        // 
        this.cmbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbUnit.FormattingEnabled = true;
        this.cmbUnit.Location = new System.Drawing.Point(106, 157);
        this.cmbUnit.Name = "cmbUnit";
        this.cmbUnit.Size = new System.Drawing.Size(301, 29);
        this.cmbUnit.TabIndex = 0;
        // 
        // lblConstruction
        // 
        this.lblConstruction.AutoSize = true;
        this.lblConstruction.Location = new System.Drawing.Point(23, 201);
        this.lblConstruction.Name = "lblConstruction";
        this.lblConstruction.Size = new System.Drawing.Size(74, 21);
        this.lblConstruction.TabIndex = 0;
        this.lblConstruction.Text = "施工段落";
        this.lblConstruction.Visible = false;
        // 
        // txtConstruction
        // 
        this.txtConstruction.Enabled = false;
        this.txtConstruction.Location = new System.Drawing.Point(106, 197);
        this.txtConstruction.Name = "txtConstruction";
        this.txtConstruction.Size = new System.Drawing.Size(253, 29);
        this.txtConstruction.TabIndex = 0;
        this.txtConstruction.Visible = false;
        // 
        // btnSelectConstruction
        // 
        this.btnSelectConstruction.Location = new System.Drawing.Point(366, 198);
        this.btnSelectConstruction.Name = "btnSelectConstruction";
        this.btnSelectConstruction.Size = new System.Drawing.Size(41, 29);
        this.btnSelectConstruction.TabIndex = 0;
        this.btnSelectConstruction.Text = "…";
        this.btnSelectConstruction.UseVisualStyleBackColor = true;
        this.btnSelectConstruction.Visible = false;
        // 
        // gbWeight
        // 
        this.gbWeight.Controls.Add(this.lblGrossWeight);
        this.gbWeight.Controls.Add(this.txtGrossWeight);
        this.gbWeight.Controls.Add(this.lblTare);
        this.gbWeight.Controls.Add(this.txtTare);
        this.gbWeight.Controls.Add(this.lblDeductWeight);
        this.gbWeight.Controls.Add(this.txtDeductWeight);
        this.gbWeight.Controls.Add(this.lblNetWeight);
        this.gbWeight.Controls.Add(this.txtNetWeight);
        this.gbWeight.Location = new System.Drawing.Point(448, 21);
        this.gbWeight.Name = "gbWeight";
        this.gbWeight.Size = new System.Drawing.Size(307, 248);
        this.gbWeight.TabIndex = 0;
        this.gbWeight.TabStop = false;
        this.gbWeight.Text = "重量信息";
        // 
        // lblGrossWeight
        // 
        this.lblGrossWeight.AutoSize = true;
        this.lblGrossWeight.Location = new System.Drawing.Point(51, 41);
        this.lblGrossWeight.Name = "lblGrossWeight";
        this.lblGrossWeight.Size = new System.Drawing.Size(42, 21);
        this.lblGrossWeight.TabIndex = 0;
        this.lblGrossWeight.Text = "毛重";
        // 
        // txtGrossWeight
        // 
        this.txtGrossWeight.Enabled = false;
        this.txtGrossWeight.Location = new System.Drawing.Point(98, 37);
        this.txtGrossWeight.Name = "txtGrossWeight";
        this.txtGrossWeight.Size = new System.Drawing.Size(170, 29);
        this.txtGrossWeight.TabIndex = 0;
        this.txtGrossWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // lblTare
        // 
        this.lblTare.AutoSize = true;
        this.lblTare.Location = new System.Drawing.Point(51, 76);
        this.lblTare.Name = "lblTare";
        this.lblTare.Size = new System.Drawing.Size(42, 21);
        this.lblTare.TabIndex = 0;
        this.lblTare.Text = "皮重";
        // 
        // txtTare
        // 
        this.txtTare.Enabled = false;
        this.txtTare.Location = new System.Drawing.Point(98, 72);
        this.txtTare.Name = "txtTare";
        this.txtTare.Size = new System.Drawing.Size(170, 29);
        this.txtTare.TabIndex = 0;
        this.txtTare.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // lblDeductWeight
        // 
        this.lblDeductWeight.AutoSize = true;
        this.lblDeductWeight.Location = new System.Drawing.Point(51, 111);
        this.lblDeductWeight.Name = "lblDeductWeight";
        this.lblDeductWeight.Size = new System.Drawing.Size(42, 21);
        this.lblDeductWeight.TabIndex = 0;
        this.lblDeductWeight.Text = "扣重";
        // 
        // txtDeductWeight
        // 
        this.txtDeductWeight.Location = new System.Drawing.Point(98, 107);
        this.txtDeductWeight.Name = "txtDeductWeight";
        this.txtDeductWeight.Size = new System.Drawing.Size(170, 29);
        this.txtDeductWeight.TabIndex = 0;
        this.txtDeductWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // lblNetWeight
        // 
        this.lblNetWeight.AutoSize = true;
        this.lblNetWeight.Location = new System.Drawing.Point(51, 146);
        this.lblNetWeight.Name = "lblNetWeight";
        this.lblNetWeight.Size = new System.Drawing.Size(42, 21);
        this.lblNetWeight.TabIndex = 0;
        this.lblNetWeight.Text = "净重";
        // 
        // txtNetWeight
        // 
        this.txtNetWeight.Enabled = false;
        this.txtNetWeight.Location = new System.Drawing.Point(98, 142);
        this.txtNetWeight.Name = "txtNetWeight";
        this.txtNetWeight.Size = new System.Drawing.Size(170, 29);
        this.txtNetWeight.TabIndex = 0;
        this.txtNetWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // gbRemark
        // 
        this.gbRemark.Controls.Add(this.lblRemark);
        this.gbRemark.Controls.Add(this.txtRemark);
        this.gbRemark.Location = new System.Drawing.Point(17, 281);
        this.gbRemark.Name = "gbRemark";
        this.gbRemark.Size = new System.Drawing.Size(738, 76);
        this.gbRemark.TabIndex = 0;
        this.gbRemark.TabStop = false;
        this.gbRemark.Text = "备注信息";
        // 
        // lblRemark
        // 
        this.lblRemark.AutoSize = true;
        this.lblRemark.Location = new System.Drawing.Point(53, 32);
        this.lblRemark.Name = "lblRemark";
        this.lblRemark.Size = new System.Drawing.Size(42, 21);
        this.lblRemark.TabIndex = 0;
        this.lblRemark.Text = "备注";
        // 
        // txtRemark
        // 
        this.txtRemark.Location = new System.Drawing.Point(106, 29);
        this.txtRemark.Name = "txtRemark";
        this.txtRemark.Size = new System.Drawing.Size(613, 29);
        this.txtRemark.TabIndex = 0;
        // 
        // btnCancel
        // 
        this.btnCancel.Location = new System.Drawing.Point(539, 372);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(100, 33);
        this.btnCancel.TabIndex = 0;
        this.btnCancel.Text = "取消";
        this.btnCancel.UseVisualStyleBackColor = true;
        // 
        // btnSave
        // 
        this.btnSave.Location = new System.Drawing.Point(655, 372);
        this.btnSave.Name = "btnSave";
        this.btnSave.Size = new System.Drawing.Size(100, 33);
        this.btnSave.TabIndex = 0;
        this.btnSave.Text = "保存";
        this.btnSave.UseVisualStyleBackColor = true;
        // 
        // FrmEditDeliveryCompleted
        // 
        this.AcceptButton = this.btnSave;
        this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(771, 437);
        this.Controls.Add(this.gbBase);
        this.Controls.Add(this.gbWeight);
        this.Controls.Add(this.gbRemark);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnSave);
        this.Font = new System.Drawing.Font("微软雅黑", 12F);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = GaltaTra.Properties.Resources.Icon;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FrmEditDeliveryCompleted";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "发料修改";
        this.gbBase.ResumeLayout(false);
        this.gbBase.PerformLayout();
        this.gbWeight.ResumeLayout(false);
        this.gbWeight.PerformLayout();
        this.gbRemark.ResumeLayout(false);
        this.gbRemark.PerformLayout();
        this.ResumeLayout(false);
    }

    private System.Windows.Forms.GroupBox gbBase;
    private System.Windows.Forms.Label lblPlateNumber;
    private System.Windows.Forms.TextBox txtPlateNumber;
    private System.Windows.Forms.Button btnPlateNumber;
    private System.Windows.Forms.Label lblMaterial;
    private System.Windows.Forms.ComboBox cmbMaterial;
    private System.Windows.Forms.Label lblKind;
    private System.Windows.Forms.ComboBox cmbKind;
    private System.Windows.Forms.Label lblUnit;
    private System.Windows.Forms.ComboBox cmbUnit;
    private System.Windows.Forms.Label lblConstruction;
    private System.Windows.Forms.TextBox txtConstruction;
    private System.Windows.Forms.Button btnSelectConstruction;
    private System.Windows.Forms.GroupBox gbWeight;
    private System.Windows.Forms.Label lblGrossWeight;
    private System.Windows.Forms.TextBox txtGrossWeight;
    private System.Windows.Forms.Label lblTare;
    private System.Windows.Forms.TextBox txtTare;
    private System.Windows.Forms.Label lblDeductWeight;
    private System.Windows.Forms.TextBox txtDeductWeight;
    private System.Windows.Forms.Label lblNetWeight;
    private System.Windows.Forms.TextBox txtNetWeight;
    private System.Windows.Forms.GroupBox gbRemark;
    private System.Windows.Forms.Label lblRemark;
    private System.Windows.Forms.TextBox txtRemark;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnSave;
}
