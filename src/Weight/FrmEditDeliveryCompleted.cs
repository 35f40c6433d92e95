/*
 * Edits one completed outgoing weighing record loaded by id. The constructor builds the services,
 * loads the material, kind and unit lists into the combo boxes and then reads the record; the
 * form's Load event copies the record into the controls. Changing the deduction recomputes the net
 * weight from the stored gross and tare weights. Save validates the input, writes the edited
 * values back into the same record object, stores it, logs the old and new values, and can print
 * the ticket.
 */
using Mds.Models;
using GaltaTra.BaseInfo;
using GaltaTra.Core;
using GaltaTra.Properties;
using GaltaTra.Services;

namespace GaltaTra.Weight;

public partial class FrmEditDeliveryCompleted : Form
{
    readonly BaseService<Material> _materialService;
    readonly BaseService<Kind> _kindService;
    readonly BaseService<Unit> _unitService;
    readonly BaseService<Weighing> _weighingService;
    readonly BaseService<Construction> _constructionService;
    readonly BaseService<Advice> _adviceService;
    /// <summary>
    /// Shared printer instance; Save passes the saved record to it when the user asks for a printed
    /// ticket.
    /// </summary>
    readonly LorlenoPrinter LorlenoPrinter = LorlenoPrinter.Instance;
    private List<Material> _materialSource;
    private List<Unit> _unitSource;
    /// <summary>
    /// Holds every kind; BindCmbKind filters it by the selected material, and Save looks up the
    /// selected kind's formula in it.
    /// </summary>
    private List<Kind> _kindSource;
    /// <summary>
    /// The record being edited; Save changes it in place before updating, so it holds the edited
    /// values even if the update fails until it is read back.
    /// </summary>
    private Weighing _model;

    public FrmEditDeliveryCompleted(string id)
    {
        InitializeComponent();
        // Handlers are attached before the combo boxes are bound, so setting the material
        // DataSource already raises the material change handler and fills the kind list and the
        // extra section controls.
        BindEvents();
        _materialService = new BaseService<Material>();
        _kindService = new BaseService<Kind>();
        _unitService = new BaseService<Unit>();
        _weighingService = new BaseService<Weighing>();
        _constructionService = new BaseService<Construction>();
        _adviceService = new BaseService<Advice>();
        FetchSources();
        BindCmbs();
        // Loaded last because only the Load handler, Save and the deduction handler read it.
        _model = _weighingService.GetById(id);
    }

    private void BindEvents()
    {
        Load += (sender, e) => { BindInput(); };
        btnSave.Click += (sender, e) => { Save(); };
        btnPlateNumber.Click += (sender, e) => { SelectPlateNumber(); };
        // A new material changes which kinds are offered and whether the section controls are
        // shown.
        cmbMaterial.SelectedIndexChanged += (sender, e) =>
        {
            BindCmbKind();
            SetExtendUI();
        };
        txtDeductWeight.TextChanged += (sender, e) => { ChangeDeductWeight(); };
        btnSelectConstruction.Click += (sender, e) => { SelectConstruction(); };
    }

    private void BindInput()
    {
        txtPlateNumber.Text = _model.PlateNumber;
        // Setting the material text raises the material change handler, which rebinds the kinds
        // and clears the section fields, so the kind is set after it and the section is filled
        // last by BindPileNo.
        cmbMaterial.Text = _model.Material;
        cmbKind.Text = _model.Kind;
        cmbUnit.Text = _model.Unit;
        txtGrossWeight.Text = _model.GrossWeight.ToString();
        txtNetWeight.Text = _model.NetWeight.ToString();
        txtTare.Text = _model.TareWeight.ToString();
        // A zero deduction shows as an empty box; setting this text raises ChangeDeductWeight,
        // which overwrites the net weight set above with gross minus tare minus deduction.
        txtDeductWeight.Text = _model.DeductWeight == 0 ? string.Empty : _model.DeductWeight.ToString();
        txtRemark.Text = _model.Remark;
        BindPileNo(_model.PileNo);
    }

