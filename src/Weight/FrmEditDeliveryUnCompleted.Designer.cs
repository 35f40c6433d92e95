namespace GaltaTra.Weight;

partial class FrmEditDeliveryUnCompleted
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

    #region Windows Form Designer generated code
    private void InitializeComponent()
    {
        lblPlateNumber = new Label();
        txtPlateNumber = new TextBox();
        btnPlateNumber = new Button();
        lblMaterial = new Label();
        cmbMaterial = new ComboBox();
        lblKind = new Label();
        cmbKind = new ComboBox();
        lblUnit = new Label();
        cmbUnit = new ComboBox();
        lblWeight = new Label();
        txtWeight = new TextBox();
        lblDeductWeight = new Label();
        txtDeductWeight = new TextBox();
        lblDeductionMode = new Label();
        lblConstruction = new Label();
        txtConstruction = new TextBox();
        btnSelectConstruction = new Button();
        lblRemark = new Label();
        txtRemark = new TextBox();
        btnCancel = new Button();
        btnSave = new Button();
        SuspendLayout();
        // 
        // lblPlateNumber
        // 
        lblPlateNumber.AutoSize = true;
        lblPlateNumber.Location = new Point(51, 28);
        lblPlateNumber.Name = "lblPlateNumber";
        lblPlateNumber.Size = new Size(58, 21);
        lblPlateNumber.TabIndex = 0;
        lblPlateNumber.Text = "车牌号";
        // 
        // txtPlateNumber
        // 
        txtPlateNumber.Location = new Point(118, 24);
        txtPlateNumber.MaxLength = 10;
        txtPlateNumber.Name = "txtPlateNumber";
        txtPlateNumber.Size = new Size(150, 29);
        txtPlateNumber.TabIndex = 0;
        // 
        // btnPlateNumber
        // 
        btnPlateNumber.Location = new Point(285, 23);
        btnPlateNumber.Name = "btnPlateNumber";
        btnPlateNumber.Size = new Size(75, 31);
        btnPlateNumber.TabIndex = 0;
        btnPlateNumber.Text = "车牌号";
        btnPlateNumber.UseVisualStyleBackColor = true;
        // 
        // lblMaterial
        // 
        lblMaterial.AutoSize = true;
        lblMaterial.Location = new Point(35, 63);
        lblMaterial.Name = "lblMaterial";
        lblMaterial.Size = new Size(74, 21);
        lblMaterial.TabIndex = 0;
        lblMaterial.Text = "物料名称";
        // 
        // cmbMaterial
        // 
        cmbMaterial.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbMaterial.FormattingEnabled = true;
        cmbMaterial.Location = new Point(118, 59);
        cmbMaterial.Name = "cmbMaterial";
        cmbMaterial.Size = new Size(241, 29);
        cmbMaterial.TabIndex = 0;
        // 
        // lblKind
        // 
        lblKind.AutoSize = true;
        lblKind.Location = new Point(35, 98);
        lblKind.Name = "lblKind";
        lblKind.Size = new Size(74, 21);
        lblKind.TabIndex = 0;
        lblKind.Text = "规格型号";
        // 
        // cmbKind
        // 
        cmbKind.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbKind.FormattingEnabled = true;
        cmbKind.Location = new Point(118, 94);
        cmbKind.Name = "cmbKind";
        cmbKind.Size = new Size(241, 29);
        cmbKind.TabIndex = 0;
        // 
        // lblUnit
        // 
        lblUnit.AutoSize = true;
        lblUnit.Location = new Point(35, 133);
        lblUnit.Name = "lblUnit";
        lblUnit.Size = new Size(74, 21);
        lblUnit.TabIndex = 0;
        lblUnit.Text = "单位名称";
        // 
        // cmbUnit
        // 
        cmbUnit.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbUnit.FormattingEnabled = true;
        cmbUnit.Location = new Point(118, 129);
        cmbUnit.Name = "cmbUnit";
        cmbUnit.Size = new Size(241, 29);
        cmbUnit.TabIndex = 0;
        // 
        // lblWeight
        // 
        lblWeight.AutoSize = true;
        lblWeight.Location = new Point(67, 168);
        lblWeight.Name = "lblWeight";
        lblWeight.Size = new Size(42, 21);
        lblWeight.TabIndex = 0;
        lblWeight.Text = "皮重";
        // 
        // txtWeight
        // 
        txtWeight.Enabled = false;
        txtWeight.Location = new Point(118, 164);
        txtWeight.Name = "txtWeight";
        txtWeight.Size = new Size(241, 29);
        txtWeight.TabIndex = 0;
        txtWeight.TextAlign = HorizontalAlignment.Right;
        // 
        // lblDeductWeight
        // 
        lblDeductWeight.AutoSize = true;
        lblDeductWeight.Location = new Point(35, 203);
        lblDeductWeight.Name = "lblDeductWeight";
        lblDeductWeight.Size = new Size(74, 21);
        lblDeductWeight.TabIndex = 0;
        lblDeductWeight.Text = "扣吨重量";
        // 
        // txtDeductWeight
        // 
        txtDeductWeight.Location = new Point(118, 199);
        txtDeductWeight.Name = "txtDeductWeight";
        txtDeductWeight.Size = new Size(149, 29);
        txtDeductWeight.TabIndex = 0;
        txtDeductWeight.TextAlign = HorizontalAlignment.Right;
        // 
        // lblDeductionMode
        // 
        lblDeductionMode.AutoSize = true;
        lblDeductionMode.Location = new Point(274, 203);
        lblDeductionMode.Name = "lblDeductionMode";
        lblDeductionMode.Size = new Size(74, 21);
        lblDeductionMode.TabIndex = 0;
        lblDeductionMode.Text = "普通扣重";
        // 
        // lblConstruction
        // 
        lblConstruction.AutoSize = true;
        lblConstruction.Location = new Point(35, 241);
        lblConstruction.Name = "lblConstruction";
        lblConstruction.Size = new Size(74, 21);
        lblConstruction.TabIndex = 0;
        lblConstruction.Text = "施工段落";
        lblConstruction.Visible = false;
        // 
        // txtConstruction
        // 
        txtConstruction.Enabled = false;
        txtConstruction.Location = new Point(118, 238);
        txtConstruction.Name = "txtConstruction";
        txtConstruction.Size = new Size(193, 29);
        txtConstruction.TabIndex = 0;
        txtConstruction.Visible = false;
        // 
        // btnSelectConstruction
        // 
        btnSelectConstruction.Location = new Point(318, 238);
        btnSelectConstruction.Name = "btnSelectConstruction";
        btnSelectConstruction.Size = new Size(41, 29);
        btnSelectConstruction.TabIndex = 0;
        btnSelectConstruction.Text = "…";
        btnSelectConstruction.UseVisualStyleBackColor = true;
        btnSelectConstruction.Visible = false;
        // 
        // lblRemark
        // 
        lblRemark.AutoSize = true;
        lblRemark.Location = new Point(67, 280);
        lblRemark.Name = "lblRemark";
        lblRemark.Size = new Size(42, 21);
        lblRemark.TabIndex = 0;
        lblRemark.Text = "备注";
        // 
        // txtRemark
        // 
        txtRemark.Location = new Point(118, 277);
        txtRemark.Multiline = true;
        txtRemark.Name = "txtRemark";
        txtRemark.Size = new Size(241, 62);
        txtRemark.TabIndex = 0;
        // 
        // btnCancel
        // 
        btnCancel.DialogResult = DialogResult.Cancel;
        btnCancel.Location = new Point(143, 360);
        btnCancel.Name = "btnCancel";
        btnCancel.Size = new Size(100, 33);
        btnCancel.TabIndex = 0;
        btnCancel.Text = "取消";
        btnCancel.UseVisualStyleBackColor = true;
        // 
        // btnSave
        // 
        btnSave.Location = new Point(259, 360);
        btnSave.Name = "btnSave";
        btnSave.Size = new Size(100, 33);
        btnSave.TabIndex = 0;
        btnSave.Text = "保存";
        btnSave.UseVisualStyleBackColor = true;
        // 
        // FrmEditDeliveryUnCompleted
        // 
        AcceptButton = btnSave;
        AutoScaleDimensions = new SizeF(10F, 21F);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = btnCancel;
        ClientSize = new Size(412, 414);
        Controls.Add(lblRemark);
        Controls.Add(txtRemark);
        Controls.Add(lblPlateNumber);
        Controls.Add(txtPlateNumber);
        Controls.Add(btnPlateNumber);
        Controls.Add(lblMaterial);
        Controls.Add(cmbMaterial);
        Controls.Add(lblKind);
        Controls.Add(cmbKind);
        Controls.Add(lblUnit);
        Controls.Add(cmbUnit);
        Controls.Add(lblWeight);
        Controls.Add(txtWeight);
        Controls.Add(lblDeductWeight);
        Controls.Add(txtDeductWeight);
        Controls.Add(lblDeductionMode);
        Controls.Add(lblConstruction);
        Controls.Add(txtConstruction);
        Controls.Add(btnSelectConstruction);
        Controls.Add(btnCancel);
        Controls.Add(btnSave);
        Font = new Font("微软雅黑", 12F);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        Icon = Properties.Resources.Icon;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "FrmEditDeliveryUnCompleted";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "发料入场数据修改";
        ResumeLayout(false);
        PerformLayout();
    }
    #endregion

    private Label lblPlateNumber;
    private TextBox txtPlateNumber;
    private Button btnPlateNumber;
    private Label lblMaterial;
    private ComboBox cmbMaterial;
    private Label lblKind;
    private ComboBox cmbKind;
    private Label lblUnit;
    private ComboBox cmbUnit;
    private Label lblWeight;
    private TextBox txtWeight;
    private Label lblDeductWeight;
    private TextBox txtDeductWeight;
    private Label lblDeductionMode;
    private Label lblConstruction;
    private TextBox txtConstruction;
    private Button btnSelectConstruction;
    private Label lblRemark;
    private TextBox txtRemark;
    private Button btnCancel;
    private Button btnSave;
}
