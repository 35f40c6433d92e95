/*
 * Dialog that adds one Kind (型号) under a single Material. The constructor builds the controls,
 * wires Save, sets each combo to its first item and loads the material. Save runs ValidateForm
 * first; that method checks the inputs and then queries for an existing Kind with the same trimmed
 * name under the same material. Only after both checks pass is the Kind inserted, and success sets
 * DialogResult to OK.
 */
using Dapper;
using GaltaTra.Core;
using GaltaTra.Services;
using Mds.Core;
using Mds.Models;
using System;
using System.Linq;
using System.Windows.Forms;

namespace GaltaTra.BaseInfo;

/// <summary>
/// 新增型号
/// </summary>
public class FrmKindAdd : Form
{
	#region 服务

	private readonly BaseService<Material> _materialService = new();

	private readonly BaseService<Kind> _kindService = new();

	#endregion

	#region 变量

	/// <summary>
	/// Loaded once by BindInfo. Save and ValidateForm read its Id, so they rely on the constructor
	/// having filled it.
	/// </summary>
	private Material _material;

	#endregion
	private System.ComponentModel.IContainer components;
	private Label lblMaterialName;
	private TextBox txtMaterialName;
	private Label lblName;
	private TextBox txtName;
	private Label lblDeductionMode;
	private RadioButton rdCategoryPercent;
	private RadioButton rdCategoryAmount;
	private Label lblDefaultDeductWeight;
	private TextBox txtDefaultDeductWeight;
	private Label lblVolumeFormula;
	private TextBox txtVolumeFormula;
	private Label lblVolume;
	private Label lblVolumeFormulaRemark;
	private Button btnCancel;
	private Button btnSave;
	private Label lblBindStability;
	private ComboBox cmbBindStability;
	private Label lblBindAsphalt;
	private ComboBox cmbBindAsphalt;
	private Label lblBindConcrete;
	private ComboBox cmbBindConcrete;

	public FrmKindAdd(string materialId)
	{
		InitializeComponent();
		BindEvents();
		// Index 0 selects "—不关联—" or "非原料", so Save stores a real item instead of an empty Text.
		cmbBindStability.SelectedIndex = 0;
		cmbBindAsphalt.SelectedIndex = 0;
		cmbBindConcrete.SelectedIndex = 0;
		BindInfo(materialId);
	}

	/// <summary>
	/// 事件绑定
	/// </summary>
	private void BindEvents()
	{
		btnSave.Click += (sender, e) => Save();
	}

	/// <summary>
	/// 绑定信息
	/// </summary>
	/// <param name="materialId">物料标识</param>
	private void BindInfo(string materialId)
	{
		_material = _materialService.GetById(materialId);
		// For outbound materials the width of 380 cuts off the binding column, which starts at
		// x=383, and the combos are disabled. Their index-0 values are still saved.
		if (_material.Direction == "出库物料")
		{
			this.Width = 380;
			cmbBindStability.Enabled = false;
			cmbBindAsphalt.Enabled = false;
			cmbBindConcrete.Enabled = false;
		}
		txtMaterialName.Text = _material.Name;
	}
	
	/// <summary>
	/// 保存
	/// </summary>
	private void Save()
	{
		if (!ValidateForm())
		{
			return;
		}
		Kind kind = new()
		{
			Id = Guid.NewGuid().ToString(),
			Name = txtName.Text.Trim(),
			DeductionMode = rdCategoryAmount.Checked ? rdCategoryAmount.Text : rdCategoryPercent.Text,
			DefaultDeductWeight = string.IsNullOrWhiteSpace(txtDefaultDeductWeight.Text.Trim()) ? 0 : Math.Round(double.Parse(txtDefaultDeductWeight.Text.Trim()), 2),
			Formula = txtVolumeFormula.Text.Trim(),
			MaterialId = _material.Id,
			BindStability = cmbBindStability.Text,
			BindAsphalt = cmbBindAsphalt.Text,
			BindConcrete = cmbBindConcrete.Text,
		};
		if (_kindService.Insert(kind))
		{
			// Setting DialogResult closes the modal dialog. On failure the form stays open.
			DialogResult = DialogResult.OK;
		}
		else
		{
			LorlenoUtils.ShowErrorMessage("保存型号信息失败!");
		}
	}

