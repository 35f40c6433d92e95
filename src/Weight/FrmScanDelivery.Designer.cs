namespace GaltaTra.Weight
{
    partial class FrmScanDelivery
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            picScan = new PictureBox();
            picImage = new PictureBox();
            btnScan = new Button();
            btnUpload = new Button();
            btnSave = new Button();
            ((System.ComponentModel.ISupportInitialize)picScan).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picImage).BeginInit();
            SuspendLayout();
            // 
            // picScan
            // 
            picScan.BackColor = SystemColors.ActiveBorder;
            picScan.Location = new Point(12, 10);
            picScan.Name = "picScan";
            picScan.Size = new Size(670, 520);
            picScan.TabIndex = 0;
            picScan.TabStop = false;
            // 
            // picImage
            // 
            picImage.BackColor = SystemColors.ActiveBorder;
            picImage.Location = new Point(700, 10);
            picImage.Name = "picImage";
            picImage.Size = new Size(670, 520);
            picImage.SizeMode = PictureBoxSizeMode.StretchImage;
            picImage.TabIndex = 0;
            picImage.TabStop = false;
            // 
            // btnScan
            // 
            btnScan.Location = new Point(582, 556);
            btnScan.Name = "btnScan";
            btnScan.Size = new Size(100, 40);
            btnScan.TabIndex = 0;
            btnScan.Text = "拍照";
            btnScan.UseVisualStyleBackColor = true;
            // 
            // btnUpload
            // 
            btnUpload.Location = new Point(1154, 556);
            btnUpload.Name = "btnUpload";
            btnUpload.Size = new Size(100, 40);
            btnUpload.TabIndex = 0;
            btnUpload.Text = "上传";
            btnUpload.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            btnSave.Location = new Point(1270, 556);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(100, 40);
            btnSave.TabIndex = 0;
            btnSave.Text = "保存";
            btnSave.UseVisualStyleBackColor = true;
            // 
            // FrmScanDelivery
            // 
            AutoScaleDimensions = new SizeF(10F, 21F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1384, 661);
            ControlBox = false;
            Controls.Add(btnUpload);
            Controls.Add(picScan);
            Controls.Add(picImage);
            Controls.Add(btnScan);
            Controls.Add(btnSave);
            Font = new Font("微软雅黑", 12F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Name = "FrmScanDelivery";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "发货单拍照";
            ((System.ComponentModel.ISupportInitialize)picScan).EndInit();
            ((System.ComponentModel.ISupportInitialize)picImage).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private PictureBox picScan;
        private PictureBox picImage;
        private Button btnScan;
        private Button btnUpload;
        private Button btnSave;
    }
}
