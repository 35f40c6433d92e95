/*
 * Edits one temporary weighing record by id in a dialog. The constructor loads the material, kind
 * and unit lists and binds them to the combo boxes, then loads the record. Loading the form copies
 * the record into the controls. Choosing a material refilters the kinds and shows or hides the
 * construction-section fields. Choosing a kind resets the deduction defaults. Save validates the
 * input, writes the controls back into the same record object and updates it by Id.
 */
using GaltaTra.BaseInfo;
using GaltaTra.Core;
using GaltaTra.Services;
using Mds.Models;
using System.Linq;

namespace GaltaTra.Weight;

public partial class FrmEditDeliveryUnCompleted : Form
{
    #region Members
    /// <summary>
    /// The services are created once in the constructor and reused for every lookup and the final
    /// update.
    /// </summary>
    private readonly BaseService<Material> _materialService;
    private readonly BaseService<Kind> _kindService;
    private readonly BaseService<Unit> _unitService;
    private readonly BaseService<WeighingTemp> _weighingTempService;
    private readonly BaseService<Vehicle> _vehicleService;
    private readonly BaseService<Construction> _constructionService;
    private readonly BaseService<Advice> _adviceService;

    /// <summary>
    /// Lists cached in FetchSources; the combo boxes bind to them, and Save and ValidateInput
    /// search them by the selected Id.
    /// </summary>
    private List<Material>? _materialSource;
    private List<Kind>? _kindSource;
    private List<Unit>? _unitSource;

    /// <summary>
    /// The record being edited, loaded by id; Save changes this same instance and sends it back to
    /// the update.
    /// </summary>
    private readonly WeighingTemp? _model;
    #endregion

    #region Constructor
    public FrmEditDeliveryUnCompleted(string id)
    {
        InitializeComponent();
        // Handlers are attached before the lists are bound, so any SelectedValueChanged raised
        // while binding runs them too.
        BindEvents();

        _materialService = new BaseService<Material>();
        _kindService = new BaseService<Kind>();
        _unitService = new BaseService<Unit>();
        _weighingTempService = new BaseService<WeighingTemp>();
        _vehicleService = new BaseService<Vehicle>();
        _constructionService = new BaseService<Construction>();
        _adviceService = new BaseService<Advice>();

        FetchSources();
        BindCmbs();

        // The record is loaded only after binding, and BindInput reads it on Load, once the
        // constructor has finished.
        _model = _weighingTempService.GetById(id)!;
    }
    #endregion

    #region Events
    private void BindEvents()
    {
        Load += (sender, e) => { BindInput(); };
        btnSave.Click += (sender, e) => { Save(); };
        btnPlateNumber.Click += (sender, e) => { SelectPlateNumber(); };
        cmbMaterial.SelectedValueChanged += (sender, e) =>
        {
            BindCmbKind();
            SetExtendUI();
        };
        cmbKind.SelectedValueChanged += (sender, e) => { KindChanged(); };
        btnSelectConstruction.Click += (sender, e) => { SelectConstruction(); };
    }
    #endregion

    #region Methods
    /// <summary>
    /// Setting the material and kind text selects the matching items and fires their change
    /// handlers, which put in kind defaults and clear the section. So the deduction values must be
    /// assigned after the combo boxes, and the pile number last, or the defaults and the clearing
    /// would overwrite the record's values.
    /// </summary>
    private void BindInput()
    {
        txtPlateNumber.Text = _model?.PlateNumber;
        cmbMaterial.Text = _model?.Material;
        cmbKind.Text = _model?.Kind;
        cmbUnit.Text = _model?.Unit;
        // A stored deduction of 0 is shown as an empty box; Save turns an empty box back into 0.
        txtDeductWeight.Text = _model?.DeductWeight == 0 ? string.Empty : _model?.DeductWeight.ToString();
        lblDeductionMode.Text = _model?.DeductionMode;
        txtWeight.Text = _model?.Weight.ToString();
        txtRemark.Text = _model?.Remark;
        BindPileNo(_model?.PileNo!);
    }
    /// <summary>
    /// Looks up the id first as a construction, then as an advice. Tag keeps the id and Text the
    /// readable name. If neither matches, the fields stay as they were.
    /// </summary>
    private void BindPileNo(string id)
    {
        var construction = _constructionService.GetById(id);
        if (construction is null == false)
        {
            txtConstruction.Tag = id;
            txtConstruction.Text = $"{construction.SubSection} {construction.SubItem}";
            return;
        }
        Advice? advice = _adviceService.GetById(id);
        if (advice is null == false)
        {
            txtConstruction.Tag = id;
            txtConstruction.Text = $"{advice.ProjectName} {advice.Description}";
            return;
        }
        return;
    }

