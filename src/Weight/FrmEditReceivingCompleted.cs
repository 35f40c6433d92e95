/*
 * Edits an already completed receiving weighing record, loaded by id, in a WinForms dialog. The
 * constructor builds the controls and wires the handlers. It then loads the enabled receiving
 * materials, all kinds and the enabled units into lists, binds the combo boxes to them, and only
 * after that reads the record. The Load event copies the record into the controls. Choosing a kind
 * fills in its default deduction, and any deduction edit recomputes net weight from the stored
 * gross and tare. Save validates the input, writes the edited fields back under a regenerated
 * number, logs the before and after values, offers to print, and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using GaltaTra.BaseInfo;
using GaltaTra.Core;
using GaltaTra.Services;
using Mds.Models;

namespace GaltaTra.Weight;

public class FrmEditReceivingCompleted: Form
    {
        private readonly BaseService<Material> _materialService;
        private readonly BaseService<Kind> _kindService;
        private readonly BaseService<Unit> _unitService;
        private readonly BaseService<Weighing> _weighingService;
        private List<Material> _materialSource;
        private List<Kind> _kindSource;
        private List<Unit> _unitSource;
        /// <summary>
        /// Stays null until the constructor's last step, so the handlers fired while the combos are
        /// being bound see no record yet.
        /// </summary>
        private Weighing? _model;
        private readonly LorlenoPrinter LorlenoPrinter = LorlenoPrinter.Instance;
        private System.ComponentModel.IContainer components;
        private GroupBox gbBase;
        private Label lblPlateNumber;
        private TextBox txtPlateNumber;
        private Button btnPlateNumber;
        private Label lblMaterial;
        private ComboBox cmbMaterial;
        private Label lblKind;
        private ComboBox cmbKind;
        private Label lblUnit;
        private ComboBox cmbUnit;
        private Label lblPartner;
        private ComboBox cmbPartner;
        private Label lblDeliveryWeight;
        private TextBox txtDeliveryWeight;
        private GroupBox gbWeight;
        private Label lblGrossWeight;
        private TextBox txtGrossWeight;
        private Label lblTare;
        private TextBox txtTare;
        private Label lblDeductWeight;
        private TextBox txtDeductWeight;
        private Label lblNetWeight;
        private TextBox txtNetWeight;
        private GroupBox gbRemark;
        private Label lblRemark;
        private TextBox txtRemark;
        private Button btnCancel;
        private Button btnSave;

        public FrmEditReceivingCompleted(string id)
        {
            InitializeComponent();
            // Handlers are attached before the combos are bound, so binding already fires them.
            // That runs BindCmbKind, SetExtendUI and KindChanged, which is why the lists must be
            // fetched first.
            BindEvents();
            _materialService = new BaseService<Material>();
            _kindService = new BaseService<Kind>();
            _unitService = new BaseService<Unit>();
            _weighingService = new BaseService<Weighing>();
            FetchSources();
            BindCmbs();
            _model = _weighingService.GetById(id);
        }

        private void BindEvents()
        {
            this.Load += (_,_) => { BindInput(); };
            btnSave.Click += (_, _) => { Save(); };
            btnPlateNumber.Click += (_, _) => { SelectPlateNumber(); };
            cmbMaterial.SelectedIndexChanged += (_, _) =>
            {
                BindCmbKind();
                SetExtendUI();
            };
            cmbKind.SelectedValueChanged += (_, _) => { KindChanged(); };
            txtDeductWeight.TextChanged += (_, _) => { ChangeDeductWeight(); };
        }

        private void BindInput()
        {
            // The order matters. Setting the material text can reselect the material when it
            // matches a listed item, which rebinds the kinds, resets the deduction to the kind
            // default and clears the delivery weight. The weight boxes are therefore filled only
            // after the combos.
            txtPlateNumber.Text = _model.PlateNumber;
            cmbMaterial.Text = _model.Material;
            cmbKind.Text = _model.Kind;
            cmbUnit.Text = _model.Unit;
            cmbPartner.Text = _model.Partner;
            txtDeliveryWeight.Text = _model.DeliveryWeight.ToString();
            txtGrossWeight.Text = _model.GrossWeight.ToString();
            txtNetWeight.Text = _model.NetWeight.ToString();
            txtTare.Text = _model.TareWeight.ToString();
            // A zero deduction is shown as an empty box. Writing this text triggers
            // ChangeDeductWeight, which recomputes the net weight shown above from gross, tare and
            // this value.
            txtDeductWeight.Text = _model.DeductWeight == 0 ? string.Empty : _model.DeductWeight.ToString();
            txtRemark.Text = _model.Remark;
        }

        private void SelectPlateNumber()
        {
            if (FrmPlateNumber.Instance.ShowDialog() == DialogResult.OK)
            {
                txtPlateNumber.Text = FrmPlateNumber.Instance.PlateNumber;
            }
        }

        private void ChangeDeductWeight()
        {
            // Returns early while the constructor is still binding the combos and no record has
            // been loaded.
            if (_model == null) return;
            // Unparseable or empty text counts as 0. For example, gross 35.5, tare 12.25 and
            // deduction "0.5" give 35.5 − 12.25 − 0.5 = 22.75.
            var deductWeight = double.TryParse(txtDeductWeight.Text.Trim(), out var parseResult)
                ? Math.Round(parseResult, 2)
                : 0;
            var netWeight = Math.Round(_model.GrossWeight - _model.TareWeight - deductWeight, 2);
            txtNetWeight.Text = netWeight.ToString();
        }

        private void KindChanged()
        {
            var kindId = cmbKind.SelectedValue?.ToString();
            // With no kind selected, or an id not in the list, a fresh Kind is used. Its default
            // deduction then fills the box, and that in turn recomputes the net weight.
            var item = _kindSource.FirstOrDefault(m => m.Id == kindId) ?? new Kind
            {
                DeductionMode = "普通扣重"
            };
            txtDeductWeight.Text = item.DefaultDeductWeight.ToString();
        }

        private void Save()
        {
            if (!ValidateInput()) return;
            // Captures the original values before the record is changed. The new values are added
            // only after a successful update, so the log holds both.
            var oldInfo = new LogInfoModify
            {
                Direction = "收料",
                OriginalNo = _model.No,
                OriginalPlateNumber = _model.PlateNumber,
                OriginalMaterial = _model.Material + _model.Kind,
                OriginalDeduction = _model.DeductWeight,
                OriginalNetWeight = _model.NetWeight
            };
            // The delivery-image handling below runs only when the material or kind text differs
            // from the stored one.
            if (_model.Material != cmbMaterial.Text || _model.Kind != cmbKind.Text)
            {
                var materialId = cmbMaterial.SelectedValue?.ToString();
                var material = _materialSource.FirstOrDefault(m => m.Id == materialId) ?? new();
                if (material.MustSetDeliveryWeight != "启用")
                {
                    _model.GrossWeightImage3 = null;
                }
                else
                {
                    FrmScanDelivery.CreateInstance().SetModel(_model).ShowDialog();
                }
            }
            // A new number is derived from the old one on every save attempt, even when nothing
            // else changed.
            _model.No = PoundNumberGenerator.GenerateRePrint(_model.No);
            _model.PlateNumber = txtPlateNumber.Text;
            _model.Material = cmbMaterial.Text;
            _model.Kind = cmbKind.Text;
            _model.Unit = cmbUnit.Text;
            // Index 0 is the blank placeholder that BindCmbPartner inserts, so picking it stores
            // an empty partner.
            _model.Partner = cmbPartner.SelectedIndex == 0 ? string.Empty : cmbPartner.Text;
            _model.DeliveryWeight = string.IsNullOrWhiteSpace(txtDeliveryWeight.Text.Trim())
                ? 0
                : Math.Round(double.Parse(txtDeliveryWeight.Text.Trim()), 2);
            _model.DeductWeight = string.IsNullOrWhiteSpace(txtDeductWeight.Text.Trim())
                ? 0
                : Math.Round(double.Parse(txtDeductWeight.Text.Trim()), 2);
            // Net weight is recomputed from the record's gross and tare rather than read back from
            // the box.
            _model.NetWeight = Math.Round(_model.GrossWeight - _model.TareWeight - _model.DeductWeight, 2);
            _model.Remark = txtRemark.Text;
            var kindId = cmbKind.SelectedValue?.ToString();
            var item = _kindSource.FirstOrDefault(m => m.Id == kindId);
            // Every "T" in the kind's formula is replaced with the net-weight text before the
            // formula is evaluated. For example, "T*2" with net 22.75 becomes "22.75*2". A kind
            // without a formula gives volume 0.
            _model.Volume = string.IsNullOrEmpty(item?.Formula)
                ? 0
                : LorlenoUtils.Calculator(item.Formula.Replace("T", txtNetWeight.Text));
            // Updates the row that matches the record's Id.
            var result = _weighingService.Update(_model, $"WHERE Id = @{nameof(_model.Id)}");
            if (!result)
            {
                // The stored record is read back, so a second save starts again from its values.
                _model = _weighingService.GetById(_model.Id) ?? _model;
                LorlenoUtils.ShowErrorMessage("保存失败!");
                return;
            }

            // The after-values are read from the saved record, so they include the regenerated
            // number.
            oldInfo.No = _model.No;
            oldInfo.PlateNumber = _model.PlateNumber;
            oldInfo.Material = _model.Material + _model.Kind;
            oldInfo.Deduction = _model.DeductWeight;
            oldInfo.NetWeight = _model.NetWeight;
            LogInfoHelper.LogModify(oldInfo);
            if (LorlenoUtils.ShowQuestionMessage("是否打印磅单？") == DialogResult.Yes)
            {
                LorlenoPrinter.Print(_model);
            }
            // Setting DialogResult closes the modal dialog with OK. The failure path above leaves
            // it open.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Checks run in order. The first failure shows a warning, focuses its field where one
        /// applies, and returns false.
        /// </summary>
        private bool ValidateInput()
        {
            if (string.IsNullOrWhiteSpace(txtPlateNumber.Text))
            {
                LorlenoUtils.ShowWarnMessage("请输入车牌号！");
                txtPlateNumber.Focus();
                return false;
            }
            if (string.IsNullOrWhiteSpace(cmbMaterial.Text))
            {
                LorlenoUtils.ShowWarnMessage("请选择物料!");
                cmbMaterial.Focus();
                return false;
            }
            if (string.IsNullOrWhiteSpace(cmbUnit.Text))
            {
                LorlenoUtils.ShowWarnMessage("请选择单位!");
                cmbUnit.Focus();
                return false;
            }
            // An empty deduction is allowed and saved as 0. Text that does not parse, or is
            // negative, is rejected.
            if (!string.IsNullOrWhiteSpace(txtDeductWeight.Text.Trim()) &&
                (!double.TryParse(txtDeductWeight.Text.Trim(), out var deductWeight) || deductWeight < 0))
            {
                LorlenoUtils.ShowWarnMessage("请输入正确的扣重!");
                txtDeductWeight.Focus();
                return false;
            }
            // Reads the net-weight box that ChangeDeductWeight keeps current. A deduction at or
            // above gross minus tare therefore fails here.
            if (double.Parse(txtNetWeight.Text.Trim()) <= 0)
            {
                LorlenoUtils.ShowWarnMessage("净重不正确!");
                return false; 
            }
            var materialId = cmbMaterial.SelectedValue?.ToString();
            var material = _materialSource.FirstOrDefault(m => m.Id == materialId) ?? new();
            // A positive delivery weight is required only for materials whose flag is "启用".
            // Otherwise the box may stay empty.
            if (material.MustSetDeliveryWeight == "启用")
            {
                if (!double.TryParse(txtDeliveryWeight.Text.Trim(), out var result) || result <= 0)
                {
                    LorlenoUtils.ShowWarnMessage("请输入正确的发货重量!");
                    txtDeliveryWeight.Focus();
                    return false;
                }
            }

            return true;
        }

        private void FetchSources()
        {
            // Partners are drawn from the unit list, so units must be fetched before the partner
            // combo is bound.
            FetchMaterials();
            FetchKinds();
            FetchUnits();
            BindCmbPartner();
        }

        private void FetchMaterials()
        {
            // Only enabled materials with the direction "入库物料" are loaded, sorted by name.
            _materialSource = _materialService
                .GetList(new {Enabled = "启用", Direction = "入库物料"},
                    $"WHERE Enabled = @Enabled AND Direction = @Direction", "ORDER BY Name").ToList();
        }

        private void FetchKinds()
        {
            // All kinds are loaded unfiltered. BindCmbKind narrows them to the selected material.
            _kindSource = _kindService.GetList(null, "", "").ToList();
        }

        private void FetchUnits()
        {
            // Enabled units are split by Direction: "入库单位" entries fill the unit combo and "出库单位"
            // entries fill the partner combo.
            _unitSource = _unitService.GetList(new {Enabled = "启用"}, "WHERE Enabled = @Enabled", "ORDER BY Name")
                .ToList();
        }

        private void BindCmbs()
        {
            BindCmbMaterial();
            BindCmbUnit();
            // Bound after the material combo because the kinds are filtered by the selected
            // material id.
            BindCmbKind();
        }

        private void BindCmbMaterial()
        {
            cmbMaterial.ValueMember = "Id";
            cmbMaterial.DisplayMember = "Name";
            cmbMaterial.DataSource = _materialSource;
        }

        private void BindCmbKind()
        {
            var materialId = cmbMaterial.SelectedValue?.ToString();

            cmbKind.ValueMember = "Id";
            cmbKind.DisplayMember = "Name";
            // A new list is built on each call, so switching material replaces the kind choices. A
            // material with no kinds leaves the combo empty.
            cmbKind.DataSource = _kindSource.Where(m => m.MaterialId == materialId).ToList();
            // Applies the default deduction for the kind now selected.
            KindChanged();
        }

        private void BindCmbUnit()
        {
            cmbUnit.ValueMember = "Id";
            cmbUnit.DisplayMember = "Name";
            cmbUnit.DataSource = _unitSource.Where(m => m.Direction == "入库单位").ToList();
        }

        private void BindCmbPartner()
        {
            var source = _unitSource.Where(m => m.Direction == "出库单位").ToList();
            // The empty Unit at index 0 acts as the "no partner" choice that Save maps to an empty
            // string.
            source.Insert(0, new Unit());
            cmbPartner.ValueMember = "Id";
            cmbPartner.DisplayMember = "Name";
            cmbPartner.DataSource = source;
            cmbPartner.SelectedIndex = 0;
        }

        private void SetExtendUI()
        {
            var materialId = cmbMaterial.SelectedValue?.ToString();
            // The selected id comes from a combo bound to _materialSource, so First finds it. An
            // empty id falls back to a fresh Material, which hides the delivery fields.
            var material = string.IsNullOrWhiteSpace(materialId)
                ? new Material()
                : _materialSource.First(m => m.Id == materialId);
            lblDeliveryWeight.Visible = material.MustSetDeliveryWeight == "启用";
            txtDeliveryWeight.Visible = material.MustSetDeliveryWeight == "启用";
            // Clears the delivery weight on every material change, which is why BindInput writes
            // it only after the material.
            txtDeliveryWeight.Text = string.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer component container when one exists, then lets the base form
            // dispose the controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out three groups: base fields, weights and remark. Gross, tare and net are
        /// disabled, so only the deduction changes the net weight. Save is the Enter button and
        /// Cancel the Esc button.
        /// </summary>
        private void InitializeComponent()
        {
            gbBase = new GroupBox();
            lblPlateNumber = new Label();
            txtPlateNumber = new TextBox();
            btnPlateNumber = new Button();
            lblMaterial = new Label();
            cmbMaterial = new ComboBox();
            lblKind = new Label();
            cmbKind = new ComboBox();
            lblUnit = new Label();
            cmbUnit = new ComboBox();
            lblPartner = new Label();
            cmbPartner = new ComboBox();
            lblDeliveryWeight = new Label();
            txtDeliveryWeight = new TextBox();
            gbWeight = new GroupBox();
            lblGrossWeight = new Label();
            txtGrossWeight = new TextBox();
            lblTare = new Label();
            txtTare = new TextBox();
            lblDeductWeight = new Label();
            txtDeductWeight = new TextBox();
            lblNetWeight = new Label();
            txtNetWeight = new TextBox();
            gbRemark = new GroupBox();
            lblRemark = new Label();
            txtRemark = new TextBox();
            btnCancel = new Button();
            btnSave = new Button();
            gbBase.SuspendLayout();
            gbWeight.SuspendLayout();
            gbRemark.SuspendLayout();
            SuspendLayout();
            // gbBase
            gbBase.Controls.Add(lblPlateNumber);
            gbBase.Controls.Add(txtPlateNumber);
            gbBase.Controls.Add(btnPlateNumber);
            gbBase.Controls.Add(lblMaterial);
            gbBase.Controls.Add(cmbMaterial);
            gbBase.Controls.Add(lblKind);
            gbBase.Controls.Add(cmbKind);
            gbBase.Controls.Add(lblUnit);
            gbBase.Controls.Add(cmbUnit);
            gbBase.Controls.Add(lblPartner);
            gbBase.Controls.Add(cmbPartner);
            gbBase.Controls.Add(lblDeliveryWeight);
            gbBase.Controls.Add(txtDeliveryWeight);
            gbBase.Location = new Point(18, 24);
            gbBase.Name = "gbBase";
            gbBase.Size = new Size(426, 265);
            gbBase.TabIndex = 0;
            gbBase.TabStop = false;
            gbBase.Text = "基本信息";
            // lblPlateNumber
            lblPlateNumber.AutoSize = true;
            lblPlateNumber.Location = new Point(41, 35);
            lblPlateNumber.Name = "lblPlateNumber";
            lblPlateNumber.Size = new Size(58, 21);
            lblPlateNumber.TabIndex = 0;
            lblPlateNumber.Text = "车牌号";
            // txtPlateNumber
            txtPlateNumber.Location = new Point(116, 30);
            txtPlateNumber.MaxLength = 10;
            txtPlateNumber.Name = "txtPlateNumber";
            txtPlateNumber.Size = new Size(195, 29);
            txtPlateNumber.TabIndex = 0;
            // btnPlateNumber
            btnPlateNumber.Location = new Point(317, 27);
            btnPlateNumber.Name = "btnPlateNumber";
            btnPlateNumber.Size = new Size(83, 33);
            btnPlateNumber.TabIndex = 0;
            btnPlateNumber.Text = "车牌号";
            btnPlateNumber.UseVisualStyleBackColor = true;
            // lblMaterial
            lblMaterial.AutoSize = true;
            lblMaterial.Location = new Point(23, 71);
            lblMaterial.Name = "lblMaterial";
            lblMaterial.Size = new Size(74, 21);
            lblMaterial.TabIndex = 0;
            lblMaterial.Text = "物料名称";
            // cmbMaterial
            cmbMaterial.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbMaterial.FormattingEnabled = true;
            cmbMaterial.Location = new Point(116, 67);
            cmbMaterial.Name = "cmbMaterial";
            cmbMaterial.Size = new Size(284, 29);
            cmbMaterial.TabIndex = 0;
            // lblKind
            lblKind.AutoSize = true;
            lblKind.Location = new Point(23, 108);
            lblKind.Name = "lblKind";
            lblKind.Size = new Size(74, 21);
            lblKind.TabIndex = 0;
            lblKind.Text = "规格型号";
            // cmbKind
            cmbKind.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbKind.FormattingEnabled = true;
            cmbKind.Location = new Point(116, 104);
            cmbKind.Name = "cmbKind";
            cmbKind.Size = new Size(284, 29);
            cmbKind.TabIndex = 0;
            // lblUnit
            lblUnit.AutoSize = true;
            lblUnit.Location = new Point(23, 145);
            lblUnit.Name = "lblUnit";
            lblUnit.Size = new Size(74, 21);
            lblUnit.TabIndex = 0;
            lblUnit.Text = "单位名称";
            // cmbUnit
            cmbUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbUnit.FormattingEnabled = true;
            cmbUnit.Location = new Point(116, 141);
            cmbUnit.Name = "cmbUnit";
            cmbUnit.Size = new Size(284, 29);
            cmbUnit.TabIndex = 0;
            // lblPartner
            lblPartner.AutoSize = true;
            lblPartner.Location = new Point(23, 182);
            lblPartner.Name = "lblPartner";
            lblPartner.Size = new Size(74, 21);
            lblPartner.TabIndex = 0;
            lblPartner.Text = "领料队伍";
            // cmbPartner
            cmbPartner.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPartner.FormattingEnabled = true;
            cmbPartner.Location = new Point(116, 177);
            cmbPartner.Name = "cmbPartner";
            cmbPartner.Size = new Size(284, 29);
            cmbPartner.TabIndex = 0;
            // lblDeliveryWeight
            lblDeliveryWeight.AutoSize = true;
            lblDeliveryWeight.Location = new Point(23, 217);
            lblDeliveryWeight.Name = "lblDeliveryWeight";
            lblDeliveryWeight.Size = new Size(74, 21);
            lblDeliveryWeight.TabIndex = 0;
            lblDeliveryWeight.Text = "发货重量";
            // txtDeliveryWeight
            txtDeliveryWeight.Location = new Point(116, 213);
            txtDeliveryWeight.Name = "txtDeliveryWeight";
            txtDeliveryWeight.Size = new Size(284, 29);
            txtDeliveryWeight.TabIndex = 0;
            txtDeliveryWeight.TextAlign = HorizontalAlignment.Right;
            // gbWeight
            gbWeight.Controls.Add(lblGrossWeight);
            gbWeight.Controls.Add(txtGrossWeight);
            gbWeight.Controls.Add(lblTare);
            gbWeight.Controls.Add(txtTare);
            gbWeight.Controls.Add(lblDeductWeight);
            gbWeight.Controls.Add(txtDeductWeight);
            gbWeight.Controls.Add(lblNetWeight);
            gbWeight.Controls.Add(txtNetWeight);
            gbWeight.Location = new Point(450, 24);
            gbWeight.Name = "gbWeight";
            gbWeight.Size = new Size(341, 265);
            gbWeight.TabIndex = 0;
            gbWeight.TabStop = false;
            gbWeight.Text = "重量信息";
            // lblTare
            lblTare.AutoSize = true;
            lblTare.Location = new Point(47, 76);
            lblTare.Name = "lblTare";
            lblTare.Size = new Size(42, 21);
            lblTare.TabIndex = 0;
            lblTare.Text = "皮重";
            // txtTare
            txtTare.Enabled = false;
            txtTare.Location = new Point(99, 72);
            txtTare.Name = "txtTare";
            txtTare.Size = new Size(188, 29);
            txtTare.TabIndex = 0;
            txtTare.TextAlign = HorizontalAlignment.Right;
            // lblDeductWeight
            lblDeductWeight.AutoSize = true;
            lblDeductWeight.Location = new Point(47, 112);
            lblDeductWeight.Name = "lblDeductWeight";
            lblDeductWeight.Size = new Size(42, 21);
            lblDeductWeight.TabIndex = 0;
            lblDeductWeight.Text = "扣重";
            // txtDeductWeight
            txtDeductWeight.Location = new Point(99, 109);
            txtDeductWeight.Name = "txtDeductWeight";
            txtDeductWeight.Size = new Size(188, 29);
            txtDeductWeight.TabIndex = 0;
            txtDeductWeight.TextAlign = HorizontalAlignment.Right;
            // lblGrossWeight
            lblGrossWeight.AutoSize = true;
            lblGrossWeight.Location = new Point(47, 39);
            lblGrossWeight.Name = "lblGrossWeight";
            lblGrossWeight.Size = new Size(42, 21);
            lblGrossWeight.TabIndex = 0;
            lblGrossWeight.Text = "毛重";
            // txtGrossWeight
            txtGrossWeight.Enabled = false;
            txtGrossWeight.Location = new Point(99, 36);
            txtGrossWeight.Name = "txtGrossWeight";
            txtGrossWeight.Size = new Size(188, 29);
            txtGrossWeight.TabIndex = 0;
            txtGrossWeight.TextAlign = HorizontalAlignment.Right;
            // lblNetWeight
            lblNetWeight.AutoSize = true;
            lblNetWeight.Location = new Point(47, 149);
            lblNetWeight.Name = "lblNetWeight";
            lblNetWeight.Size = new Size(42, 21);
            lblNetWeight.TabIndex = 0;
            lblNetWeight.Text = "净重";
            // txtNetWeight
            txtNetWeight.Enabled = false;
            txtNetWeight.Location = new Point(99, 146);
            txtNetWeight.Name = "txtNetWeight";
            txtNetWeight.Size = new Size(188, 29);
            txtNetWeight.TabIndex = 0;
            txtNetWeight.TextAlign = HorizontalAlignment.Right;
            // gbRemark
            gbRemark.Controls.Add(lblRemark);
            gbRemark.Controls.Add(txtRemark);
            gbRemark.Location = new Point(12, 299);
            gbRemark.Name = "gbRemark";
            gbRemark.Size = new Size(779, 80);
            gbRemark.TabIndex = 0;
            gbRemark.TabStop = false;
            gbRemark.Text = "备注信息";
            // lblRemark
            lblRemark.AutoSize = true;
            lblRemark.Location = new Point(27, 33);
            lblRemark.Name = "lblRemark";
            lblRemark.Size = new Size(42, 21);
            lblRemark.TabIndex = 0;
            lblRemark.Text = "备注";
            // txtRemark
            txtRemark.Location = new Point(83, 30);
            txtRemark.Name = "txtRemark";
            txtRemark.Size = new Size(681, 29);
            txtRemark.TabIndex = 0;
            // btnCancel
            btnCancel.Location = new Point(551, 398);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(111, 35);
            btnCancel.TabIndex = 0;
            btnCancel.Text = "取消";
            btnCancel.UseVisualStyleBackColor = true;
            // btnSave
            btnSave.Location = new Point(680, 398);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(111, 35);
            btnSave.TabIndex = 0;
            btnSave.Text = "保存";
            btnSave.UseVisualStyleBackColor = true;
            // FrmEditReceivingCompleted
            AcceptButton = btnSave;
            AutoScaleDimensions = new SizeF(10F, 21F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(816, 458);
            Controls.Add(gbBase);
            Controls.Add(gbWeight);
            Controls.Add(gbRemark);
            Controls.Add(btnCancel);
            Controls.Add(btnSave);
            Font = new Font("微软雅黑", 12F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = Properties.Resources.Icon;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmEditReceivingCompleted";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "收料修改";
            gbBase.ResumeLayout(false);
            gbBase.PerformLayout();
            gbWeight.ResumeLayout(false);
            gbWeight.PerformLayout();
            gbRemark.ResumeLayout(false);
            gbRemark.PerformLayout();
            ResumeLayout(false);
        }
    }