	/// <summary>
	/// 校验表单
	/// </summary>
	/// <returns>是否通过</returns>
	private bool ValidateForm()
	{
		if (string.IsNullOrWhiteSpace(txtName.Text))
		{
			LorlenoUtils.ShowWarnMessage("请输入型号");
			txtName.Focus();
			return false;
		}
		if (!string.IsNullOrWhiteSpace(txtDefaultDeductWeight.Text.Trim()))
		{
			// Zero is accepted; negatives and non-numbers are rejected.
			if (!double.TryParse(txtDefaultDeductWeight.Text.Trim(), out double result) || result < 0)
			{
				LorlenoUtils.ShowWarnMessage("请输入正确的默认扣重数量");
				txtDefaultDeductWeight.Focus();
				return false;
			}
		}
		SqlBuilder sqlBuilder = new();
		sqlBuilder.Where("Name = @Name", new { Name = txtName.Text.Trim() }).Where("MaterialId = @MaterialId", new { MaterialId = _material.Id });
		var template = sqlBuilder.AddTemplate(SqlGenerator<Kind>.GenerateQuerySql() + " /**where**/");
		if (_kindService.GetList(template.RawSql, template.Parameters).Any())
		{
			LorlenoUtils.ShowWarnMessage($"型号 {txtName.Text.Trim()} 已存在!");
			return false;
		}
		return true;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// 布局
	/// </summary>
	private void InitializeComponent()
	{
		this.lblMaterialName = new System.Windows.Forms.Label();
		this.txtMaterialName = new System.Windows.Forms.TextBox();
		this.lblName = new System.Windows.Forms.Label();
		this.txtName = new System.Windows.Forms.TextBox();
		this.lblDeductionMode = new System.Windows.Forms.Label();
		this.rdCategoryAmount = new System.Windows.Forms.RadioButton();
		this.rdCategoryPercent = new System.Windows.Forms.RadioButton();
		this.lblDefaultDeductWeight = new System.Windows.Forms.Label();
		this.txtDefaultDeductWeight = new System.Windows.Forms.TextBox();
		this.lblVolumeFormula = new System.Windows.Forms.Label();
		this.txtVolumeFormula = new System.Windows.Forms.TextBox();
		this.lblVolume = new System.Windows.Forms.Label();
		this.lblVolumeFormulaRemark = new System.Windows.Forms.Label();
		this.btnCancel = new System.Windows.Forms.Button();
		this.btnSave = new System.Windows.Forms.Button();
		this.lblBindStability = new System.Windows.Forms.Label();
		this.cmbBindStability = new System.Windows.Forms.ComboBox();
		this.lblBindAsphalt = new System.Windows.Forms.Label();
		this.cmbBindAsphalt = new System.Windows.Forms.ComboBox();
		this.lblBindConcrete = new System.Windows.Forms.Label();
		this.cmbBindConcrete = new System.Windows.Forms.ComboBox();
		this.SuspendLayout();
		// 
		// lblMaterialName
		// 
		this.lblMaterialName.AutoSize = true;
		this.lblMaterialName.Location = new System.Drawing.Point(36, 30);
		this.lblMaterialName.Name = "lblMaterialName";
		this.lblMaterialName.Size = new System.Drawing.Size(74, 21);
		this.lblMaterialName.TabIndex = 0;
		this.lblMaterialName.Text = "物料名称";
		// 
		// txtMaterialName
		// 
		this.txtMaterialName.Enabled = false;
		this.txtMaterialName.Location = new System.Drawing.Point(117, 27);
		this.txtMaterialName.MaxLength = 16;
		this.txtMaterialName.Name = "txtMaterialName";
		this.txtMaterialName.Size = new System.Drawing.Size(204, 29);
		this.txtMaterialName.TabIndex = 0;
		// 
		// lblName
		// 
		this.lblName.AutoSize = true;
		this.lblName.Location = new System.Drawing.Point(68, 68);
		this.lblName.Name = "lblName";
		this.lblName.Size = new System.Drawing.Size(42, 21);
		this.lblName.TabIndex = 0;
		this.lblName.Text = "型号";
		// 
		// txtName
		// 
		this.txtName.Location = new System.Drawing.Point(117, 64);
		this.txtName.MaxLength = 16;
		this.txtName.Name = "txtName";
		this.txtName.Size = new System.Drawing.Size(204, 29);
		this.txtName.TabIndex = 0;
		// 
		// lblDeductionMode
		// 
		this.lblDeductionMode.AutoSize = true;
		this.lblDeductionMode.Location = new System.Drawing.Point(36, 106);
		this.lblDeductionMode.Name = "lblDeductionMode";
		this.lblDeductionMode.Size = new System.Drawing.Size(74, 21);
		this.lblDeductionMode.TabIndex = 0;
		this.lblDeductionMode.Text = "扣重方式";
		// 
		// rdCategoryAmount
		// 
		this.rdCategoryAmount.AutoSize = true;
		this.rdCategoryAmount.Checked = true;
		this.rdCategoryAmount.Location = new System.Drawing.Point(117, 104);
		this.rdCategoryAmount.Name = "rdCategoryAmount";
		this.rdCategoryAmount.Size = new System.Drawing.Size(92, 25);
		this.rdCategoryAmount.TabIndex = 0;
		this.rdCategoryAmount.Text = "普通扣重";
		this.rdCategoryAmount.UseVisualStyleBackColor = true;
		// 
		// rdCategoryPercent
		// 
		this.rdCategoryPercent.AutoSize = true;
		this.rdCategoryPercent.Location = new System.Drawing.Point(213, 104);
		this.rdCategoryPercent.Name = "rdCategoryPercent";
		this.rdCategoryPercent.Size = new System.Drawing.Size(108, 25);
		this.rdCategoryPercent.TabIndex = 0;
		this.rdCategoryPercent.Text = "百分比扣重";
		this.rdCategoryPercent.UseVisualStyleBackColor = true;
		// 
		// lblDefaultDeductWeight
		// 
		this.lblDefaultDeductWeight.AutoSize = true;
		this.lblDefaultDeductWeight.Location = new System.Drawing.Point(36, 143);
		this.lblDefaultDeductWeight.Name = "lblDefaultDeductWeight";
		this.lblDefaultDeductWeight.Size = new System.Drawing.Size(74, 21);
		this.lblDefaultDeductWeight.TabIndex = 0;
		this.lblDefaultDeductWeight.Text = "默认扣重";
		// 
		// txtDefaultDeductWeight
		// 
		this.txtDefaultDeductWeight.Location = new System.Drawing.Point(117, 139);
		this.txtDefaultDeductWeight.Name = "txtDefaultDeductWeight";
		this.txtDefaultDeductWeight.Size = new System.Drawing.Size(204, 29);
		this.txtDefaultDeductWeight.TabIndex = 0;
		// 
		// lblVolumeFormula
		// 
		this.lblVolumeFormula.AutoSize = true;
		this.lblVolumeFormula.Location = new System.Drawing.Point(36, 182);
		this.lblVolumeFormula.Name = "lblVolumeFormula";
		this.lblVolumeFormula.Size = new System.Drawing.Size(74, 21);
		this.lblVolumeFormula.TabIndex = 0;
		this.lblVolumeFormula.Text = "方量换算";
		// 
		// txtVolumeFormula
		// 
		this.txtVolumeFormula.Location = new System.Drawing.Point(117, 178);
		this.txtVolumeFormula.MaxLength = 16;
		this.txtVolumeFormula.Name = "txtVolumeFormula";
		this.txtVolumeFormula.Size = new System.Drawing.Size(162, 29);
		this.txtVolumeFormula.TabIndex = 0;
		// 
		// lblVolume
		// 
		this.lblVolume.AutoSize = true;
		this.lblVolume.Location = new System.Drawing.Point(285, 181);
		this.lblVolume.Name = "lblVolume";
		this.lblVolume.Size = new System.Drawing.Size(36, 21);
		this.lblVolume.TabIndex = 0;
		this.lblVolume.Text = "(方)";
		// 
		// lblVolumeFormulaRemark
		// 
		this.lblVolumeFormulaRemark.AutoSize = true;
		this.lblVolumeFormulaRemark.Location = new System.Drawing.Point(120, 214);
		this.lblVolumeFormulaRemark.Name = "lblVolumeFormulaRemark";
		this.lblVolumeFormulaRemark.Size = new System.Drawing.Size(93, 21);
		this.lblVolumeFormulaRemark.TabIndex = 0;
		this.lblVolumeFormulaRemark.Text = "(T表示净重)";
		// 
		// btnCancel
		// 
		this.btnCancel.Location = new System.Drawing.Point(105, 261);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(100, 33);
		this.btnCancel.TabIndex = 0;
		this.btnCancel.Text = "取消";
		this.btnCancel.UseVisualStyleBackColor = true;
		// 
		// btnSave
		// 
		this.btnSave.Location = new System.Drawing.Point(221, 261);
		this.btnSave.Name = "btnSave";
		this.btnSave.Size = new System.Drawing.Size(100, 33);
		this.btnSave.TabIndex = 0;
		this.btnSave.Text = "保存";
		this.btnSave.UseVisualStyleBackColor = true;
		// 
		// lblBindStability
		// 
		this.lblBindStability.AutoSize = true;
		this.lblBindStability.Location = new System.Drawing.Point(383, 31);
		this.lblBindStability.Name = "lblBindStability";
		this.lblBindStability.Size = new System.Drawing.Size(90, 21);
		this.lblBindStability.TabIndex = 0;
		this.lblBindStability.Text = "水稳料关联";
		// 
		// cmbBindStability
		// 
		this.cmbBindStability.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbBindStability.FormattingEnabled = true;
		this.cmbBindStability.Items.AddRange(new object[] {
            "—不关联—",
            "粉料",
            "骨料"});
		this.cmbBindStability.Location = new System.Drawing.Point(479, 27);
		this.cmbBindStability.Name = "cmbBindStability";
		this.cmbBindStability.Size = new System.Drawing.Size(186, 29);
		this.cmbBindStability.TabIndex = 0;
		// 
		// lblBindAsphalt
		// 
		this.lblBindAsphalt.AutoSize = true;
		this.lblBindAsphalt.Location = new System.Drawing.Point(383, 68);
		this.lblBindAsphalt.Name = "lblBindAsphalt";
		this.lblBindAsphalt.Size = new System.Drawing.Size(90, 21);
		this.lblBindAsphalt.TabIndex = 0;
		this.lblBindAsphalt.Text = "沥青料关联";
		// 
		// cmbBindAsphalt
		// 
		this.cmbBindAsphalt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbBindAsphalt.FormattingEnabled = true;
		this.cmbBindAsphalt.Items.AddRange(new object[] {
            "—不关联—",
            "沥青",
            "粉料",
            "骨料"});
		this.cmbBindAsphalt.Location = new System.Drawing.Point(479, 64);
		this.cmbBindAsphalt.Name = "cmbBindAsphalt";
		this.cmbBindAsphalt.Size = new System.Drawing.Size(186, 29);
		this.cmbBindAsphalt.TabIndex = 0;
		// 
		// lblBindConcrete
		// 
		this.lblBindConcrete.AutoSize = true;
		this.lblBindConcrete.Location = new System.Drawing.Point(383, 105);
		this.lblBindConcrete.Name = "lblBindConcrete";
		this.lblBindConcrete.Size = new System.Drawing.Size(90, 21);
		this.lblBindConcrete.TabIndex = 0;
		this.lblBindConcrete.Text = "混凝土关联";
		// 
		// cmbBindConcrete
		// 
		this.cmbBindConcrete.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbBindConcrete.FormattingEnabled = true;
		this.cmbBindConcrete.Items.AddRange(new object[] {
            "非原料",
            "粗集料",
            "细集料",
            "水泥",
            "掺合料",
            "液外剂",
            "水"});
		this.cmbBindConcrete.Location = new System.Drawing.Point(479, 101);
		this.cmbBindConcrete.Name = "cmbBindConcrete";
		this.cmbBindConcrete.Size = new System.Drawing.Size(186, 29);
		this.cmbBindConcrete.TabIndex = 0;
		// 
		// FrmKindAdd
		// 
		this.AcceptButton = this.btnSave;
		this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(704, 311);
		this.Controls.Add(this.lblMaterialName);
		this.Controls.Add(this.txtMaterialName);
		this.Controls.Add(this.lblName);
		this.Controls.Add(this.txtName);
		this.Controls.Add(this.lblDeductionMode);
		this.Controls.Add(this.rdCategoryAmount);
		this.Controls.Add(this.rdCategoryPercent);
		this.Controls.Add(this.lblDefaultDeductWeight);
		this.Controls.Add(this.txtDefaultDeductWeight);
		this.Controls.Add(this.lblVolumeFormula);
		this.Controls.Add(this.txtVolumeFormula);
		this.Controls.Add(this.lblVolume);
		this.Controls.Add(this.lblVolumeFormulaRemark);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.btnSave);
		this.Controls.Add(this.lblBindStability);
		this.Controls.Add(this.cmbBindStability);
		this.Controls.Add(this.lblBindAsphalt);
		this.Controls.Add(this.cmbBindAsphalt);
		this.Controls.Add(this.lblBindConcrete);
		this.Controls.Add(this.cmbBindConcrete);
		this.Font = new System.Drawing.Font("微软雅黑", 12F);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.Icon = GaltaTra.Properties.Resources.Icon;
		this.Margin = new System.Windows.Forms.Padding(2);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "FrmKindAdd";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "新增型号";
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
