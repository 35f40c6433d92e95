namespace GaltaTra.BaseInfo
{
    partial class FrmMaterials
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            lblMaterialDirection = new System.Windows.Forms.Label();
            cmbMaterialDirection = new System.Windows.Forms.ComboBox();
            lblName = new System.Windows.Forms.Label();
            txtName = new System.Windows.Forms.TextBox();
            btnQuery = new System.Windows.Forms.Button();
            btnMaterialCreate = new System.Windows.Forms.Button();
            menuMaterial = new System.Windows.Forms.ContextMenuStrip(components);
            btnMaterialModify = new System.Windows.Forms.ToolStripMenuItem();
            btnMaterialDelete = new System.Windows.Forms.ToolStripMenuItem();
            btnKindCreate = new System.Windows.Forms.ToolStripMenuItem();
            menuKind = new System.Windows.Forms.ContextMenuStrip(components);
            btnKindModify = new System.Windows.Forms.ToolStripMenuItem();
            btnKindDelete = new System.Windows.Forms.ToolStripMenuItem();
            gbMaterial = new System.Windows.Forms.GroupBox();
            gridMaterial = new System.Windows.Forms.DataGridView();
            clmId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            clmDirection = new System.Windows.Forms.DataGridViewTextBoxColumn();
            clmName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            clmEnabled = new System.Windows.Forms.DataGridViewTextBoxColumn();
            clmMustSetPileNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            clmMustSetDeliveryWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            gbKind = new System.Windows.Forms.GroupBox();
            gridKind = new System.Windows.Forms.DataGridView();
            clmKindId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            clmKindName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            clmDeductionMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            clmDefaultDeductWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            menuMaterial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridMaterial).BeginInit();
            gbMaterial.SuspendLayout();
            gbKind.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridKind).BeginInit();
            menuKind.SuspendLayout();
            SuspendLayout();
            // 
            // lblMaterialDirection
            // 
            lblMaterialDirection.AutoSize = true;
            lblMaterialDirection.Location = new System.Drawing.Point(22, 32);
            lblMaterialDirection.Name = "lblMaterialDirection";
            lblMaterialDirection.Size = new System.Drawing.Size(74, 21);
            lblMaterialDirection.TabIndex = 0;
            lblMaterialDirection.Text = "物料类型";
            // 
            // cmbMaterialDirection
            // 
            cmbMaterialDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbMaterialDirection.FormattingEnabled = true;
            cmbMaterialDirection.Items.AddRange(new object[] { "所有物料", "入库物料", "出库物料" });
            cmbMaterialDirection.Location = new System.Drawing.Point(102, 28);
            cmbMaterialDirection.Name = "cmbMaterialDirection";
            cmbMaterialDirection.Size = new System.Drawing.Size(149, 29);
            cmbMaterialDirection.TabIndex = 0;
            // 
            // lblName
            // 
            lblName.AutoSize = true;
            lblName.Location = new System.Drawing.Point(256, 32);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(74, 21);
            lblName.TabIndex = 0;
            lblName.Text = "物料名称";
            // 
            // txtName
            // 
            txtName.Location = new System.Drawing.Point(336, 28);
            txtName.Name = "txtName";
            txtName.Size = new System.Drawing.Size(227, 29);
            txtName.TabIndex = 0;
            // 
            // btnQuery
            // 
            btnQuery.Location = new System.Drawing.Point(581, 27);
            btnQuery.Name = "btnQuery";
            btnQuery.Size = new System.Drawing.Size(75, 30);
            btnQuery.TabIndex = 0;
            btnQuery.Text = "搜索";
            btnQuery.UseVisualStyleBackColor = true;
            // 
            // btnMaterialCreate
            // 
            btnMaterialCreate.Location = new System.Drawing.Point(685, 27);
            btnMaterialCreate.Name = "btnMaterialCreate";
            btnMaterialCreate.Size = new System.Drawing.Size(90, 30);
            btnMaterialCreate.TabIndex = 0;
            btnMaterialCreate.Text = "新增物料";
            btnMaterialCreate.UseVisualStyleBackColor = true;
            // 
            // menuMaterial
            // 
            menuMaterial.Font = new System.Drawing.Font("微软雅黑", 12F);
            menuMaterial.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { btnMaterialModify, btnMaterialDelete, btnKindCreate });
            menuMaterial.Name = "menuMaterial";
            menuMaterial.Size = new System.Drawing.Size(145, 82);
            // 
            // btnMaterialModify
            // 
            btnMaterialModify.Name = "btnMaterialModify";
            btnMaterialModify.Size = new System.Drawing.Size(144, 26);
            btnMaterialModify.Text = "修改";
            // 
            // btnMaterialDelete
            // 
            btnMaterialDelete.Name = "btnMaterialDelete";
            btnMaterialDelete.Size = new System.Drawing.Size(144, 26);
            btnMaterialDelete.Text = "删除";
            // 
            // btnKindCreate
            // 
            btnKindCreate.Name = "btnKindCreate";
            btnKindCreate.Size = new System.Drawing.Size(144, 26);
            btnKindCreate.Text = "新增型号";
            // 
            // menuKind
            // 
            menuKind.Font = new System.Drawing.Font("微软雅黑", 12F);
            menuKind.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { btnKindModify, btnKindDelete });
            menuKind.Name = "menuKind";
            menuKind.Size = new System.Drawing.Size(113, 56);
            // 
            // btnKindModify
            // 
            btnKindModify.Name = "btnKindModify";
            btnKindModify.Size = new System.Drawing.Size(112, 26);
            btnKindModify.Text = "修改";
            // 
            // btnKindDelete
            // 
            btnKindDelete.Name = "btnKindDelete";
            btnKindDelete.Size = new System.Drawing.Size(112, 26);
            btnKindDelete.Text = "删除";
            // 
            // gbMaterial
            // 
            gbMaterial.Controls.Add(gridMaterial);
            gbMaterial.Location = new System.Drawing.Point(2, 70);
            gbMaterial.Name = "gbMaterial";
            gbMaterial.Size = new System.Drawing.Size(685, 690);
            gbMaterial.TabIndex = 0;
            gbMaterial.TabStop = false;
            gbMaterial.Text = "物料";
            // 
            // gridMaterial
            // 
            gridMaterial.AllowUserToAddRows = false;
            gridMaterial.AllowUserToDeleteRows = false;
            gridMaterial.AllowUserToResizeRows = false;
            gridMaterial.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridMaterial.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { clmId, clmDirection, clmName, clmEnabled, clmMustSetPileNo, clmMustSetDeliveryWeight });
            gridMaterial.Dock = System.Windows.Forms.DockStyle.Fill;
            gridMaterial.Location = new System.Drawing.Point(3, 25);
            gridMaterial.MultiSelect = false;
            gridMaterial.Name = "gridMaterial";
            gridMaterial.ReadOnly = true;
            gridMaterial.RowHeadersVisible = false;
            gridMaterial.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.EnableResizing;
            gridMaterial.RowTemplate.Height = 23;
            gridMaterial.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            gridMaterial.Size = new System.Drawing.Size(679, 662);
            gridMaterial.TabIndex = 0;
            // 
            // clmId
            // 
            clmId.DataPropertyName = "Id";
            clmId.HeaderText = "编号";
            clmId.Name = "clmId";
            clmId.ReadOnly = true;
            clmId.Visible = false;
            // 
            // clmDirection
            // 
            clmDirection.DataPropertyName = "Direction";
            clmDirection.HeaderText = "物料类型";
            clmDirection.Name = "clmDirection";
            clmDirection.ReadOnly = true;
            // 
            // clmName
            // 
            clmName.DataPropertyName = "Name";
            clmName.HeaderText = "物料名称";
            clmName.Name = "clmName";
            clmName.ReadOnly = true;
            clmName.Width = 200;
            // 
            // clmEnabled
            // 
            clmEnabled.DataPropertyName = "Enabled";
            clmEnabled.HeaderText = "物料状态";
            clmEnabled.Name = "clmEnabled";
            clmEnabled.ReadOnly = true;
            // 
            // clmMustSetPileNo
            // 
            clmMustSetPileNo.DataPropertyName = "MustSetPileNo";
            clmMustSetPileNo.HeaderText = "设置段落";
            clmMustSetPileNo.Name = "clmMustSetPileNo";
            clmMustSetPileNo.ReadOnly = true;
            clmMustSetPileNo.Width = 100;
            // 
            // clmMustSetDeliveryWeight
            // 
            clmMustSetDeliveryWeight.DataPropertyName = "MustSetDeliveryWeight";
            clmMustSetDeliveryWeight.HeaderText = "设置发货重量";
            clmMustSetDeliveryWeight.Name = "clmMustSetDeliveryWeight";
            clmMustSetDeliveryWeight.ReadOnly = true;
            clmMustSetDeliveryWeight.Width = 130;
            // 
            // gbKind
            // 
            gbKind.Controls.Add(gridKind);
            gbKind.Location = new System.Drawing.Point(690, 70);
            gbKind.Name = "gbKind";
            gbKind.Size = new System.Drawing.Size(685, 690);
            gbKind.TabIndex = 0;
            gbKind.TabStop = false;
            gbKind.Text = "型号";
            // 
            // gridKind
            // 
            gridKind.AllowUserToAddRows = false;
            gridKind.AllowUserToDeleteRows = false;
            gridKind.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridKind.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { clmKindId, clmKindName, clmDeductionMode, clmDefaultDeductWeight });
            gridKind.Dock = System.Windows.Forms.DockStyle.Fill;
            gridKind.Location = new System.Drawing.Point(3, 25);
            gridKind.MultiSelect = false;
            gridKind.Name = "gridKind";
            gridKind.ReadOnly = true;
            gridKind.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.EnableResizing;
            gridKind.RowTemplate.Height = 23;
            gridKind.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            gridKind.Size = new System.Drawing.Size(679, 662);
            gridKind.TabIndex = 0;
            // 
            // clmKindId
            // 
            clmKindId.DataPropertyName = "Id";
            clmKindId.HeaderText = "编号";
            clmKindId.Name = "clmKindId";
            clmKindId.ReadOnly = true;
            clmKindId.Visible = false;
            // 
            // clmKindName
            // 
            clmKindName.DataPropertyName = "Name";
            clmKindName.HeaderText = "型号";
            clmKindName.Name = "clmKindName";
            clmKindName.ReadOnly = true;
            clmKindName.Width = 160;
            // 
            // clmDeductionMode
            // 
            clmDeductionMode.DataPropertyName = "DeductionMode";
            clmDeductionMode.HeaderText = "扣重方式";
            clmDeductionMode.Name = "clmDeductionMode";
            clmDeductionMode.ReadOnly = true;
            clmDeductionMode.Width = 120;
            // 
            // clmDefaultDeductWeight
            // 
            clmDefaultDeductWeight.DataPropertyName = "DefaultDeductWeight";
            clmDefaultDeductWeight.HeaderText = "默认扣重";
            clmDefaultDeductWeight.Name = "clmDefaultDeductWeight";
            clmDefaultDeductWeight.ReadOnly = true;
            clmDefaultDeductWeight.Width = 120;
            // 
            // FrmMaterials
            // 
            AcceptButton = btnQuery;
            AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1384, 761);
            Controls.Add(lblMaterialDirection);
            Controls.Add(cmbMaterialDirection);
            Controls.Add(lblName);
            Controls.Add(txtName);
            Controls.Add(btnQuery);
            Controls.Add(btnMaterialCreate);
            Controls.Add(gbMaterial);
            Controls.Add(gbKind);
            Font = new System.Drawing.Font("微软雅黑", 12F);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = Properties.Resources.Icon;
            Margin = new System.Windows.Forms.Padding(2);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmMaterials";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "物料管理";
            menuMaterial.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridMaterial).EndInit();
            gbMaterial.ResumeLayout(false);
            gbKind.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridKind).EndInit();
            menuKind.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblMaterialDirection;
        private System.Windows.Forms.ComboBox cmbMaterialDirection;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Button btnMaterialCreate;
        private System.Windows.Forms.ContextMenuStrip menuMaterial;
        private System.Windows.Forms.ToolStripMenuItem btnMaterialModify;
        private System.Windows.Forms.ToolStripMenuItem btnMaterialDelete;
        private System.Windows.Forms.ToolStripMenuItem btnKindCreate;
        private System.Windows.Forms.ContextMenuStrip menuKind;
        private System.Windows.Forms.ToolStripMenuItem btnKindModify;
        private System.Windows.Forms.ToolStripMenuItem btnKindDelete;
        private System.Windows.Forms.GroupBox gbMaterial;
        private System.Windows.Forms.DataGridView gridMaterial;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmId;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDirection;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmEnabled;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmMustSetPileNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmMustSetDeliveryWeight;
        private System.Windows.Forms.GroupBox gbKind;
        private System.Windows.Forms.DataGridView gridKind;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmKindId;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmKindName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDeductionMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDefaultDeductWeight;
    }
}
