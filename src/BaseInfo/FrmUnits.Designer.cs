namespace GaltaTra.BaseInfo;

partial class FrmUnits
{
    /// <summary>
    ///  Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer? components = null;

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
        components = new System.ComponentModel.Container();
        lblUnitDirection = new Label();
        cmbUnitDirection = new ComboBox();
        lblName = new Label();
        txtName = new TextBox();
        btnQuery = new Button();
        btnCreate = new Button();
        menu = new ContextMenuStrip(components);
        btnModify = new ToolStripMenuItem();
        btnDelete = new ToolStripMenuItem();
        gridMain = new DataGridView();
        clmId = new DataGridViewTextBoxColumn();
        clmDirection = new DataGridViewTextBoxColumn();
        clmName = new DataGridViewTextBoxColumn();
        clmEnabled = new DataGridViewTextBoxColumn();
        menu.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)gridMain).BeginInit();
        SuspendLayout();
        // 
        // lblUnitDirection
        // 
        lblUnitDirection.AutoSize = true;
        lblUnitDirection.Location = new Point(22, 32);
        lblUnitDirection.Name = "lblUnitDirection";
        lblUnitDirection.Size = new Size(74, 21);
        lblUnitDirection.TabIndex = 0;
        lblUnitDirection.Text = "单位类型";
        // 
        // cmbUnitDirection
        // 
        cmbUnitDirection.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbUnitDirection.FormattingEnabled = true;
        cmbUnitDirection.Items.AddRange(new object[] { "所有单位", "入库单位", "出库单位" });
        cmbUnitDirection.Location = new Point(102, 28);
        cmbUnitDirection.Name = "cmbUnitDirection";
        cmbUnitDirection.Size = new Size(149, 29);
        cmbUnitDirection.TabIndex = 0;
        // 
        // lblName
        // 
        lblName.AutoSize = true;
        lblName.Location = new Point(256, 32);
        lblName.Name = "lblName";
        lblName.Size = new Size(74, 21);
        lblName.TabIndex = 0;
        lblName.Text = "单位名称";
        // 
        // txtName
        // 
        txtName.Location = new Point(336, 28);
        txtName.Name = "txtName";
        txtName.Size = new Size(227, 29);
        txtName.TabIndex = 0;
        // 
        // btnQuery
        // 
        btnQuery.Location = new Point(581, 27);
        btnQuery.Name = "btnQuery";
        btnQuery.Size = new Size(75, 30);
        btnQuery.TabIndex = 0;
        btnQuery.Text = "搜索";
        btnQuery.UseVisualStyleBackColor = true;
        // 
        // btnCreate
        // 
        btnCreate.Location = new Point(685, 27);
        btnCreate.Name = "btnCreate";
        btnCreate.Size = new Size(75, 30);
        btnCreate.TabIndex = 0;
        btnCreate.Text = "新增";
        btnCreate.UseVisualStyleBackColor = true;
        // 
        // menu
        // 
        menu.Font = new Font("微软雅黑", 12F);
        menu.Items.AddRange(new ToolStripItem[] { btnModify, btnDelete });
        menu.Name = "menu";
        menu.Size = new Size(113, 56);
        // 
        // btnModify
        // 
        btnModify.Name = "btnModify";
        btnModify.Size = new Size(112, 26);
        btnModify.Text = "修改";
        // 
        // btnDelete
        // 
        btnDelete.Name = "btnDelete";
        btnDelete.Size = new Size(112, 26);
        btnDelete.Text = "删除";
        // 
        // gridMain
        // 
        gridMain.AllowUserToAddRows = false;
        gridMain.AllowUserToDeleteRows = false;
        gridMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        gridMain.Columns.AddRange(new DataGridViewColumn[] { clmId, clmDirection, clmName, clmEnabled });
        gridMain.Dock = DockStyle.Bottom;
        gridMain.Location = new Point(0, 95);
        gridMain.MultiSelect = false;
        gridMain.Name = "gridMain";
        gridMain.ReadOnly = true;
        gridMain.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
        gridMain.RowTemplate.Height = 23;
        gridMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        gridMain.Size = new Size(984, 566);
        gridMain.TabIndex = 0;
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
        clmDirection.HeaderText = "单位类型";
        clmDirection.Name = "clmDirection";
        clmDirection.ReadOnly = true;
        clmDirection.Width = 160;
        // 
        // clmName
        // 
        clmName.DataPropertyName = "Name";
        clmName.HeaderText = "单位名称";
        clmName.Name = "clmName";
        clmName.ReadOnly = true;
        clmName.Width = 240;
        // 
        // clmEnabled
        // 
        clmEnabled.DataPropertyName = "Enabled";
        clmEnabled.HeaderText = "单位状态";
        clmEnabled.Name = "clmEnabled";
        clmEnabled.ReadOnly = true;
        clmEnabled.Width = 120;
        // 
        // FrmUnits
        // 
        AcceptButton = btnQuery;
        AutoScaleDimensions = new SizeF(10F, 21F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(984, 661);
        Controls.Add(lblUnitDirection);
        Controls.Add(cmbUnitDirection);
        Controls.Add(lblName);
        Controls.Add(txtName);
        Controls.Add(btnQuery);
        Controls.Add(btnCreate);
        Controls.Add(gridMain);
        Font = new Font("微软雅黑", 12F);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        Icon = Properties.Resources.Icon;
        Margin = new Padding(2);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "FrmUnits";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "单位管理";
        menu.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)gridMain).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

    private Label lblUnitDirection;
    private ComboBox cmbUnitDirection;
    private Label lblName;
    private TextBox txtName;
    private Button btnQuery;
    private Button btnCreate;
    private ContextMenuStrip menu;
    private ToolStripMenuItem btnModify;
    private ToolStripMenuItem btnDelete;
    private DataGridView gridMain;
    private DataGridViewTextBoxColumn clmId;
    private DataGridViewTextBoxColumn clmDirection;
    private DataGridViewTextBoxColumn clmName;
    private DataGridViewTextBoxColumn clmEnabled;
}
