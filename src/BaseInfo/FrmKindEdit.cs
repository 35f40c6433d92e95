/*
 * Provides a fixed-size dialog that edits one existing Kind record belonging to a Material. The
 * constructor loads the record by id into the controls, and the Save button validates the input,
 * copies it back onto the same Kind object and updates it. Validation rejects an empty name, a
 * negative or unparsable default deduction, and a name already used by another Kind of the same
 * material. The caller reads DialogResult.OK as a successful save.
 */
namespace GaltaTra.BaseInfo
{
    using Dapper;
    using GaltaTra.Core;
    using GaltaTra.Properties;
    using GaltaTra.Services;
    using Mds.Core;
    using Mds.Models;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class FrmKindEdit : Form
    {
        /// <summary>
        /// Both services are created in the constructor before BindInfo uses them.
        /// </summary>
        private readonly BaseService<Kind> _kindService;
        private readonly BaseService<Material> _materialService;
        /// <summary>
        /// Loaded once in BindInfo; Save and ValidateForm rely on these being set.
        /// </summary>
        private Kind _kind;
        private Material _material;
        private IContainer? components;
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

        /// <summary>
        /// InitializeComponent must run first, because BindEvents and BindInfo both touch the
        /// controls it creates.
        /// </summary>
        public FrmKindEdit(string id)
        {
            InitializeComponent();

            BindEvents();
            _kindService = new BaseService<Kind>();
            _materialService = new BaseService<Material>();

            BindInfo(id);
        }

        private void BindEvents()
        {
            btnSave.Click += (sender, e) => Save();
        }

        private void BindInfo(string id)
        {
            _kind = _kindService.GetById(id);
            _material = _materialService.GetById(_kind.MaterialId);
            // For this direction, the width of 380 pushes the binding column (x 383 onward)
            // outside the form, and its combos are disabled.
            if (_material.Direction == "出库物料")
            {
                this.Width = 380;
                cmbBindStability.Enabled = false;
                cmbBindAsphalt.Enabled = false;
                cmbBindConcrete.Enabled = false;
            }
            txtMaterialName.Text = _material.Name;
            txtName.Text = _kind.Name;
            // The mode is stored as the radio button's caption text, so any other stored value,
            // including null, selects the percent option.
            if (_kind.DeductionMode == rdCategoryAmount.Text)
            {
                rdCategoryAmount.Checked = true;
            }
            else
            {
                rdCategoryPercent.Checked = true;
            }
            txtDefaultDeductWeight.Text = _kind.DefaultDeductWeight.ToString();
            txtVolumeFormula.Text = _kind.Formula;
            // Under DropDownList, a stored value that is not among the items leaves the combo
            // unselected, and Save then writes its empty Text.
            cmbBindStability.SelectedItem = _kind.BindStability;
            cmbBindAsphalt.SelectedItem = _kind.BindAsphalt;
            cmbBindConcrete.SelectedItem = _kind.BindConcrete;
        }

        private void Save()
        {
            if (!ValidateForm())
            {
                return;
            }

            // 设置值
            _kind.Name = txtName.Text.Trim();
            _kind.DeductionMode = rdCategoryAmount.Checked ? rdCategoryAmount.Text : rdCategoryPercent.Text;
            // Parse cannot fail here because ValidateForm already ran TryParse on the same trimmed
            // text. A blank field becomes 0, and "3.14159" becomes 3.14.
            _kind.DefaultDeductWeight = String.IsNullOrWhiteSpace(txtDefaultDeductWeight.Text.Trim()) ? 0 : Math.Round(double.Parse(txtDefaultDeductWeight.Text.Trim()), 2);
            _kind.Formula = txtVolumeFormula.Text.Trim();
            _kind.MaterialId = _material.Id;
            _kind.BindStability = cmbBindStability.Text;
            _kind.BindAsphalt = cmbBindAsphalt.Text;
            _kind.BindConcrete = cmbBindConcrete.Text;

            // 保存 
            if (_kindService.Update(_kind, "WHERE Id = @Id"))
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                LorlenoUtils.ShowErrorMessage("保存型号信息失败!");
            }
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, after warning the user and focusing
        /// the offending field where there is one.
        /// </summary>
        private bool ValidateForm()
        {
            if (String.IsNullOrWhiteSpace(txtName.Text))
            {
                LorlenoUtils.ShowWarnMessage("请输入型号");
                txtName.Focus();
                return false;
            }

            if (!String.IsNullOrWhiteSpace(txtDefaultDeductWeight.Text.Trim()))
            {
                // Zero is accepted; only negative or unparsable text is rejected.
                if (!double.TryParse(txtDefaultDeductWeight.Text.Trim(), out var n) || n < 0)
                {
                    LorlenoUtils.ShowWarnMessage("请输入正确的默认扣重数量");
                    txtDefaultDeductWeight.Focus();
                    return false;
                }
            }

            // The name only has to be unique within this material, and the record's own Id is
            // excluded. Saving "A1" unchanged passes, while renaming to another kind's "A1" fails.
            var sqlBuilder = new SqlBuilder();
            sqlBuilder.Where("Name = @Name", new { Name = txtName.Text.Trim() })
                .Where("MaterialId = @MaterialId", new { MaterialId = _material.Id })
                .Where("Id <> @Id", new { Id = _kind.Id });
            var template = sqlBuilder.AddTemplate(SqlGenerator<Kind>.GenerateQuerySql() + " /**where**/");
            var list = _kindService.GetList(template.RawSql, template.Parameters);
            if (list.Any())
            {
                LorlenoUtils.ShowWarnMessage("型号 " + txtName.Text.Trim() + " 已存在!");
                return false;
            }

            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton makes Enter trigger Save, and CancelButton lets Esc or the cancel button
        /// close the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            lblMaterialName = new Label();
            txtMaterialName = new TextBox();
            lblName = new Label();
            txtName = new TextBox();
            lblDeductionMode = new Label();
            rdCategoryAmount = new RadioButton();
            rdCategoryPercent = new RadioButton();
            lblDefaultDeductWeight = new Label();
            txtDefaultDeductWeight = new TextBox();
            lblVolumeFormula = new Label();
            txtVolumeFormula = new TextBox();
            lblVolume = new Label();
            lblVolumeFormulaRemark = new Label();
            btnCancel = new Button();
            btnSave = new Button();
            lblBindStability = new Label();
            cmbBindStability = new ComboBox();
            lblBindAsphalt = new Label();
            cmbBindAsphalt = new ComboBox();
            lblBindConcrete = new Label();
            cmbBindConcrete = new ComboBox();
            SuspendLayout();
            // 
            // lblMaterialName
            // 
            lblMaterialName.AutoSize = true;
            lblMaterialName.Location = new Point(36, 30);
            lblMaterialName.Name = "lblMaterialName";
            lblMaterialName.Size = new Size(74, 21);
            lblMaterialName.TabIndex = 0;
            lblMaterialName.Text = "物料名称";
            // 
            // txtMaterialName
            // 
            txtMaterialName.Enabled = false;
            txtMaterialName.Location = new Point(117, 27);
            txtMaterialName.MaxLength = 16;
            txtMaterialName.Name = "txtMaterialName";
            txtMaterialName.Size = new Size(204, 29);
            txtMaterialName.TabIndex = 0;
            // 
            // lblName
            // 
            lblName.AutoSize = true;
            lblName.Location = new Point(68, 68);
            lblName.Name = "lblName";
            lblName.Size = new Size(42, 21);
            lblName.TabIndex = 0;
            lblName.Text = "型号";
            // 
            // txtName
            // 
            txtName.Location = new Point(117, 64);
            txtName.MaxLength = 16;
            txtName.Name = "txtName";
            txtName.Size = new Size(204, 29);
            txtName.TabIndex = 0;
            // 
            // lblDeductionMode
            // 
            lblDeductionMode.AutoSize = true;
            lblDeductionMode.Location = new Point(36, 106);
            lblDeductionMode.Name = "lblDeductionMode";
            lblDeductionMode.Size = new Size(74, 21);
            lblDeductionMode.TabIndex = 0;
            lblDeductionMode.Text = "扣重方式";
            // 
            // rdCategoryAmount
            // 
            rdCategoryAmount.AutoSize = true;
            rdCategoryAmount.Checked = true;
            rdCategoryAmount.Location = new Point(117, 104);
            rdCategoryAmount.Name = "rdCategoryAmount";
            rdCategoryAmount.Size = new Size(92, 25);
            rdCategoryAmount.TabIndex = 0;
            rdCategoryAmount.Text = "普通扣重";
            rdCategoryAmount.UseVisualStyleBackColor = true;
            // 
            // rdCategoryPercent
            // 
            rdCategoryPercent.AutoSize = true;
            rdCategoryPercent.Location = new Point(213, 104);
            rdCategoryPercent.Name = "rdCategoryPercent";
            rdCategoryPercent.Size = new Size(108, 25);
            rdCategoryPercent.TabIndex = 0;
            rdCategoryPercent.Text = "百分比扣重";
            rdCategoryPercent.UseVisualStyleBackColor = true;
            // 
            // lblDefaultDeductWeight
            // 
            lblDefaultDeductWeight.AutoSize = true;
            lblDefaultDeductWeight.Location = new Point(36, 143);
            lblDefaultDeductWeight.Name = "lblDefaultDeductWeight";
            lblDefaultDeductWeight.Size = new Size(74, 21);
            lblDefaultDeductWeight.TabIndex = 0;
            lblDefaultDeductWeight.Text = "默认扣重";
            // 
            // txtDefaultDeductWeight
            // 
            txtDefaultDeductWeight.Location = new Point(117, 139);
            txtDefaultDeductWeight.Name = "txtDefaultDeductWeight";
            txtDefaultDeductWeight.Size = new Size(204, 29);
            txtDefaultDeductWeight.TabIndex = 0;
            // 
            // lblVolumeFormula
            // 
            lblVolumeFormula.AutoSize = true;
            lblVolumeFormula.Location = new Point(36, 182);
            lblVolumeFormula.Name = "lblVolumeFormula";
            lblVolumeFormula.Size = new Size(74, 21);
            lblVolumeFormula.TabIndex = 0;
            lblVolumeFormula.Text = "方量换算";
            // 
            // txtVolumeFormula
            // 
            txtVolumeFormula.Location = new Point(117, 178);
            txtVolumeFormula.MaxLength = 16;
            txtVolumeFormula.Name = "txtVolumeFormula";
            txtVolumeFormula.Size = new Size(162, 29);
            txtVolumeFormula.TabIndex = 0;
            // 
            // lblVolume
            // 
            lblVolume.AutoSize = true;
            lblVolume.Location = new Point(285, 181);
            lblVolume.Name = "lblVolume";
            lblVolume.Size = new Size(36, 21);
            lblVolume.TabIndex = 0;
            lblVolume.Text = "(方)";
            // 
            // lblVolumeFormulaRemark
            // 
            lblVolumeFormulaRemark.AutoSize = true;
            lblVolumeFormulaRemark.Location = new Point(120, 214);
            lblVolumeFormulaRemark.Name = "lblVolumeFormulaRemark";
            lblVolumeFormulaRemark.Size = new Size(93, 21);
            lblVolumeFormulaRemark.TabIndex = 0;
            lblVolumeFormulaRemark.Text = "(T表示净重)";
            // 
            // btnCancel
            // 
            btnCancel.Location = new Point(105, 261);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(100, 33);
            btnCancel.TabIndex = 0;
            btnCancel.Text = "取消";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            btnSave.Location = new Point(221, 261);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(100, 33);
            btnSave.TabIndex = 0;
            btnSave.Text = "保存";
            btnSave.UseVisualStyleBackColor = true;
            // 
            // lblBindStability
            // 
            lblBindStability.AutoSize = true;
            lblBindStability.Location = new Point(383, 31);
            lblBindStability.Name = "lblBindStability";
            lblBindStability.Size = new Size(90, 21);
            lblBindStability.TabIndex = 0;
            lblBindStability.Text = "水稳料关联";
            // 
            // cmbBindStability
            // 
            cmbBindStability.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbBindStability.FormattingEnabled = true;
            cmbBindStability.Items.AddRange(new object[] { "—不关联—", "粉料", "骨料" });
            cmbBindStability.Location = new Point(479, 27);
            cmbBindStability.Name = "cmbBindStability";
            cmbBindStability.Size = new Size(186, 29);
            cmbBindStability.TabIndex = 0;
            // 
            // lblBindAsphalt
            // 
            lblBindAsphalt.AutoSize = true;
            lblBindAsphalt.Location = new Point(383, 68);
            lblBindAsphalt.Name = "lblBindAsphalt";
            lblBindAsphalt.Size = new Size(90, 21);
            lblBindAsphalt.TabIndex = 0;
            lblBindAsphalt.Text = "沥青料关联";
            // 
            // cmbBindAsphalt
            // 
            cmbBindAsphalt.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbBindAsphalt.FormattingEnabled = true;
            cmbBindAsphalt.Items.AddRange(new object[] { "—不关联—", "沥青", "粉料", "骨料" });
            cmbBindAsphalt.Location = new Point(479, 64);
            cmbBindAsphalt.Name = "cmbBindAsphalt";
            cmbBindAsphalt.Size = new Size(186, 29);
            cmbBindAsphalt.TabIndex = 0;
            // 
            // lblBindConcrete
            // 
            lblBindConcrete.AutoSize = true;
            lblBindConcrete.Location = new Point(383, 105);
            lblBindConcrete.Name = "lblBindConcrete";
            lblBindConcrete.Size = new Size(90, 21);
            lblBindConcrete.TabIndex = 0;
            lblBindConcrete.Text = "混凝土关联";
            // 
            // cmbBindConcrete
            // 
            cmbBindConcrete.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbBindConcrete.FormattingEnabled = true;
            cmbBindConcrete.Items.AddRange(new object[] { "非原料", "粗集料", "细集料", "水泥", "掺合料", "液外剂", "水" });
            cmbBindConcrete.Location = new Point(479, 101);
            cmbBindConcrete.Name = "cmbBindConcrete";
            cmbBindConcrete.Size = new Size(186, 29);
            cmbBindConcrete.TabIndex = 0;
            // 
            // FrmKindEdit
            // 
            AcceptButton = btnSave;
            AutoScaleDimensions = new SizeF(10F, 21F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(704, 311);
            Controls.Add(lblMaterialName);
            Controls.Add(txtMaterialName);
            Controls.Add(lblName);
            Controls.Add(txtName);
            Controls.Add(lblDeductionMode);
            Controls.Add(rdCategoryAmount);
            Controls.Add(rdCategoryPercent);
            Controls.Add(lblDefaultDeductWeight);
            Controls.Add(txtDefaultDeductWeight);
            Controls.Add(lblVolumeFormula);
            Controls.Add(txtVolumeFormula);
            Controls.Add(lblVolume);
            Controls.Add(lblVolumeFormulaRemark);
            Controls.Add(btnCancel);
            Controls.Add(btnSave);
            Controls.Add(lblBindStability);
            Controls.Add(cmbBindStability);
            Controls.Add(lblBindAsphalt);
            Controls.Add(cmbBindAsphalt);
            Controls.Add(lblBindConcrete);
            Controls.Add(cmbBindConcrete);
            Font = new Font("微软雅黑", 12F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = Resources.Icon;
            Margin = new Padding(2);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmKindEdit";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "编辑型号";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