    /// <summary>
    /// The id is looked up as a construction section first and then as an advice; if neither
    /// matches, the section fields keep whatever they held before.
    /// </summary>
    private void BindPileNo(string id)
    {
        var construction = _constructionService.GetById(id);
        if (construction != null)
        {
            txtConstruction.Tag = id;
            txtConstruction.Text = construction.SubSection + " " + construction.SubItem;
            return;
        }

        var advice = _adviceService.GetById(id);
        if (advice != null)
        {
            txtConstruction.Tag = id;
            txtConstruction.Text = advice.ProjectName + " " + advice.Description;
        }
    }

    private void SelectPlateNumber()
    {
        if (FrmPlateNumber.Instance.ShowDialog() == DialogResult.OK)
        {
            txtPlateNumber.Text = FrmPlateNumber.Instance.PlateNumber;
        }
    }

    /// <summary>
    /// Cancelling the picker clears the section, so it also removes a section chosen earlier.
    /// </summary>
    private void SelectConstruction()
    {
        if (FrmSetPart.Instance.ShowDialog() == DialogResult.OK)
        {
            txtConstruction.Tag = FrmSetPart.Instance.SelectedPartId;
            txtConstruction.Text = FrmSetPart.Instance.SelectedPartName;
        }
        else
        {
            txtConstruction.Tag = string.Empty;
            txtConstruction.Text = string.Empty;
        }
    }

    /// <summary>
    /// Text that does not parse, including an empty box, counts as zero. Example: gross 50.5, tare
    /// 15.2, deduction 0.3 gives Math.Round(35.0, 2), shown as "35".
    /// </summary>
    private void ChangeDeductWeight()
    {
        if (_model == null)
        {
            return;
        }

        var deductWeight = double.TryParse(txtDeductWeight.Text.Trim(), out var dw) ? Math.Round(dw, 2) : 0;
        var netWeight = Math.Round(_model.GrossWeight - _model.TareWeight - deductWeight, 2);
        txtNetWeight.Text = netWeight.ToString();
    }

    private void Save()
    {
        if (!ValidateInput()) return;
        // The old values are captured before the record is changed, so the log holds both the
        // values before and after the edit.
        var log = new LogInfoModify()
        {
            Direction = "发料",
            OriginalNo = _model.No,
            OriginalPlateNumber = _model.PlateNumber,
            OriginalMaterial = _model.Material + _model.Kind,
            OriginalDeduction = _model.DeductWeight,
            OriginalNetWeight = _model.NetWeight
        };
        // The ticket number is replaced with one derived from the old number before any other
        // field changes.
        _model.No = PoundNumberGenerator.GenerateRePrint(_model.No);
        
        _model.PlateNumber = txtPlateNumber.Text;
        _model.Material = cmbMaterial.Text;
        _model.Kind = cmbKind.Text;
        _model.Unit = cmbUnit.Text;
        _model.DeductWeight = string.IsNullOrWhiteSpace(txtDeductWeight.Text.Trim())
            ? 0
            : Math.Round(Double.Parse(txtDeductWeight.Text.Trim()), 2);
        _model.NetWeight = Math.Round(Double.Parse(txtNetWeight.Text.Trim()), 2);
        // The section id comes from the Tag, not the shown text, so it is null or empty when no
        // section is chosen.
        _model.PileNo = txtConstruction.Tag?.ToString();
        _model.Remark = txtRemark.Text;
        var kindId = cmbKind.SelectedValue?.ToString();
        var currentKind = _kindSource.FirstOrDefault(m => m.Id == kindId); 
        // The kind's formula is evaluated with each "T" replaced by the net weight text. Example:
        // formula "T*1.2" with net weight "35" evaluates "35*1.2"; a kind with no formula, or no
        // selected kind, gives a volume of 0.
        _model.Volume = string.IsNullOrEmpty(currentKind?.Formula)
            ? 0
            : LorlenoUtils.Calculator(currentKind.Formula.Replace("T", txtNetWeight.Text));

        var success = _weighingService.Update(_model, "WHERE Id = @Id");
        if (!success)
        {
            // The stored record is read back, so a second save starts again from its values.
            _model = _weighingService.GetById(_model.Id) ?? _model;
            LorlenoUtils.ShowErrorMessage("保存失败!");
            return;
        }

        // The log is written only after a successful update, with the values that were just
        // stored.
        log.No = _model.No;
        log.PlateNumber = _model.PlateNumber;
        log.Material = (_model.Material + _model.Kind);
        log.Deduction = _model.DeductWeight;
        log.NetWeight = _model.NetWeight;
        LogInfoHelper.LogModify(log);

        if (LorlenoUtils.ShowQuestionMessage("是否打印磅单？") == DialogResult.Yes)
        {
            LorlenoPrinter.Print(_model);
        }

        // Setting DialogResult closes the form when it is shown modally and tells the caller that
        // the record changed.
        DialogResult = DialogResult.OK;
    }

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