    private void SelectPlateNumber()
    {
        if (FrmPlateNumber.Instance.ShowDialog() == DialogResult.OK)
        {
            txtPlateNumber.Text = FrmPlateNumber.Instance.PlateNumber;
        }
    }
    /// <summary>
    /// Cancelling the picker clears any earlier section choice instead of keeping it.
    /// </summary>
    private void SelectConstruction()
    {
        if (FrmSetPart.Instance.ShowDialog() == DialogResult.OK)
        {
            txtConstruction.Tag = FrmSetPart.Instance.SelectedPartId;
            txtConstruction.Text = FrmSetPart.Instance.SelectedPartName;
            return;
        }
        txtConstruction.Tag = string.Empty;
        txtConstruction.Text = string.Empty;
    }
    private void KindChanged()
    {
        var kindId = cmbKind.SelectedValue?.ToString();
        // If nothing matches, such as an empty kind list, a blank kind with the fallback deduction
        // mode is used; its default deduction of 0 shows as an empty box.
        var kind = _kindSource?.FirstOrDefault(m => m.Id == kindId) ?? new() { DeductionMode = "普通扣重" };
        txtDeductWeight.Text = kind.DefaultDeductWeight == 0 ? string.Empty : kind.DefaultDeductWeight.ToString();
        lblDeductionMode.Text = kind.DeductionMode;
    }

    private void Save()
    {
        // Nothing is written to the record unless every check passes, so a rejected save leaves
        // the record unchanged.
        if (ValidateInput() == false)
        {
            return;
        }
        _model!.PlateNumber = txtPlateNumber.Text;
        _model!.Material = cmbMaterial.Text;
        _model!.Kind = cmbKind.Text;
        _model!.Unit = cmbUnit.Text;
        _model!.DeductionMode = lblDeductionMode.Text;
        // Rounded to two decimals, so "1.236" is stored as 1.24; ValidateInput has already ensured
        // the text parses.
        _model!.DeductWeight = string.IsNullOrWhiteSpace(txtDeductWeight.Text.Trim()) ? 0 : Math.Round(double.Parse(txtDeductWeight.Text.Trim()), 2);
        // The stored pile number comes from Tag, the id, not from the displayed name.
        _model.PileNo = txtConstruction.Tag?.ToString();
        var kindId = cmbKind.SelectedValue?.ToString();
        var kind = _kindSource?.FirstOrDefault(m => m.Id == kindId) ?? new();
        _model.Formula = kind?.Formula;
        _model.Remark = txtRemark.Text;

        // On failure the dialog stays open with the edited values; on success, setting
        // DialogResult closes the modal dialog.
        if (_weighingTempService.Update(_model, "WHERE Id = @Id") == false)
        {
            LorlenoUtils.ShowErrorMessage("保存失败!");
            return;
        }
        DialogResult = DialogResult.OK;
    }
    /// <summary>
    /// The checks run in order and stop at the first failure, showing a warning and, for most of
    /// them, focusing the control at fault. The deduction may be empty, but otherwise it must parse
    /// as a number of 0 or more.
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
        if (string.IsNullOrWhiteSpace(txtDeductWeight.Text.Trim()) == false
            && (!double.TryParse(txtDeductWeight.Text.Trim(), out double value) || value < 0))
        {
            LorlenoUtils.ShowWarnMessage("请输入正确的扣重!");
            txtDeductWeight.Focus();
            return false;
        }

