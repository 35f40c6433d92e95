namespace GaltaTra.Weight;

partial class FrmSetPart {
  /// <summary>
  /// Required designer variable.
  /// </summary>
  private System.ComponentModel.IContainer? components = null;

  /// <summary>
  /// Clean up any resources being used.
  /// </summary>
  /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
  protected override void Dispose(bool disposing) {
    if (disposing && (components != null)) {
      components.Dispose();
    }
    base.Dispose(disposing);
  }
  #region Windows Form Designer generated code

  /// <summary>
  /// Required method for Designer support - do not modify
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent() {
    DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
    DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
    DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
    pnlQuery = new Panel();
    btnQuery = new Button();
    pickerEnd = new DateTimePicker();
    lblDateTo = new Label();
    pickerStart = new DateTimePicker();
    lblDate = new Label();
    pnlMain = new Panel();
    dgvList = new DataGridView();
    clmIdCementStabilizedMacadam = new DataGridViewTextBoxColumn();
    clmAmount = new DataGridViewTextBoxColumn();
    clmDateCementStabilizedMacadam = new DataGridViewTextBoxColumn();
    clmPartTypeCementStabilizedMacadam = new DataGridViewTextBoxColumn();
    clmPartNameCementStabilizedMacadam = new DataGridViewTextBoxColumn();
    clmDesignAmount = new DataGridViewTextBoxColumn();
    clmDescription = new DataGridViewTextBoxColumn();
    clmSelectCementStabilizedMacadam = new DataGridViewButtonColumn();
    pnlRadios = new Panel();
    radioConcrete = new RadioButton();
    radioAsphaltMixture = new RadioButton();
    radioCementStabilizedMacadam = new RadioButton();
    pnlQuery.SuspendLayout();
    pnlMain.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)dgvList).BeginInit();
    pnlRadios.SuspendLayout();
    SuspendLayout();

    #region pnlQuery
    pnlQuery.BorderStyle = BorderStyle.FixedSingle;
    pnlQuery.Controls.Add(btnQuery);
    pnlQuery.Controls.Add(pickerEnd);
    pnlQuery.Controls.Add(lblDateTo);
    pnlQuery.Controls.Add(pickerStart);
    pnlQuery.Controls.Add(lblDate);
    pnlQuery.Dock = DockStyle.Top;
    pnlQuery.Location = new Point(0, 0);
    pnlQuery.Name = "pnlQuery";
    pnlQuery.Size = new Size(1184, 54);
    pnlQuery.TabIndex = 0;
    #endregion

    #region btnQuery
    btnQuery.Location = new Point(408, 12);
    btnQuery.Name = "btnQuery";
    btnQuery.Size = new Size(75, 30);
    btnQuery.TabIndex = 4;
    btnQuery.Text = "查询";
    btnQuery.UseVisualStyleBackColor = true;
    btnQuery.Click += btnQuery_Click;
    #endregion

    #region pickerEnd
    pickerEnd.Cursor = Cursors.Default;
    pickerEnd.CustomFormat = "yyyy-MM-dd";
    pickerEnd.Format = DateTimePickerFormat.Custom;
    pickerEnd.Location = new Point(247, 14);
    pickerEnd.Name = "pickerEnd";
    pickerEnd.Size = new Size(130, 27);
    pickerEnd.TabIndex = 8;
    #endregion

    #region lblDateTo
    lblDateTo.AutoSize = true;
    lblDateTo.Location = new Point(220, 17);
    lblDateTo.Name = "lblDateTo";
    lblDateTo.Size = new Size(24, 20);
    lblDateTo.TabIndex = 5;
    lblDateTo.Text = "至";
    #endregion

    #region pickerStart
    pickerStart.Cursor = Cursors.Default;
    pickerStart.CustomFormat = "yyyy-MM-dd";
    pickerStart.Format = DateTimePickerFormat.Custom;
    pickerStart.Location = new Point(87, 14);
    pickerStart.Name = "pickerStart";
    pickerStart.Size = new Size(130, 27);
    pickerStart.TabIndex = 7;
    #endregion

    #region lblDate
    lblDate.AutoSize = true;
    lblDate.Location = new Point(15, 17);
    lblDate.Name = "lblDate";
    lblDate.Size = new Size(69, 20);
    lblDate.TabIndex = 6;
    lblDate.Text = "施工日期";
    #endregion

    #region pnlMain
    pnlMain.Controls.Add(dgvList);
    pnlMain.Controls.Add(pnlRadios);
    pnlMain.Dock = DockStyle.Fill;
    pnlMain.Location = new Point(0, 54);
    pnlMain.Name = "pnlMain";
    pnlMain.Size = new Size(1184, 607);
    pnlMain.TabIndex = 5;
    #endregion

    #region dgvList
    dgvList.AllowUserToAddRows = false;
    dgvList.AllowUserToDeleteRows = false;
    dataGridViewCellStyle1.BackColor = Color.FromArgb(224, 224, 224);
    dgvList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
    dgvList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
    dgvList.Columns.AddRange(new DataGridViewColumn[] { clmIdCementStabilizedMacadam, clmAmount, clmDateCementStabilizedMacadam, clmPartTypeCementStabilizedMacadam, clmPartNameCementStabilizedMacadam, clmDesignAmount, clmDescription, clmSelectCementStabilizedMacadam });
    dgvList.Dock = DockStyle.Fill;
    dgvList.Location = new Point(0, 54);
    dgvList.MultiSelect = false;
    dgvList.Name = "dgvList";
    dgvList.ReadOnly = true;
    dgvList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
    dgvList.RowTemplate.Height = 23;
    dgvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
    dgvList.Size = new Size(1184, 553);
    dgvList.TabIndex = 3;
    dgvList.TabStop = false;
    dgvList.CellContentClick += dgvCellContentClick;
    #endregion

    #region Columns
    clmIdCementStabilizedMacadam.DataPropertyName = "Id";
    clmIdCementStabilizedMacadam.HeaderText = "Id";
    clmIdCementStabilizedMacadam.Name = "clmIdCementStabilizedMacadam";
    clmIdCementStabilizedMacadam.ReadOnly = true;
    clmIdCementStabilizedMacadam.Visible = false;
    // clmAmount
    clmAmount.DataPropertyName = "Amount";
    clmAmount.HeaderText = "过磅量";
    clmAmount.Name = "clmAmount";
    clmAmount.ReadOnly = true;
    clmAmount.Visible = false;
    // clmDateCementStabilizedMacadam
    clmDateCementStabilizedMacadam.DataPropertyName = "Date";
    dataGridViewCellStyle2.Format = "yyyy-MM-dd";
    dataGridViewCellStyle2.NullValue = null;
    clmDateCementStabilizedMacadam.DefaultCellStyle = dataGridViewCellStyle2;
    clmDateCementStabilizedMacadam.HeaderText = "施工日期";
    clmDateCementStabilizedMacadam.Name = "clmDateCementStabilizedMacadam";
    clmDateCementStabilizedMacadam.ReadOnly = true;
    clmDateCementStabilizedMacadam.Width = 120;
    // clmPartTypeCementStabilizedMacadam
    clmPartTypeCementStabilizedMacadam.DataPropertyName = "SubSection";
    clmPartTypeCementStabilizedMacadam.HeaderText = "段落名称";
    clmPartTypeCementStabilizedMacadam.Name = "clmPartTypeCementStabilizedMacadam";
    clmPartTypeCementStabilizedMacadam.ReadOnly = true;
    clmPartTypeCementStabilizedMacadam.Width = 200;
    // clmPartNameCementStabilizedMacadam
    clmPartNameCementStabilizedMacadam.DataPropertyName = "SubItem";
    clmPartNameCementStabilizedMacadam.HeaderText = "分项工程";
    clmPartNameCementStabilizedMacadam.Name = "clmPartNameCementStabilizedMacadam";
    clmPartNameCementStabilizedMacadam.ReadOnly = true;
    clmPartNameCementStabilizedMacadam.Width = 300;
    // clmDesignAmount
    clmDesignAmount.DataPropertyName = "DesignAmount";
    dataGridViewCellStyle3.Format = "N2";
    dataGridViewCellStyle3.NullValue = null;
    clmDesignAmount.DefaultCellStyle = dataGridViewCellStyle3;
    clmDesignAmount.HeaderText = "设计量(吨)";
    clmDesignAmount.Name = "clmDesignAmount";
    clmDesignAmount.ReadOnly = true;
    clmDesignAmount.Width = 120;
    // clmDescription
    clmDescription.DataPropertyName = "Description";
    clmDescription.HeaderText = "已过磅";
    clmDescription.Name = "clmDescription";
    clmDescription.ReadOnly = true;
    clmDescription.Width = 200;
    // clmSelectCementStabilizedMacadam
    clmSelectCementStabilizedMacadam.HeaderText = "选择";
    clmSelectCementStabilizedMacadam.Name = "clmSelectCementStabilizedMacadam";
    clmSelectCementStabilizedMacadam.ReadOnly = true;
    clmSelectCementStabilizedMacadam.Resizable = DataGridViewTriState.False;
    clmSelectCementStabilizedMacadam.Text = "选择";
    clmSelectCementStabilizedMacadam.UseColumnTextForButtonValue = true;
    clmSelectCementStabilizedMacadam.Width = 60;
    #endregion
    
    #region pnlRadios
    pnlRadios.Controls.Add(radioConcrete);
    pnlRadios.Controls.Add(radioAsphaltMixture);
    pnlRadios.Controls.Add(radioCementStabilizedMacadam);
    pnlRadios.Dock = DockStyle.Top;
    pnlRadios.Location = new Point(0, 0);
    pnlRadios.Name = "pnlRadios";
    pnlRadios.Size = new Size(1184, 54);
    pnlRadios.TabIndex = 0;
    #endregion
    
    #region radioConcrete
    radioConcrete.AutoSize = true;
    radioConcrete.Location = new Point(235, 15);
    radioConcrete.Name = "radioConcrete";
    radioConcrete.Size = new Size(72, 24);
    radioConcrete.TabIndex = 0;
    radioConcrete.Text = "混凝土";
    radioConcrete.UseVisualStyleBackColor = true;
    radioConcrete.CheckedChanged += radios_CheckedChanged;
    #endregion
    
    #region radioAsphaltMixture
    radioAsphaltMixture.AutoSize = true;
    radioAsphaltMixture.Location = new Point(136, 15);
    radioAsphaltMixture.Name = "radioAsphaltMixture";
    radioAsphaltMixture.Size = new Size(72, 24);
    radioAsphaltMixture.TabIndex = 0;
    radioAsphaltMixture.Text = "沥青料";
    radioAsphaltMixture.UseVisualStyleBackColor = true;
    radioAsphaltMixture.CheckedChanged += radios_CheckedChanged;
    #endregion
    
    #region radioCementStabilizedMacadam
    radioCementStabilizedMacadam.AutoSize = true;
    radioCementStabilizedMacadam.Checked = true;
    radioCementStabilizedMacadam.Location = new Point(37, 15);
    radioCementStabilizedMacadam.Name = "radioCementStabilizedMacadam";
    radioCementStabilizedMacadam.Size = new Size(72, 24);
    radioCementStabilizedMacadam.TabIndex = 0;
    radioCementStabilizedMacadam.TabStop = true;
    radioCementStabilizedMacadam.Text = "水稳料";
    radioCementStabilizedMacadam.UseVisualStyleBackColor = true;
    radioCementStabilizedMacadam.CheckedChanged += radios_CheckedChanged;
    #endregion
    
    #region Form
    AutoScaleDimensions = new SizeF(9F, 20F);
    AutoScaleMode = AutoScaleMode.Font;
    Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point);
    FormBorderStyle = FormBorderStyle.FixedSingle;
    Icon = GaltaTra.Properties.Resources.Icon;
    StartPosition = FormStartPosition.CenterParent;
    ClientSize = new Size(1184, 661);
    Controls.Add(pnlMain);
    Controls.Add(pnlQuery);
    MaximizeBox = false;
    MinimizeBox = false;
    MinimumSize = new Size(1200, 700);
    Name = "FrmSetPart";
    Text = "材料使用部位";
    Load += FrmSetPart_Load;
    pnlQuery.ResumeLayout(false);
    pnlQuery.PerformLayout();
    pnlMain.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)dgvList).EndInit();
    pnlRadios.ResumeLayout(false);
    pnlRadios.PerformLayout();
    ResumeLayout(false);
    #endregion
  }
  #endregion
  
  private Panel pnlQuery;
  private Button btnQuery;
  private DateTimePicker pickerEnd;
  private Label lblDateTo;
  private DateTimePicker pickerStart;
  private Label lblDate;
  private Panel pnlMain;
  private DataGridView dgvList;
  private Panel pnlRadios;
  private RadioButton radioCementStabilizedMacadam;
  private RadioButton radioAsphaltMixture;
  private RadioButton radioConcrete;
  private DataGridViewTextBoxColumn clmIdCementStabilizedMacadam;
  private DataGridViewTextBoxColumn clmAmount;
  private DataGridViewTextBoxColumn clmDateCementStabilizedMacadam;
  private DataGridViewTextBoxColumn clmPartTypeCementStabilizedMacadam;
  private DataGridViewTextBoxColumn clmPartNameCementStabilizedMacadam;
  private DataGridViewTextBoxColumn clmDesignAmount;
  private DataGridViewTextBoxColumn clmDescription;
  private DataGridViewButtonColumn clmSelectCementStabilizedMacadam;
}