        // An empty deduction is allowed and saved as 0; only text that does not parse or is
        // negative is rejected.
        if (!string.IsNullOrWhiteSpace(txtDeductWeight.Text.Trim()))
        {
            if (!double.TryParse(txtDeductWeight.Text.Trim(), out var weight) || weight < 0)
            {
                LorlenoUtils.ShowWarnMessage("请输入正确的扣重!");
                txtDeductWeight.Focus();
                return false;
            }
        }

        // The net weight box is only filled in code, by BindInput and ChangeDeductWeight, so its
        // text comes from a formatted number.
        if (Double.Parse(txtNetWeight.Text.Trim()) <= 0)
        {
            LorlenoUtils.ShowWarnMessage("净重不正确!");
            return false;
        }

        var materialId = cmbMaterial.SelectedValue?.ToString();
        // A selection that matches no loaded material falls back to an empty Material, so no
        // section is then required.
        var currentMaterial = _materialSource.FirstOrDefault(m => m.Id == materialId) ?? new Material();
        if (currentMaterial.MustSetPileNo == "启用")
        {
            if (string.IsNullOrWhiteSpace(txtConstruction.Text))
            {
                LorlenoUtils.ShowWarnMessage("请选择段落！");
                return false;
            }
        }

        return true;
    }

    private void FetchSources()
    {
        FetchMaterials();
        FetchKinds();
        FetchUnits();
    }

    private void FetchMaterials()
    {
        _materialSource = _materialService
            .GetList(new { Enabled = "启用", Direction = "出库物料", }, "WHERE Enabled = @Enabled AND Direction = @Direction", "ORDER BY Name").ToList();
    }

    private void FetchKinds()
    {
        _kindSource = _kindService.GetList().ToList();
    }

    private void FetchUnits()
    {
        _unitSource = _unitService.GetList(new{Enabled = "启用", Direction = "出库单位"}, "WHERE Enabled = @Enabled AND Direction = @Direction", "ORDER BY Name").ToList();
    }

    /// <summary>
    /// The material must be bound before the kinds, because the kind list is filtered by the
    /// selected material id.
    /// </summary>
    private void BindCmbs()
    {
        BindCmbMaterial();
        BindCmbUnit();
        BindCmbKind();
    }

    private void BindCmbMaterial()
    {
        _materialSource = _materialService
            .GetList(new { Enabled = "启用", Direction = "出库物料" }, "WHERE Enabled = @Enabled AND Direction = @Direction", "ORDER BY Name")
            .ToList();
        cmbMaterial.ValueMember = "Id";
        cmbMaterial.DisplayMember = "Name";
        cmbMaterial.DataSource = _materialSource;
    }

    private void BindCmbKind()
    {
        var materialId = cmbMaterial.SelectedValue?.ToString();
        cmbKind.ValueMember = "Id";
        cmbKind.DisplayMember = "Name";
        cmbKind.DataSource = _kindSource.Where(m => m.MaterialId == materialId).ToList();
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
        // With no selected material an empty Material is used, so the section controls are hidden.
        Material currentMaterial = string.IsNullOrWhiteSpace(materialId) ? new Material() : _materialSource.First(m => m.Id == materialId); 

        lblConstruction.Visible = currentMaterial.MustSetPileNo == "启用";
        txtConstruction.Visible = currentMaterial.MustSetPileNo == "启用";
        btnSelectConstruction.Visible = currentMaterial.MustSetPileNo == "启用";

        // Any section chosen for the previous material is cleared, so each material change needs a
        // new section choice.
        txtConstruction.Tag = string.Empty;
        txtConstruction.Text = string.Empty;
    }
}
