namespace GaltaTra.Report
{
    partial class FrmReceivings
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
            this.components = new System.ComponentModel.Container();
            this.gbMain = new System.Windows.Forms.GroupBox();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.txtPlateNumber = new System.Windows.Forms.TextBox();
            this.lblPlateNumber = new System.Windows.Forms.Label();
            this.cmbKind = new System.Windows.Forms.ComboBox();
            this.lblKind = new System.Windows.Forms.Label();
            this.cmbMaterial = new System.Windows.Forms.ComboBox();
            this.lblMaterial = new System.Windows.Forms.Label();
            this.cmbUnit = new System.Windows.Forms.ComboBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.timeEnd = new System.Windows.Forms.DateTimePicker();
            this.lblTimeRangeTo = new System.Windows.Forms.Label();
            this.timeStart = new System.Windows.Forms.DateTimePicker();
            this.lblTimeRange = new System.Windows.Forms.Label();
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnModify = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.btnReprint = new System.Windows.Forms.ToolStripMenuItem();
            this.btnImages = new System.Windows.Forms.ToolStripMenuItem();
            this.clmId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPlateNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmMaterial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmKind = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmGrossWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTareWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDeductWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmNetWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDeliveryWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmVolume = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmGrossWeightTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTareWeightTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPartner = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmGrossWeightOper = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTareWeightOper = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbMain
            // 
            this.gbMain.Controls.Add(this.btnExport);
            this.gbMain.Controls.Add(this.btnQuery);
            this.gbMain.Controls.Add(this.txtPlateNumber);
            this.gbMain.Controls.Add(this.lblPlateNumber);
            this.gbMain.Controls.Add(this.cmbKind);
            this.gbMain.Controls.Add(this.lblKind);
            this.gbMain.Controls.Add(this.cmbMaterial);
            this.gbMain.Controls.Add(this.lblMaterial);
            this.gbMain.Controls.Add(this.cmbUnit);
            this.gbMain.Controls.Add(this.lblUnit);
            this.gbMain.Controls.Add(this.timeEnd);
            this.gbMain.Controls.Add(this.lblTimeRangeTo);
            this.gbMain.Controls.Add(this.timeStart);
            this.gbMain.Controls.Add(this.lblTimeRange);
            this.gbMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbMain.Location = new System.Drawing.Point(0, 0);
            this.gbMain.Name = "gbMain";
            this.gbMain.Size = new System.Drawing.Size(1184, 115);
            this.gbMain.TabIndex = 0;
            this.gbMain.TabStop = false;
            this.gbMain.Text = "条件筛选";
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(920, 68);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 30);
            this.btnExport.TabIndex = 16;
            this.btnExport.Text = "导出";
            this.btnExport.UseVisualStyleBackColor = true;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(832, 68);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 30);
            this.btnQuery.TabIndex = 0;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            // 
            // txtPlateNumber
            // 
            this.txtPlateNumber.Location = new System.Drawing.Point(593, 70);
            this.txtPlateNumber.Name = "txtPlateNumber";
            this.txtPlateNumber.Size = new System.Drawing.Size(154, 27);
            this.txtPlateNumber.TabIndex = 0;
            // 
            // lblPlateNumber
            // 
            this.lblPlateNumber.AutoSize = true;
            this.lblPlateNumber.Location = new System.Drawing.Point(518, 73);
            this.lblPlateNumber.Name = "lblPlateNumber";
            this.lblPlateNumber.Size = new System.Drawing.Size(54, 20);
            this.lblPlateNumber.TabIndex = 0;
            this.lblPlateNumber.Text = "车牌号";
            // 
            // cmbKind
            // 
            this.cmbKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKind.FormattingEnabled = true;
            this.cmbKind.IntegralHeight = false;
            this.cmbKind.Location = new System.Drawing.Point(832, 27);
            this.cmbKind.MaxDropDownItems = 10;
            this.cmbKind.Name = "cmbKind";
            this.cmbKind.Size = new System.Drawing.Size(163, 28);
            this.cmbKind.TabIndex = 12;
            // 
            // lblKind
            // 
            this.lblKind.AutoSize = true;
            this.lblKind.Location = new System.Drawing.Point(758, 31);
            this.lblKind.Name = "lblKind";
            this.lblKind.Size = new System.Drawing.Size(69, 20);
            this.lblKind.TabIndex = 11;
            this.lblKind.Text = "规格型号";
            // 
            // cmbMaterial
            // 
            this.cmbMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMaterial.FormattingEnabled = true;
            this.cmbMaterial.IntegralHeight = false;
            this.cmbMaterial.Location = new System.Drawing.Point(593, 27);
            this.cmbMaterial.MaxDropDownItems = 15;
            this.cmbMaterial.Name = "cmbMaterial";
            this.cmbMaterial.Size = new System.Drawing.Size(154, 28);
            this.cmbMaterial.TabIndex = 0;
            // 
            // lblMaterial
            // 
            this.lblMaterial.AutoSize = true;
            this.lblMaterial.Location = new System.Drawing.Point(518, 31);
            this.lblMaterial.Name = "lblMaterial";
            this.lblMaterial.Size = new System.Drawing.Size(69, 20);
            this.lblMaterial.TabIndex = 0;
            this.lblMaterial.Text = "物料名称";
            // 
            // cmbUnit
            // 
            this.cmbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnit.FormattingEnabled = true;
            this.cmbUnit.IntegralHeight = false;
            this.cmbUnit.Location = new System.Drawing.Point(122, 69);
            this.cmbUnit.MaxDropDownItems = 10;
            this.cmbUnit.Name = "cmbUnit";
            this.cmbUnit.Size = new System.Drawing.Size(371, 28);
            this.cmbUnit.TabIndex = 0;
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(44, 73);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(69, 20);
            this.lblUnit.TabIndex = 0;
            this.lblUnit.Text = "单位名称";
            // 
            // timeEnd
            // 
            this.timeEnd.CustomFormat = "yyyy-MM-dd HH:mm";
            this.timeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.timeEnd.Location = new System.Drawing.Point(323, 28);
            this.timeEnd.Name = "timeEnd";
            this.timeEnd.Size = new System.Drawing.Size(170, 27);
            this.timeEnd.TabIndex = 0;
            // 
            // lblTimeRangeTo
            // 
            this.lblTimeRangeTo.AutoSize = true;
            this.lblTimeRangeTo.Location = new System.Drawing.Point(296, 31);
            this.lblTimeRangeTo.Name = "lblTimeRangeTo";
            this.lblTimeRangeTo.Size = new System.Drawing.Size(24, 20);
            this.lblTimeRangeTo.TabIndex = 0;
            this.lblTimeRangeTo.Text = "至";
            // 
            // timeStart
            // 
            this.timeStart.CustomFormat = "yyyy-MM-dd HH:mm";
            this.timeStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.timeStart.Location = new System.Drawing.Point(122, 28);
            this.timeStart.Name = "timeStart";
            this.timeStart.Size = new System.Drawing.Size(170, 27);
            this.timeStart.TabIndex = 0;
            // 
            // lblTimeRange
            // 
            this.lblTimeRange.AutoSize = true;
            this.lblTimeRange.Location = new System.Drawing.Point(44, 31);
            this.lblTimeRange.Name = "lblTimeRange";
            this.lblTimeRange.Size = new System.Drawing.Size(69, 20);
            this.lblTimeRange.TabIndex = 0;
            this.lblTimeRange.Text = "日期时间";
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmId,
            this.clmNo,
            this.clmPlateNumber,
            this.clmMaterial,
            this.clmKind,
            this.clmUnit,
            this.clmGrossWeight,
            this.clmTareWeight,
            this.clmDeductWeight,
            this.clmNetWeight,
            this.clmDeliveryWeight,
            this.clmVolume,
            this.clmGrossWeightTime,
            this.clmTareWeightTime,
            this.clmPartner,
            this.clmGrossWeightOper,
            this.clmTareWeightOper,
            this.clmRemark});
            this.gridMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMain.Location = new System.Drawing.Point(0, 115);
            this.gridMain.MultiSelect = false;
            this.gridMain.Name = "gridMain";
            this.gridMain.ReadOnly = true;
            this.gridMain.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.gridMain.RowTemplate.Height = 23;
            this.gridMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridMain.Size = new System.Drawing.Size(1184, 446);
            this.gridMain.TabIndex = 0;
            // 
            // menu
            // 
            this.menu.Font = new System.Drawing.Font("微软雅黑", 11.25F);
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnModify,
            this.btnDelete,
            this.btnReprint,
            this.btnImages});
            this.menu.Name = "menu";
            this.menu.Size = new System.Drawing.Size(169, 100);
            // 
            // btnModify
            // 
            this.btnModify.Image = global::GaltaTra.Properties.Resources.Edit;
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(168, 24);
            this.btnModify.Text = "修改";
            // 
            // btnDelete
            // 
            this.btnDelete.Image = global::GaltaTra.Properties.Resources.Close;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(168, 24);
            this.btnDelete.Text = "删除";
            // 
            // btnReprint
            // 
            this.btnReprint.Image = global::GaltaTra.Properties.Resources.Print;
            this.btnReprint.Name = "btnReprint";
            this.btnReprint.Size = new System.Drawing.Size(168, 24);
            this.btnReprint.Text = "磅单补打";
            // 
            // btnImages
            // 
            this.btnImages.Image = global::GaltaTra.Properties.Resources.Video;
            this.btnImages.Name = "btnImages";
            this.btnImages.Size = new System.Drawing.Size(168, 24);
            this.btnImages.Text = "查看视频截图";
            // 
            // clmId
            // 
            this.clmId.DataPropertyName = "Id";
            this.clmId.HeaderText = "Id";
            this.clmId.Name = "clmId";
            this.clmId.ReadOnly = true;
            this.clmId.Visible = false;
            // 
            // clmNo
            // 
            this.clmNo.DataPropertyName = "No";
            this.clmNo.HeaderText = "称重编号";
            this.clmNo.Name = "clmNo";
            this.clmNo.ReadOnly = true;
            this.clmNo.Width = 120;
            // 
            // clmPlateNumber
            // 
            this.clmPlateNumber.DataPropertyName = "PlateNumber";
            this.clmPlateNumber.HeaderText = "车牌号";
            this.clmPlateNumber.Name = "clmPlateNumber";
            this.clmPlateNumber.ReadOnly = true;
            this.clmPlateNumber.Width = 110;
            // 
            // clmMaterial
            // 
            this.clmMaterial.DataPropertyName = "Material";
            this.clmMaterial.HeaderText = "物料名称";
            this.clmMaterial.Name = "clmMaterial";
            this.clmMaterial.ReadOnly = true;
            this.clmMaterial.Width = 150;
            // 
            // clmKind
            // 
            this.clmKind.DataPropertyName = "Kind";
            this.clmKind.HeaderText = "型号";
            this.clmKind.Name = "clmKind";
            this.clmKind.ReadOnly = true;
            this.clmKind.Width = 130;
            // 
            // clmUnit
            // 
            this.clmUnit.DataPropertyName = "Unit";
            this.clmUnit.HeaderText = "单位名称";
            this.clmUnit.Name = "clmUnit";
            this.clmUnit.ReadOnly = true;
            this.clmUnit.Width = 200;
            // 
            // clmGrossWeight
            // 
            this.clmGrossWeight.DataPropertyName = "GrossWeight";
            this.clmGrossWeight.HeaderText = "毛重(吨)";
            this.clmGrossWeight.Name = "clmGrossWeight";
            this.clmGrossWeight.ReadOnly = true;
            // 
            // clmTareWeight
            // 
            this.clmTareWeight.DataPropertyName = "TareWeight";
            this.clmTareWeight.HeaderText = "皮重(吨)";
            this.clmTareWeight.Name = "clmTareWeight";
            this.clmTareWeight.ReadOnly = true;
            // 
            // clmDeductWeight
            // 
            this.clmDeductWeight.DataPropertyName = "DeductWeight";
            this.clmDeductWeight.HeaderText = "扣重(吨)";
            this.clmDeductWeight.Name = "clmDeductWeight";
            this.clmDeductWeight.ReadOnly = true;
            // 
            // clmNetWeight
            // 
            this.clmNetWeight.DataPropertyName = "NetWeight";
            this.clmNetWeight.HeaderText = "净重(吨)";
            this.clmNetWeight.Name = "clmNetWeight";
            this.clmNetWeight.ReadOnly = true;
            // 
            // clmDeliveryWeight
            // 
            this.clmDeliveryWeight.DataPropertyName = "DeliveryWeight";
            this.clmDeliveryWeight.HeaderText = "发货(吨)";
            this.clmDeliveryWeight.Name = "clmDeliveryWeight";
            this.clmDeliveryWeight.ReadOnly = true;
            // 
            // clmVolume
            // 
            this.clmVolume.DataPropertyName = "Volume";
            this.clmVolume.HeaderText = "方量(方)";
            this.clmVolume.Name = "clmVolume";
            this.clmVolume.ReadOnly = true;
            // 
            // clmGrossWeightTime
            // 
            this.clmGrossWeightTime.DataPropertyName = "GrossWeightTime";
            this.clmGrossWeightTime.HeaderText = "毛重时间";
            this.clmGrossWeightTime.Name = "clmGrossWeightTime";
            this.clmGrossWeightTime.ReadOnly = true;
            this.clmGrossWeightTime.Width = 150;
            // 
            // clmTareWeightTime
            // 
            this.clmTareWeightTime.DataPropertyName = "TareWeightTime";
            this.clmTareWeightTime.HeaderText = "皮重时间";
            this.clmTareWeightTime.Name = "clmTareWeightTime";
            this.clmTareWeightTime.ReadOnly = true;
            this.clmTareWeightTime.Width = 150;
            // 
            // clmPartner
            // 
            this.clmPartner.DataPropertyName = "Partner";
            this.clmPartner.HeaderText = "领料队伍";
            this.clmPartner.Name = "clmPartner";
            this.clmPartner.ReadOnly = true;
            // 
            // clmGrossWeightOper
            // 
            this.clmGrossWeightOper.DataPropertyName = "GrossWeightOper";
            this.clmGrossWeightOper.HeaderText = "毛重操作";
            this.clmGrossWeightOper.Name = "clmGrossWeightOper";
            this.clmGrossWeightOper.ReadOnly = true;
            // 
            // clmTareWeightOper
            // 
            this.clmTareWeightOper.DataPropertyName = "TareWeightOper";
            this.clmTareWeightOper.HeaderText = "皮重操作";
            this.clmTareWeightOper.Name = "clmTareWeightOper";
            this.clmTareWeightOper.ReadOnly = true;
            // 
            // clmRemark
            // 
            this.clmRemark.DataPropertyName = "Remark";
            this.clmRemark.HeaderText = "备注";
            this.clmRemark.Name = "clmRemark";
            this.clmRemark.ReadOnly = true;
            this.clmRemark.Width = 200;
            // 
            // FrmReceivings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 561);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.gbMain);
            this.Font = new System.Drawing.Font("微软雅黑", 11.25F);
            this.Icon = global::GaltaTra.Properties.Resources.Icon;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmReceivings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "收料明细查询";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.gbMain.ResumeLayout(false);
            this.gbMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.menu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbMain;
        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.ContextMenuStrip menu;
        private System.Windows.Forms.ToolStripMenuItem btnModify;
        private System.Windows.Forms.ToolStripMenuItem btnDelete;
        private System.Windows.Forms.ToolStripMenuItem btnReprint;
        private System.Windows.Forms.Label lblTimeRange;
        private System.Windows.Forms.DateTimePicker timeEnd;
        private System.Windows.Forms.Label lblTimeRangeTo;
        private System.Windows.Forms.DateTimePicker timeStart;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.ComboBox cmbUnit;
        private System.Windows.Forms.ComboBox cmbMaterial;
        private System.Windows.Forms.Label lblMaterial;
        private System.Windows.Forms.ComboBox cmbKind;
        private System.Windows.Forms.Label lblKind;
        private System.Windows.Forms.Label lblPlateNumber;
        private System.Windows.Forms.TextBox txtPlateNumber;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.ToolStripMenuItem btnImages;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmId;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmPlateNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmMaterial;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmKind;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmGrossWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmTareWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDeductWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmNetWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDeliveryWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmVolume;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmGrossWeightTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmTareWeightTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmPartner;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmGrossWeightOper;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmTareWeightOper;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRemark;
    }
}