        var materialId = cmbMaterial.SelectedValue?.ToString();
        var material = _materialSource?.FirstOrDefault(m => m.Id == materialId) ?? new();
        // The section is only required when the selected material has its pile-number flag
        // enabled.
        if (material.MustSetPileNo == "启用"
               && string.IsNullOrWhiteSpace(txtConstruction.Text))
        {
            LorlenoUtils.ShowWarnMessage("请选择段落！");
            return false;
        }
        // The database checks run only when the plate changed. Another temporary record with that
        // plate means the vehicle is already in, so it is rejected; a match with this record's own
        // Id is allowed. A vehicle set for preset tare is rejected too.
        if (_model!.PlateNumber != txtPlateNumber.Text)
        {
            var weighing = _weighingTempService.Get(new { PlateNumber = txtPlateNumber.Text }, "WHERE PlateNumber = @PlateNumber");
            if (weighing is null == false && weighing.Id != _model.Id)
            {
                LorlenoUtils.ShowWarnMessage("该车牌号已经入场，请检查！");
                return false;
            }
            var vehicle = _vehicleService.Get(new { PlateNumber = txtPlateNumber.Text }, "WHERE PlateNumber = @PlateNumber");
            if (vehicle is null == false && vehicle.IsPreSetTare == "启用")
            {
                LorlenoUtils.ShowWarnMessage("该车牌号是自动称重车辆，请检查！");
                return false;
            }
        }
        return true;
    }
    #endregion

    #region FetchSources
    private void FetchSources()
    {
        FetchMaterials();
        FetchKinds();
        FetchUnits();
    }
    private void FetchMaterials()
    {
        // Only enabled outgoing materials, sorted by name; units are filtered the same way below.
        _materialSource = _materialService.GetList(new { Enabled = "启用", Direction = "出库物料" }, "WHERE Enabled = @Enabled AND Direction = @Direction", "ORDER BY Name").ToList();
    }
    private void FetchKinds()
    {
        // All kinds are loaded unfiltered; BindCmbKind narrows them to the current material.
        _kindSource = _kindService.GetList(null, "", "").ToList();
    }
    private void FetchUnits()
    {
        _unitSource = _unitService.GetList(new { Enabled = "启用", Direction = "出库单位" }, "WHERE Enabled = @Enabled AND Direction = @Direction", "ORDER BY Name").ToList();
    }
    #endregion

    #region Bind ComboBoxes
    private void BindCmbs()
    {
        BindCmbMaterial();
        BindCmbUnit();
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
        // Only kinds whose MaterialId equals the selected material's Id are listed, and
        // KindChanged then applies the defaults of the new selection.
        cmbKind.DataSource = _kindSource?.Where(m => m.MaterialId == materialId).ToList();

        KindChanged();
    }
    private void BindCmbUnit()
    {
        cmbUnit.ValueMember = "Id";
        cmbUnit.DisplayMember = "Name";
        cmbUnit.DataSource = _unitSource;
    }
    private void SetExtendUI()
    {
        var materialId = cmbMaterial.SelectedValue?.ToString();
        // With no material selected, a blank material is used, which leaves the section fields
        // hidden.
        var material = string.IsNullOrWhiteSpace(materialId) ? new() : _materialSource!.First(m => m.Id == materialId);
        lblConstruction.Visible = material.MustSetPileNo == "启用";
        txtConstruction.Visible = material.MustSetPileNo == "启用";
        btnSelectConstruction.Visible = material.MustSetPileNo == "启用";

        // Each material change clears any section chosen for the previous material.
        txtConstruction.Tag = string.Empty;
        txtConstruction.Text = string.Empty;

        // The remark moves down to make room when the section row is shown, and moves up into that
        // row when it is hidden.
        SetRemarkLocation(material.MustSetPileNo == "启用" ? RemarkLocation.Bottom : RemarkLocation.Top);
    }
    #endregion

    #region Remark
    private enum RemarkLocation
    {
        Top = 1,
        Bottom
    }
    private void SetRemarkLocation(RemarkLocation remarkLocation)
    {
        switch (remarkLocation)
        {
            case RemarkLocation.Top:
                // Top places the remark on the section row's position; Bottom restores the
                // designer's position below it.
                lblRemark.Location = new Point(67, 241);
                txtRemark.Location = new Point(118, 238);
                break;
            case RemarkLocation.Bottom:
                lblRemark.Location = new Point(67, 280);
                txtRemark.Location = new Point(118, 277);
                break;
        }
    }
    #endregion
}
