/*
 * Edits one in-progress weighing record, loaded by id, through a fixed-size dialog. The
 * constructor loads the material, kind and unit lists once and binds the combo boxes to them
 * before it fetches the record. The Load event then copies the record into the controls. Picking a
 * material rebinds the kind list, which resets the deduction fields, and shows or hides the
 * delivery-weight row. Save validates the input, may open the delivery scan dialog, writes the
 * controls back into the same record, updates it by Id, and sets DialogResult to OK only when the
 * update succeeds.
 */
using GaltaTra.BaseInfo;
using GaltaTra.Core;
using GaltaTra.Services;
using Mds.Models;

namespace GaltaTra.Weight {
    public partial class FrmEditReceivingUnCompleted : Form {

        private readonly BaseService<Material> _materialService;
        private readonly BaseService<Kind> _kindService;
        private readonly BaseService<Unit> _unitService;
        private readonly BaseService<WeighingTemp> _weighingTempService;
        private readonly BaseService<Vehicle> _vehicleService;

        /// <summary>
        /// Lookup lists filled once by FetchSources; the combo boxes bind to them, and Save and
        /// ValidateInput look up the selected Id in them.
        /// </summary>
        private List<Material> _materialSource;
        private List<Kind> _kindSource;
        private List<Unit> _unitSource;

        /// <summary>
        /// Still null while the combo boxes are first bound; Save changes this instance in place
        /// and then persists it.
        /// </summary>
        private readonly WeighingTemp _model;

        /// <summary>
        /// FetchSources must run before BindCmbs, because binding reads the lists. Selection events
        /// raised while binding run before _model is set; BindCmbKind, KindChanged and SetExtendUI
        /// read only the lookup lists, so this order does not touch the null record.
        /// </summary>
        public FrmEditReceivingUnCompleted(string id) {
            InitializeComponent();
            BindEvents();

            _materialService = new BaseService<Material>();
            _kindService = new BaseService<Kind>();
            _unitService = new BaseService<Unit>();
            _weighingTempService = new BaseService<WeighingTemp>();
            _vehicleService = new BaseService<Vehicle>();

            FetchSources();
            BindCmbs();

            _model = _weighingTempService.GetById(id);
        }

        private void BindEvents() {
            // Runs after the constructor, so _model is available here.
            Load += (sender, e) => {
                BindInput();
            };
            btnSave.Click += (sender, e) => {
                Save();
            };
            btnPlateNumber.Click += (sender, e) => {
                SelectPlateNumber();
            };
            cmbMaterial.SelectedValueChanged += (sender, e) => {
                BindCmbKind();
                SetExtendUI();
            };
            cmbKind.SelectedValueChanged += (sender, e) => {
                KindChanged();
            };
        }

        private void BindInput() {
            // Order matters. Setting the material text rebinds the kinds and clears the delivery
            // weight, and setting the kind text resets the deduction to the kind's default. The
            // deduction and delivery values are therefore restored after both.
            txtPlateNumber.Text = _model.PlateNumber;
            cmbMaterial.Text = _model.Material;
            cmbKind.Text = _model.Kind;
            cmbUnit.Text = _model.Unit;
            cmbPartner.Text = _model.Partner;
            // A zero deduction is shown as empty text; Save turns empty text back into 0.
            txtDeductWeight.Text = _model.DeductWeight == 0.00d ? string.Empty : _model.DeductWeight.ToString();
            lblDeductionMode.Text = _model.DeductionMode;
            txtDeliveryWeight.Text = _model.DeliveryWeight.ToString();
            txtWeight.Text = _model.Weight.ToString();
            txtRemark.Text = _model.Remark;
        }

        private void SelectPlateNumber() {
            // The plate only changes when the picker closes with OK.
            if (FrmPlateNumber.Instance.ShowDialog() == DialogResult.OK) {
                txtPlateNumber.Text = FrmPlateNumber.Instance.PlateNumber;
            }
        }

        private void KindChanged() {
            string kindId = cmbKind.SelectedValue?.ToString();
            // With no matching kind (an empty list or no selection), a blank Kind with mode "普通扣重"
            // is used, so the default deduction of 0 shows as empty text.
            var currentKind = _kindSource.FirstOrDefault(m => m.Id == kindId);
            if (currentKind == null) {
                currentKind = new Kind() {
                    DeductionMode = "普通扣重",
                };
            }

            txtDeductWeight.Text = currentKind.DefaultDeductWeight == 0.00d ? string.Empty : currentKind.DefaultDeductWeight.ToString();
            lblDeductionMode.Text = currentKind.DeductionMode;
        }

