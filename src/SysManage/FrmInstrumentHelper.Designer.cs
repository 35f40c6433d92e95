namespace GaltaTra.SysManage
{
    partial class FrmInstrumentHelper
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbInstrument;
        private System.Windows.Forms.Label lblPortName;
        private System.Windows.Forms.ComboBox cmbPortName;
        private System.Windows.Forms.Label lblBaudRate;
        private System.Windows.Forms.ComboBox cmbBaudRate;
        private System.Windows.Forms.Label lblParity;
        private System.Windows.Forms.ComboBox cmbParity;
        private System.Windows.Forms.Label lblDataBits;
        private System.Windows.Forms.ComboBox cmbDataBits;
        private System.Windows.Forms.Label lblStopBits;
        private System.Windows.Forms.ComboBox cmbStopBits;
        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.TextBox txtNumber;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnAnalysis;

        /// <summary>
        ///  Clean up any resources being used.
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

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbInstrument = new System.Windows.Forms.GroupBox();
            this.lblPortName = new System.Windows.Forms.Label();
            this.cmbPortName = new System.Windows.Forms.ComboBox();
            this.lblBaudRate = new System.Windows.Forms.Label();
            this.cmbBaudRate = new System.Windows.Forms.ComboBox();
            this.lblParity = new System.Windows.Forms.Label();
            this.cmbParity = new System.Windows.Forms.ComboBox();
            this.lblDataBits = new System.Windows.Forms.Label();
            this.cmbDataBits = new System.Windows.Forms.ComboBox();
            this.lblStopBits = new System.Windows.Forms.Label();
            this.cmbStopBits = new System.Windows.Forms.ComboBox();
            this.lblNumber = new System.Windows.Forms.Label();
            this.txtNumber = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAnalysis = new System.Windows.Forms.Button();
            this.gbInstrument.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbInstrument
            // 
            this.gbInstrument.Controls.Add(this.lblPortName);
            this.gbInstrument.Controls.Add(this.cmbPortName);
            this.gbInstrument.Controls.Add(this.lblBaudRate);
            this.gbInstrument.Controls.Add(this.cmbBaudRate);
            this.gbInstrument.Controls.Add(this.lblParity);
            this.gbInstrument.Controls.Add(this.cmbParity);
            this.gbInstrument.Controls.Add(this.lblDataBits);
            this.gbInstrument.Controls.Add(this.cmbDataBits);
            this.gbInstrument.Controls.Add(this.lblStopBits);
            this.gbInstrument.Controls.Add(this.cmbStopBits);
            this.gbInstrument.Controls.Add(this.lblNumber);
            this.gbInstrument.Controls.Add(this.txtNumber);
            this.gbInstrument.Location = new System.Drawing.Point(27, 20);
            this.gbInstrument.Margin = new System.Windows.Forms.Padding(0);
            this.gbInstrument.Name = "gbInstrument";
            this.gbInstrument.Padding = new System.Windows.Forms.Padding(0);
            this.gbInstrument.Size = new System.Drawing.Size(452, 251);
            this.gbInstrument.TabIndex = 0;
            this.gbInstrument.TabStop = false;
            this.gbInstrument.Text = "称重仪表";
            // 
            // lblPortName
            // 
            this.lblPortName.AutoSize = true;
            this.lblPortName.Location = new System.Drawing.Point(43, 51);
            this.lblPortName.Margin = new System.Windows.Forms.Padding(0);
            this.lblPortName.Name = "lblPortName";
            this.lblPortName.Size = new System.Drawing.Size(42, 21);
            this.lblPortName.TabIndex = 0;
            this.lblPortName.Text = "串口";
            // 
            // cmbPortName
            // 
            this.cmbPortName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPortName.FormattingEnabled = true;
            this.cmbPortName.Location = new System.Drawing.Point(91, 47);
            this.cmbPortName.Name = "cmbPortName";
            this.cmbPortName.Size = new System.Drawing.Size(121, 29);
            this.cmbPortName.TabIndex = 0;
            // 
            // lblBaudRate
            // 
            this.lblBaudRate.AutoSize = true;
            this.lblBaudRate.Location = new System.Drawing.Point(27, 87);
            this.lblBaudRate.Margin = new System.Windows.Forms.Padding(0);
            this.lblBaudRate.Name = "lblBaudRate";
            this.lblBaudRate.Size = new System.Drawing.Size(58, 21);
            this.lblBaudRate.TabIndex = 0;
            this.lblBaudRate.Text = "波特率";
            // 
            // cmbBaudRate
            // 
            this.cmbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudRate.FormattingEnabled = true;
            this.cmbBaudRate.Items.AddRange(new object[] {
            "100",
            "300",
            "600",
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "38400",
            "56000",
            "57600",
            "115200",
            "128000",
            "256000"});
            this.cmbBaudRate.Location = new System.Drawing.Point(91, 83);
            this.cmbBaudRate.Name = "cmbBaudRate";
            this.cmbBaudRate.Size = new System.Drawing.Size(121, 29);
            this.cmbBaudRate.TabIndex = 0;
            // 
            // lblParity
            // 
            this.lblParity.AutoSize = true;
            this.lblParity.Location = new System.Drawing.Point(27, 126);
            this.lblParity.Margin = new System.Windows.Forms.Padding(0);
            this.lblParity.Name = "lblParity";
            this.lblParity.Size = new System.Drawing.Size(58, 21);
            this.lblParity.TabIndex = 0;
            this.lblParity.Text = "校验位";
            // 
            // cmbParity
            // 
            this.cmbParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParity.FormattingEnabled = true;
            this.cmbParity.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even",
            "Mark",
            "Space"});
            this.cmbParity.Location = new System.Drawing.Point(91, 122);
            this.cmbParity.Name = "cmbParity";
            this.cmbParity.Size = new System.Drawing.Size(121, 29);
            this.cmbParity.TabIndex = 0;
            // 
            // lblDataBits
            // 
            this.lblDataBits.AutoSize = true;
            this.lblDataBits.Location = new System.Drawing.Point(27, 165);
            this.lblDataBits.Margin = new System.Windows.Forms.Padding(0);
            this.lblDataBits.Name = "lblDataBits";
            this.lblDataBits.Size = new System.Drawing.Size(58, 21);
            this.lblDataBits.TabIndex = 0;
            this.lblDataBits.Text = "数据位";
            // 
            // cmbDataBits
            // 
            this.cmbDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataBits.FormattingEnabled = true;
            this.cmbDataBits.Items.AddRange(new object[] {
            "5",
            "6",
            "7",
            "8"});
            this.cmbDataBits.Location = new System.Drawing.Point(91, 161);
            this.cmbDataBits.Name = "cmbDataBits";
            this.cmbDataBits.Size = new System.Drawing.Size(121, 29);
            this.cmbDataBits.TabIndex = 0;
            // 
            // lblStopBits
            // 
            this.lblStopBits.AutoSize = true;
            this.lblStopBits.Location = new System.Drawing.Point(27, 203);
            this.lblStopBits.Margin = new System.Windows.Forms.Padding(0);
            this.lblStopBits.Name = "lblStopBits";
            this.lblStopBits.Size = new System.Drawing.Size(58, 21);
            this.lblStopBits.TabIndex = 0;
            this.lblStopBits.Text = "停止位";
            // 
            // cmbStopBits
            // 
            this.cmbStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStopBits.FormattingEnabled = true;
            this.cmbStopBits.Items.AddRange(new object[] {
            "One",
            "Two",
            "OnePointFive"});
            this.cmbStopBits.Location = new System.Drawing.Point(91, 199);
            this.cmbStopBits.Name = "cmbStopBits";
            this.cmbStopBits.Size = new System.Drawing.Size(121, 29);
            this.cmbStopBits.TabIndex = 0;
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.lblNumber.Location = new System.Drawing.Point(239, 51);
            this.lblNumber.Margin = new System.Windows.Forms.Padding(0);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(74, 21);
            this.lblNumber.TabIndex = 0;
            this.lblNumber.Text = "仪表数字";
            // 
            // txtNumber
            // 
            this.txtNumber.Location = new System.Drawing.Point(316, 47);
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.Size = new System.Drawing.Size(108, 29);
            this.txtNumber.TabIndex = 0;
            this.txtNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(263, 302);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 33);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnAnalysis
            // 
            this.btnAnalysis.Location = new System.Drawing.Point(379, 302);
            this.btnAnalysis.Name = "btnAnalysis";
            this.btnAnalysis.Size = new System.Drawing.Size(100, 33);
            this.btnAnalysis.TabIndex = 0;
            this.btnAnalysis.Text = "检测";
            this.btnAnalysis.UseVisualStyleBackColor = true;
            // 
            // FrmInstrumentHelper
            // 
            this.AcceptButton = this.btnAnalysis;
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(512, 369);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAnalysis);
            this.Controls.Add(this.gbInstrument);
            this.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = global::GaltaTra.Properties.Resources.Icon;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmInstrumentHelper";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "仪表配置助手";
            this.gbInstrument.ResumeLayout(false);
            this.gbInstrument.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
