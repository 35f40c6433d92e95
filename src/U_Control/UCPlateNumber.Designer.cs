namespace GaltaTra.U_Control;

partial class UCPlateNumber
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.cmbPlateNumber = new System.Windows.Forms.ComboBox();
        this.btnRecognition = new System.Windows.Forms.Button();
        this.btnSelectPlateNumber = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // cmbPlateNumber
        // 
        this.cmbPlateNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
        this.cmbPlateNumber.FormattingEnabled = true;
        this.cmbPlateNumber.Location = new System.Drawing.Point(1, 2);
        this.cmbPlateNumber.Name = "cmbPlateNumber";
        this.cmbPlateNumber.Size = new System.Drawing.Size(101, 29);
        this.cmbPlateNumber.TabIndex = 0;
        this.cmbPlateNumber.TabStop = false;
        // 
        // btnRecognition
        // 
        this.btnRecognition.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.btnRecognition.Location = new System.Drawing.Point(167, 1);
        this.btnRecognition.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.btnRecognition.Name = "btnRecognition";
        this.btnRecognition.Size = new System.Drawing.Size(58, 30);
        this.btnRecognition.TabIndex = 0;
        this.btnRecognition.TabStop = false;
        this.btnRecognition.Text = "识别";
        this.btnRecognition.UseVisualStyleBackColor = true;
        this.btnRecognition.Visible = false;
        // 
        // btnSelectPlateNumber
        // 
        this.btnSelectPlateNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.btnSelectPlateNumber.Location = new System.Drawing.Point(107, 1);
        this.btnSelectPlateNumber.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
        this.btnSelectPlateNumber.Name = "btnSelectPlateNumber";
        this.btnSelectPlateNumber.Size = new System.Drawing.Size(58, 30);
        this.btnSelectPlateNumber.TabIndex = 0;
        this.btnSelectPlateNumber.TabStop = false;
        this.btnSelectPlateNumber.Text = "车牌";
        this.btnSelectPlateNumber.UseVisualStyleBackColor = true;
        // 
        // UCPlateNumber
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.cmbPlateNumber);
        this.Controls.Add(this.btnRecognition);
        this.Controls.Add(this.btnSelectPlateNumber);
        this.Font = new System.Drawing.Font("微软雅黑", 12F);
        this.Name = "UCPlateNumber";
        this.Size = new System.Drawing.Size(227, 33);
        this.ResumeLayout(false);
    }

    private System.Windows.Forms.ComboBox cmbPlateNumber;
    private System.Windows.Forms.Button btnRecognition;
    private System.Windows.Forms.Button btnSelectPlateNumber;
}
