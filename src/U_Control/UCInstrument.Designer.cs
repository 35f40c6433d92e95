namespace GaltaTra.U_Control;

partial class UCInstrument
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
        this.lblWeight = new System.Windows.Forms.Label();
        this.SuspendLayout();
        // 
        // lblWeight
        // 
        this.lblWeight.BackColor = System.Drawing.Color.Black;
        this.lblWeight.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblWeight.Font = new System.Drawing.Font("微软雅黑", 40F);
        this.lblWeight.ForeColor = System.Drawing.Color.Red;
        this.lblWeight.Location = new System.Drawing.Point(0, 0);
        this.lblWeight.Margin = new System.Windows.Forms.Padding(2);
        this.lblWeight.Name = "lblWeight";
        this.lblWeight.Size = new System.Drawing.Size(260, 75);
        this.lblWeight.TabIndex = 2;
        this.lblWeight.Text = "0.00";
        this.lblWeight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // UCInstrument
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.lblWeight);
        this.Font = new System.Drawing.Font("微软雅黑", 12F);
        this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
        this.Name = "UCInstrument";
        this.Size = new System.Drawing.Size(260, 75);
        this.ResumeLayout(false);
    }

    private System.Windows.Forms.Label lblWeight;
}
