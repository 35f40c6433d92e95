namespace GaltaTra.Weight.MaterialChecker
{
    partial class FrmScan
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
            this.picScan = new System.Windows.Forms.PictureBox();
            this.picImage = new System.Windows.Forms.PictureBox();
            this.btnScan = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picScan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.SuspendLayout();
            // 
            // picScan
            // 
            this.picScan.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.picScan.Location = new System.Drawing.Point(12, 10);
            this.picScan.Name = "picScan";
            this.picScan.Size = new System.Drawing.Size(670, 520);
            this.picScan.TabIndex = 0;
            this.picScan.TabStop = false;
            // 
            // picImage
            // 
            this.picImage.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.picImage.Location = new System.Drawing.Point(700, 10);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(670, 520);
            this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picImage.TabIndex = 0;
            this.picImage.TabStop = false;
            // 
            // btnScan
            // 
            this.btnScan.Location = new System.Drawing.Point(582, 556);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(100, 40);
            this.btnScan.TabIndex = 0;
            this.btnScan.Text = "拍照";
            this.btnScan.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(1270, 556);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 40);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // FrmScan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1384, 661);
            this.ControlBox = false;
            this.Controls.Add(this.picScan);
            this.Controls.Add(this.picImage);
            this.Controls.Add(this.btnScan);
            this.Controls.Add(this.btnSave);
            this.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmScan";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "请检合格证拍照";
            ((System.ComponentModel.ISupportInitialize)(this.picScan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox picScan;
        private System.Windows.Forms.PictureBox picImage;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnScan;
    }
}