        private void Save() {
            if (!ValidateInput()) {
                return;
            }

            string materialId = cmbMaterial.SelectedValue?.ToString();
            // A missing material becomes a blank Material whose flag is not "启用", so Image3 is
            // cleared.
            var currentMaterial = _materialSource.FirstOrDefault(m => m.Id == materialId) ?? new Material();

            // 修改物料后是否需要重新扫发货单
            if (currentMaterial.MustSetDeliveryWeight != "启用") {
                _model.Image3 = null;
            }
            else {
                if (_model.Material != cmbMaterial.Text || _model.Kind != cmbKind.Text) {
                    FrmScanDelivery
                        .CreateInstance()
                        .SetModel(_model)
                        .ShowDialog();
                }
            }         

            // 保存
            _model.PlateNumber = txtPlateNumber.Text;
            _model.Material = cmbMaterial.Text;
            _model.Kind = cmbKind.Text;
            _model.Unit = cmbUnit.Text;
            _model.Partner = cmbPartner.Text;
            _model.DeductionMode = lblDeductionMode.Text;
            // Values are rounded to two decimals, e.g. "3.456" becomes 3.46; empty text is stored
            // as 0.
            _model.DeductWeight = string.IsNullOrWhiteSpace(txtDeductWeight.Text.Trim()) ? 0.00d : Math.Round(double.Parse(txtDeductWeight.Text.Trim()), 2);
            _model.DeliveryWeight = string.IsNullOrWhiteSpace(txtDeliveryWeight.Text.Trim()) ? 0.00d : Math.Round(double.Parse(txtDeliveryWeight.Text.Trim()), 2);

            string kindId = cmbKind.SelectedValue?.ToString();
            // The formula comes from the selected kind; with no kind, it comes from a blank Kind.
            var currentKind = _kindSource.FirstOrDefault(m => m.Id == kindId) ?? new Kind();
            _model.Formula = currentKind.Formula;
            _model.Remark = txtRemark.Text;

            // The update matches on the record's Id. On failure an error is shown and the dialog
            // stays open.
            if (_weighingTempService.Update(_model, "WHERE Id = @Id") == false) {
                LorlenoUtils.ShowErrorMessage("保存失败!");
                return;
            }

            // Setting DialogResult closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Checks run in order, and the first failure shows a warning, usually moves focus to that
        /// field, and returns false.
        /// </summary>
        private bool ValidateInput() {
            /******************校验******************/
            if (string.IsNullOrWhiteSpace(txtPlateNumber.Text)) {
                LorlenoUtils.ShowWarnMessage("请输入车牌号！");
                txtPlateNumber.Focus();
                return false;
            }

            if (string.IsNullOrWhiteSpace(cmbMaterial.Text)) {
                LorlenoUtils.ShowWarnMessage("请选择物料!");
                cmbMaterial.Focus();
                return false;
            }

            if (string.IsNullOrWhiteSpace(cmbUnit.Text)) {
                LorlenoUtils.ShowWarnMessage("请选择单位!");
                cmbUnit.Focus();
                return false;
            }

            if (!string.IsNullOrWhiteSpace(txtDeductWeight.Text.Trim())) {
                double deductWeight = 0.00d;
                // The deduction must parse and lie in the range from 0 up to, but not including,
                // the gross weight. With a weight of 20, 19.99 passes and 20 fails.
                if (!double.TryParse(txtDeductWeight.Text.Trim(), out deductWeight) || deductWeight < 0.00d || deductWeight >= _model.Weight) {
                    LorlenoUtils.ShowWarnMessage("请输入正确的扣重!");
                    txtDeductWeight.Focus();
                    return false;
                }
            }

            string materialId = cmbMaterial.SelectedValue?.ToString();
            Material currentMaterial = _materialSource.FirstOrDefault(m => m.Id == materialId) ?? new Material();
            // A delivery weight above zero is required only when the selected material's flag is
            // "启用".
            if (currentMaterial.MustSetDeliveryWeight == "启用") {
                double deliveryWeight = 0.00d;
                if (!double.TryParse(txtDeliveryWeight.Text.Trim(), out deliveryWeight) || deliveryWeight <= 0.00d) {
                    LorlenoUtils.ShowWarnMessage("请输入正确的发货重量!");
                    txtDeliveryWeight.Focus();
                    return false;
                }
            }

            // 非本车修改车牌号
            if (_model.PlateNumber != txtPlateNumber.Text) {
                // 检查 -> 当前车牌号是否已经被使用
                var weighingTemp = _weighingTempService.Get(new { PlateNumber = txtPlateNumber.Text }, "WHERE PlateNumber = @PlateNumber");
                // Another record already using the new plate blocks the change; finding the same
                // record again is allowed.
                if (weighingTemp != null && weighingTemp.Id != _model.Id) {
                    LorlenoUtils.ShowWarnMessage("该车牌号已经入场，请检查！");
                    return false;
                }

                // 检查 -> 当前车牌号是否为单次称重车辆
                var vehicle = _vehicleService.Get(new { PlateNumber = txtPlateNumber.Text }, "WHERE PlateNumber = @PlateNumber");
                // A vehicle whose IsPreSetTare is "启用" cannot be assigned to this record.
                if (vehicle != null && vehicle.IsPreSetTare == "启用") {
                    LorlenoUtils.ShowWarnMessage("该车牌号是单次称重车辆，请检查！");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// BindCmbPartner runs after FetchUnits because it reads _unitSource.
        /// </summary>
        private void FetchSources() {
            FetchMaterials();
            FetchKinds();
            FetchUnits();
            BindCmbPartner();
        }

        private void FetchMaterials() {
            // Only enabled materials in the "入库物料" direction are loaded, sorted by name.
            _materialSource = _materialService.GetList(new { Enabled = "启用", Direction = "入库物料" }, "WHERE Enabled = @Enabled AND Direction = @Direction", "ORDER BY Name").ToList();
        }

        private void FetchKinds() {
            // All kinds are loaded; BindCmbKind filters them by material.
            _kindSource = _kindService.GetList(null, "", "").ToList();
        }

        private void FetchUnits() {
            _unitSource = _unitService.GetList(new { Enabled = "启用" }, "WHERE Enabled = @Enabled", "ORDER BY Name").ToList();
        }

        private void BindCmbs() {
            BindCmbMaterial();
            BindCmbUnit();
            BindCmbKind();
        }

        private void BindCmbMaterial() {
            cmbMaterial.ValueMember = "Id";
            cmbMaterial.DisplayMember = "Name";
            cmbMaterial.DataSource = _materialSource;
        }

        private void BindCmbKind() {
            string materialId = cmbMaterial.SelectedValue?.ToString();

            cmbKind.ValueMember = "Id";
            cmbKind.DisplayMember = "Name";
            // Only kinds whose MaterialId matches the selected material are offered. KindChanged
            // then refreshes the deduction fields.
            cmbKind.DataSource = _kindSource.Where(m => m.MaterialId == materialId).ToList();

            KindChanged();
        }

        private void BindCmbUnit() {
            cmbUnit.ValueMember = "Id";
            cmbUnit.DisplayMember = "Name";
            cmbUnit.DataSource = _unitSource.Where(m => m.Direction == "入库单位").ToList();
        }

        private void BindCmbPartner() {
            var units = _unitSource.Where(m => m.Direction == "出库单位").ToList();
            // A blank Unit is put first and selected, so the partner can stay empty.
            units.Insert(0, new Unit());

            cmbPartner.ValueMember = "Id";
            cmbPartner.DisplayMember = "Name";
            cmbPartner.DataSource = units;
            cmbPartner.SelectedIndex = 0;
        }

        private void SetExtendUI() {
            string materialId = cmbMaterial.SelectedValue?.ToString();
            // An empty id gives a blank Material, which hides the delivery-weight row; otherwise
            // the id comes from the list bound to cmbMaterial.
            var currentMaterial = string.IsNullOrWhiteSpace(materialId) ? new Material() : _materialSource.First(m => m.Id == materialId);
            lblDeliveryWeight.Visible = currentMaterial.MustSetDeliveryWeight == "启用";
            txtDeliveryWeight.Visible = currentMaterial.MustSetDeliveryWeight == "启用";
            // Every material change clears the delivery weight.
            txtDeliveryWeight.Text = string.Empty;

            // 设置备注的位置
            SetRemarkLocation(currentMaterial.MustSetDeliveryWeight == "启用" ? RemarkLocation.Bottom : RemarkLocation.Top);
        }

        /// <summary>
        /// Top moves the remark up into the delivery-weight row while that row is hidden; Bottom
        /// restores the positions set in the designer.
        /// </summary>
        private void SetRemarkLocation(RemarkLocation remarkLocation) {
            switch (remarkLocation) {
                case RemarkLocation.Top:
                    lblRemark.Location = new Point(67, 273);
                    txtRemark.Location = new Point(118, 269);
                    break;
                case RemarkLocation.Bottom:
                    lblRemark.Location = new Point(67, 309);
                    txtRemark.Location = new Point(118, 306);
                    break;
            }
        }

        enum RemarkLocation {
            Top = 1,
            Bottom = 2
        }
    }
}
