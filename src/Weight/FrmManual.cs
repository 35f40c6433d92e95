/*
 * Dialog for entering a weighing ticket by hand. The user picks a direction, vehicle, material,
 * kind and unit, then types gross, tare and an optional deduction, sets both times and attaches
 * photos. Material, kind and unit lists are read once in the constructor and filtered in memory
 * whenever the direction or material changes, which also decides which extra fields are shown.
 * Each added photo is copied to a new path and tracked in four aligned slot lists, and on close
 * those files are kept only if DialogResult is OK. Save validates the input, builds a Weighing
 * record, inserts it, optionally prints it and logs it.
 */
using GaltaTra.BaseInfo;
using GaltaTra.Core;
using GaltaTra.Services;
using Mds.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace GaltaTra.Weight
{
    public class FrmManual : Form
    {
        /// <summary>
        /// Generic data services: the material, kind and unit services are only read, in the Fetch
        /// methods, and the weighing service is only used to insert in Save.
        /// </summary>
        private readonly BaseService<Material> _materialService;
        private readonly BaseService<Kind> _kindService;
        private readonly BaseService<Unit> _unitService;
        private readonly BaseService<Weighing> _weighingService;

        /// <summary>
        /// In-memory lists loaded once at construction; every combo rebinding and every lookup by
        /// Id filters these lists, so changes made elsewhere after the dialog opens are not seen
        /// here.
        /// </summary>
        private List<Material> _materialSource;
        private List<Kind> _kindSource;
        private List<Unit> _unitSource;

        /// <summary>
        /// Shared instance taken in the constructor, used only to print the saved record when the
        /// user agrees.
        /// </summary>
        private readonly LorlenoPrinter LorlenoPrinter;
        /// <summary>
        /// One dialog is reused for every photo slot; FileName is cleared before each showing and
        /// the filter accepts .jpg files only.
        /// </summary>
        private readonly OpenFileDialog _fileDialog;
        /// <summary>
        /// The four slot lists share one order (entry instrument, entry vehicle, exit instrument,
        /// exit vehicle) and are indexed together, so reordering one list without the others
        /// mismatches buttons, pictures and paths.
        /// </summary>
        private readonly List<PictureBox> _listPics;
        private readonly List<Button> _listBtnAdds;
        private readonly List<Button> _listBtnRemoves;
        /// <summary>
        /// Path of the copy each slot owns, or an empty string when the slot is empty;
        /// ValidateInput and Save read these paths, not the picture boxes.
        /// </summary>
        private readonly List<string> _listImagePath;

        public FrmManual()
        {
            LorlenoPrinter = LorlenoPrinter.Instance;
            _fileDialog = new OpenFileDialog
            {
                Filter = "图片文件|*.jpg"
            };
            // Must run before the slot lists are built, because the controls are null until it
            // creates them.
            InitializeComponent();
            _listPics = new List<PictureBox> { imageInstrumentIn, imageVehicleIn, imageInstrumentOut, imageVehicleOut };
            _listBtnAdds = new List<Button> { btnAddInstrumentIn, btnAddVehicleIn, btnAddInstrumentOut, btnAddVehicleOut };
            _listBtnRemoves = new List<Button> { btnRemoveInstrumentIn, btnRemoveVehicleIn, btnRemoveInstrumentOut, btnRemoveVehicleOut };
            _listImagePath = new List<string> { string.Empty, string.Empty, string.Empty, string.Empty };
            // Handlers are wired before the data is fetched, but the material and unit combos stay
            // unbound until a direction radio is checked, since neither radio starts checked.
            BindEvents();
            _materialService = new BaseService<Material>();
            _kindService = new BaseService<Kind>();
            _unitService = new BaseService<Unit>();
            _weighingService = new BaseService<Weighing>();
            // Loads materials, kinds and units and fills the partner combo; the material and unit
            // combos wait for ChangeDirection.
            FetchSources();
        }

        private void BindEvents()
        {
            Load += (sender, e) =>
            {
                // Both times start at the moment the dialog opens, and the user adjusts them to
                // the actual weighings.
                dateGrossWeightTime.Value = DateTime.Now;
                dateTareTime.Value = DateTime.Now;
            };
            // On any close the photos are released; other than after a successful save, the copied
            // files are deleted so no orphaned images stay on disk. Images are disposed first
            // because Image.FromFile keeps the file locked.
            Closing += (sender, e) =>
            {
                _listPics.ForEach(m =>
                {
                    m.Image?.Dispose();
                    m.Image = null;
                });
                if (DialogResult != DialogResult.OK)
                {
                    _listImagePath.ForEach(m => LorlenoUtils.DeleteIfExists(m));
                }
            };
            btnSave.Click += (sender, e) => Save();
            // A radio raises CheckedChanged both when it is switched on and when it is switched
            // off, so one switch runs ChangeDirection twice; the second run sees the final state.
            rdDirectionIn.CheckedChanged += (sender, e) => ChangeDirection();
            rdDirectionOut.CheckedChanged += (sender, e) => ChangeDirection();
            btnPlateNumber.Click += (sender, e) => SelectPlateNumber();
            btnSelectConstruction.Click += (sender, e) => SelectConstruction();
            // Picking a material refills the kind list and resets the delivery-weight and
            // construction inputs for the new material.
            cmbMaterial.SelectedIndexChanged += (sender, e) =>
            {
                BindCmbKind();
                SetExtendUI();
            };
            // Net weight is recomputed on every edit of any of the three weight boxes.
            txtGrossWeight.TextChanged += (sender, e) => ChangeWeight();
            txtTare.TextChanged += (sender, e) => ChangeWeight();
            txtDeductWeight.TextChanged += (sender, e) => ChangeWeight();
            BindImageEvents();
        }

        private void BindImageEvents()
        {
            _listBtnAdds.ForEach(btn =>
            {
                // The index is read once from the button's position and captured, tying each
                // button to the picture and path in the same slot.
                var index = _listBtnAdds.IndexOf(btn);
                btn.Click += (sender, e) => AddImage(index);
            });
            _listBtnRemoves.ForEach(btn =>
            {
                var index = _listBtnRemoves.IndexOf(btn);
                btn.Click += (sender, e) => RemoveImage(index);
            });
        }

        private void AddImage(int index)
        {
            _fileDialog.FileName = string.Empty;
            if (_fileDialog.ShowDialog() == DialogResult.OK)
            {
                // The previous image is disposed and its copied file deleted before the new copy,
                // so each slot owns at most one file. If the copy fails, the slot is left empty.
                _listPics[index].Image?.Dispose();
                _listPics[index].Image = null;
                LorlenoUtils.DeleteIfExists(_listImagePath[index]);
                _listImagePath[index] = string.Empty;
                try
                {
                    var path = LorlenoUtils.GenerateImagePath();
                    File.Copy(_fileDialog.FileName, path);
                    _listImagePath[index] = path;
                    _listPics[index].Image = Image.FromFile(path);
                }
                catch
                {
                    LorlenoUtils.ShowErrorMessage("添加图片失败!");
                }
            }
        }

        /// <summary>
        /// Empties one slot: disposing the image releases its file lock, then the copied file is
        /// deleted and the path is marked empty, so validation sees the slot as missing.
        /// </summary>
        private void RemoveImage(int index)
        {
            _listPics[index].Image?.Dispose();
            _listPics[index].Image = null;
            LorlenoUtils.DeleteIfExists(_listImagePath[index]);
            _listImagePath[index] = string.Empty;
        }

        /// <summary>
        /// Rebinds the material and unit lists for the chosen direction and shows the partner
        /// picker only for the In direction, resetting it to its blank first entry either way. The
        /// partner controls sit at the same position as the construction controls, which
        /// SetExtendUI shows only for outbound materials.
        /// </summary>
        private void ChangeDirection()
        {
            BindCmbMaterial();
            BindCmbUnit();
            lblPartner.Visible = rdDirectionIn.Checked;
            cmbPartner.SelectedIndex = 0;
            cmbPartner.Visible = rdDirectionIn.Checked;
        }

        /// <summary>
        /// A cancelled picker leaves the typed plate unchanged.
        /// </summary>
        private void SelectPlateNumber()
        {
            if (FrmPlateNumber.Instance.ShowDialog() == DialogResult.OK)
            {
                txtPlateNumber.Text = FrmPlateNumber.Instance.PlateNumber;
            }
        }

        /// <summary>
        /// Tag holds the selected part id, which Save stores as PileNo, and Text holds its name,
        /// which ValidateInput checks; cancelling the picker clears both instead of keeping the
        /// earlier choice.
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
        /// Empty or unparseable boxes count as zero, and each value is rounded to two places before
        /// subtracting. Example: gross 30.456, tare 10.2 and an empty deduction give 30.46 - 10.2 -
        /// 0 = 20.26. The result can be negative, which ValidateInput later rejects.
        /// </summary>
        private void ChangeWeight()
        {
            var grossWeight = double.TryParse(txtGrossWeight.Text.Trim(), out var d1) ? Math.Round(d1, 2) : 0;
            var tare = double.TryParse(txtTare.Text.Trim(), out var d2) ? Math.Round(d2, 2) : 0;
            var deductWeight = double.TryParse(txtDeductWeight.Text.Trim(), out var d3) ? Math.Round(d3, 2) : 0;
            var netWeight = Math.Round(grossWeight - tare - deductWeight, 2);
            txtNetWeight.Text = netWeight.ToString();
        }

        /// <summary>
        /// Returns at the first failed check. The weights are parsed again from the boxes, and the
        /// net weight is read from its read-only box, so it is whatever ChangeWeight last wrote
        /// there. If the insert fails, the dialog stays open with DialogResult unchanged, so the
        /// photo files are still deleted if the user then cancels.
        /// </summary>
        private void Save()
        {
            if (!ValidateInput()) { return; }
            // The ticket number is dated from the later weighing, which finishes the load as in the
            // weighing window: tare time for receiving, gross time for dispatching.
            var poundTime = rdDirectionIn.Checked ? dateTareTime.Value : dateGrossWeightTime.Value;
            var model = new Weighing
            {
                Id = Guid.NewGuid().ToString(),
                IsManual = true,
                No = PoundNumberGenerator.Generate(poundTime),
                Direction = rdDirectionIn.Checked ? "入库物料" : "出库物料",
                GrossWeight = Math.Round(double.Parse(txtGrossWeight.Text.Trim()), 2),
                TareWeight = Math.Round(double.Parse(txtTare.Text.Trim()), 2),
                DeductWeight = string.IsNullOrWhiteSpace(txtDeductWeight.Text.Trim()) ? 0 : Math.Round(double.Parse(txtDeductWeight.Text.Trim()), 2),
                NetWeight = Math.Round(double.Parse(txtNetWeight.Text.Trim()), 2),
                PlateNumber = txtPlateNumber.Text,
                Material = cmbMaterial.Text,
                Kind = cmbKind.Text,
                Unit = cmbUnit.Text,
                DeliveryWeight = GetDeliveryWeight(),
                Partner = cmbPartner.Text,
                PileNo = txtConstruction.Tag?.ToString(),
                Remark = txtRemark.Text,
                GrossWeightTime = dateGrossWeightTime.Value,
                TareWeightTime = dateTareTime.Value,
                GrossWeightOper = GlobalConsts.CurrentUser.RealName,
                TareWeightOper = GlobalConsts.CurrentUser.RealName,
                Volume = GetVolume()
            };
            // For the In direction, the entry photos (slots 0 and 1) are stored as gross images
            // and the exit photos as tare images; for the Out direction the two pairs are swapped.
            if (model.Direction == "入库物料")
            {
                model.GrossWeightImage1 = _listImagePath[0];
                model.GrossWeightImage2 = _listImagePath[1];
                model.TareWeightImage1 = _listImagePath[2];
                model.TareWeightImage2 = _listImagePath[3];
            }
            else
            {
                model.TareWeightImage1 = _listImagePath[0];
                model.TareWeightImage2 = _listImagePath[1];
                model.GrossWeightImage1 = _listImagePath[2];
                model.GrossWeightImage2 = _listImagePath[3];
            }
            // A blank selection yields an empty Material, whose Direction matches neither value,
            // so the delivery scan is skipped.
            var materialId = cmbMaterial.SelectedValue?.ToString();
            var material = string.IsNullOrWhiteSpace(materialId) ? new Material() : _materialSource.First(m => m.Id == materialId);
            if (material.Direction == "入库物料" && material.MustSetDeliveryWeight == "启用")
            {
                // Shown modally with the record before it is inserted; the dialog's result does
                // not stop the insert that follows.
                FrmScanDelivery.CreateInstance().SetModel(model).ShowDialog();
            }
            if (!_weighingService.Insert(model))
            {
                LorlenoUtils.ShowErrorMessage("保存称重信息失败!");
                return;
            }
            // Printing is offered only after the insert has succeeded.
            if (LorlenoUtils.ShowQuestionMessage("是否打印磅单？") == DialogResult.Yes)
            {
                LorlenoPrinter.Print(model);
            }
            // The log entry joins the material and kind names into one string and uses the shorter
            // direction labels shown on the radios.
            var logInfo = new LogInfoManual()
            {
                Direction = model.Direction == "入库物料" ? "收料" : "发料",
                No = model.No,
                Material = model.Material + model.Kind,
                PlateNumber = model.PlateNumber,
                GrossWeight = model.GrossWeight,
                Tare = model.TareWeight,
                Deduction = model.DeductWeight,
                NetWeight = model.NetWeight
            };
            LogInfoHelper.LogManual(logInfo);
            // Ends a modal showing, and is the only case in which the Closing handler keeps the
            // copied photo files.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Takes the selected kind's formula, replaces every T with the net-weight text and passes
        /// the result to LorlenoUtils.Calculator; for example, a formula T/2 with net 20.26 becomes
        /// 20.26/2. If no kind is selected, or the kind has no formula, the method returns 0.
        /// </summary>
        private double GetVolume()
        {
            var kindId = cmbKind.SelectedValue?.ToString();
            var kind = string.IsNullOrWhiteSpace(kindId) ? new Kind() : _kindSource.First(m => m.Id == kindId);
            if (!string.IsNullOrEmpty(kind.Formula))
            {
                return LorlenoUtils.Calculator(kind.Formula.Replace("T", txtNetWeight.Text));
            }
            return 0;
        }

        /// <summary>
        /// Delivery weight counts only for the In direction; an empty or unparseable box gives 0,
        /// and any other value is rounded to two places.
        /// </summary>
        private double GetDeliveryWeight()
        {
            if (rdDirectionIn.Checked && double.TryParse(txtDeliveryWeight.Text.Trim(), out var d))
            {
                return Math.Round(d, 2);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Checks run in a fixed order; the first failure shows a warning, usually focuses its
        /// field, and returns false. Gross and tare must be above zero, the deduction may be empty
        /// but not negative, and net must be zero or more.
        /// </summary>
        private bool ValidateInput()
        {
            if (!rdDirectionIn.Checked && !rdDirectionOut.Checked)
            {
                LorlenoUtils.ShowWarnMessage("请选择称重类型");
                return false;
            }
            if (string.IsNullOrEmpty(cmbMaterial.Text))
            {
                LorlenoUtils.ShowWarnMessage("请选择物料!");
                cmbMaterial.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txtPlateNumber.Text))
            {
                LorlenoUtils.ShowWarnMessage("请输入车牌号！");
                txtPlateNumber.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(cmbUnit.Text))
            {
                LorlenoUtils.ShowWarnMessage("请选择单位!");
                cmbUnit.Focus();
                return false;
            }
            if (double.TryParse(txtGrossWeight.Text.Trim(), out var doubleGross) == false || doubleGross <= 0)
            {
                LorlenoUtils.ShowWarnMessage("请输入正确的毛重");
                txtGrossWeight.Focus();
                return false;
            }
            if (double.TryParse(txtTare.Text.Trim(), out var doubleTare) == false || doubleTare <= 0)
            {
                LorlenoUtils.ShowWarnMessage("请输入正确的皮重");
                txtTare.Focus();
                return false;
            }
            if (!string.IsNullOrWhiteSpace(txtDeductWeight.Text.Trim()))
            {
                if (double.TryParse(txtDeductWeight.Text.Trim(), out var doubleDeduct) == false || doubleDeduct < 0)
                {
                    LorlenoUtils.ShowWarnMessage("请输入正确的扣重");
                    txtDeductWeight.Focus();
                    return false;
                }
            }
            if (double.TryParse(txtNetWeight.Text.Trim(), out var doubleNet) == false || doubleNet < 0)
            {
                LorlenoUtils.ShowWarnMessage("净重不正确");
                return false;
            }
            // Delivery weight is required above zero only for an inbound material flagged as
            // needing it, and a construction part only for an outbound material flagged for it;
            // these rules match the fields SetExtendUI shows.
            var materialId = cmbMaterial.SelectedValue?.ToString();
             var material = string.IsNullOrWhiteSpace(materialId) ? new Material() : _materialSource.First(m => m.Id == materialId);
            if (material.Direction=="入库物料" && material.MustSetDeliveryWeight=="启用")
            {
                if (double.TryParse(txtDeliveryWeight.Text.Trim(), out var delivery) == false || delivery <= 0)
                {
                    LorlenoUtils.ShowWarnMessage("请输入正确的发货重量!");
                    txtDeliveryWeight.Focus();
                    return false;
                }
            }
            if (material.Direction == "出库物料" && material.MustSetPileNo == "启用")
            {
                if (string.IsNullOrWhiteSpace(txtConstruction.Text))
                {
                    LorlenoUtils.ShowWarnMessage("请选择段落！");
                    return false;
                }
            }
            // Only the first three photo slots are required; the exit vehicle photo in slot 3 may
            // stay empty.
            if (string.IsNullOrWhiteSpace(_listImagePath[0]))
            {
                LorlenoUtils.ShowWarnMessage("请上传入场仪表照片！");
                return false;
            }
            if (string.IsNullOrWhiteSpace(_listImagePath[1]))
            {
                LorlenoUtils.ShowWarnMessage("请上传入场车头照片！");
                return false;
            }
            if (string.IsNullOrWhiteSpace(_listImagePath[2]))
            {
                LorlenoUtils.ShowWarnMessage("请上传出场仪表照片！");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Called once from the constructor; BindCmbPartner reads the unit list, so FetchUnits must
        /// run before it.
        /// </summary>
        private void FetchSources()
        {
            FetchMaterials();
            FetchKinds();
            FetchUnits();
            BindCmbPartner();
        }

        private void FetchMaterials()
        {
            // Only enabled materials are loaded, ordered by name.
            _materialSource = _materialService.GetList(new { Enabled = "启用" }, "WHERE Enabled = @Enabled", "ORDER BY Name").ToList();
        }

        private void FetchKinds()
        {
            // Kinds are loaded with no filter and no ordering; BindCmbKind narrows them by
            // material.
            _kindSource = _kindService.GetList(null, "", "").ToList();
        }

        private void FetchUnits()
        {
            _unitSource = _unitService.GetList(new { Enabled = "启用" }, "WHERE Enabled = @Enabled", "ORDER BY Name").ToList();
        }

        /// <summary>
        /// Does nothing while neither radio is checked. A blank Material is inserted first so the
        /// combo starts with no choice; its missing Id is what BindCmbKind, SetExtendUI and Save
        /// treat as no material. The kind list is cleared because the previous material no longer
        /// applies.
        /// </summary>
        private void BindCmbMaterial()
        {
            string direction;
            if (rdDirectionIn.Checked)
            {
                direction = "入库物料";
            }
            else if (rdDirectionOut.Checked)
            {
                direction = "出库物料";
            }
            else
            {
                return;
            }
            var list = _materialSource.Where(m => m.Direction == direction).ToList();
            list.Insert(0, new Material());
            // ValueMember and DisplayMember are set before DataSource, so SelectedValue returns
            // the Id from the first binding onward.
            cmbMaterial.ValueMember = "Id";
            cmbMaterial.DisplayMember = "Name";
            cmbMaterial.DataSource = list;
            cmbMaterial.SelectedIndex = 0;
            cmbKind.DataSource = null;
            cmbKind.SelectedIndex = -1;
        }

        /// <summary>
        /// Kinds are matched to the selected material by MaterialId. No blank entry is added, so
        /// binding a non-empty list selects its first kind.
        /// </summary>
        private void BindCmbKind()
        {
            var materialId = cmbMaterial.SelectedValue?.ToString();
            if (string.IsNullOrWhiteSpace(materialId))
            {
                cmbKind.DataSource = null;
            }
            else
            {
                cmbKind.ValueMember = "Id";
                cmbKind.DisplayMember = "Name";
                cmbKind.DataSource = _kindSource.Where(m => m.MaterialId == materialId).ToList();
            }
        }

        /// <summary>
        /// Same pattern as BindCmbMaterial, filtering units by the direction value of the checked
        /// radio.
        /// </summary>
        private void BindCmbUnit()
        {
            string direction;
            if (rdDirectionIn.Checked)
            {
                direction = "入库单位";
            }
            else if (rdDirectionOut.Checked)
            {
                direction = "出库单位";
            }
            else
            {
                return;
            }
            var list = _unitSource.Where(m => m.Direction == direction).ToList();
            list.Insert(0, new Unit());
            cmbUnit.ValueMember = "Id";
            cmbUnit.DisplayMember = "Name";
            cmbUnit.DataSource = list;
            cmbUnit.SelectedIndex = 0;
        }

        /// <summary>
        /// Fills the partner combo once, with outbound units after a leading blank entry.
        /// </summary>
        private void BindCmbPartner()
        {
            var list = _unitSource.Where(m => m.Direction == "出库单位").ToList();
            list.Insert(0, new Unit());
            cmbPartner.ValueMember = "Id";
            cmbPartner.DisplayMember = "Name";
            cmbPartner.DataSource = list;
            cmbPartner.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows the delivery weight only for an inbound material flagged for it, and the
        /// construction picker only for an outbound material flagged for it. Both inputs are
        /// cleared on every material change, so a value entered for one material never carries over
        /// to the next.
        /// </summary>
        private void SetExtendUI()
        {
            var materialId = cmbMaterial.SelectedValue?.ToString();
            var material = string.IsNullOrWhiteSpace(materialId) ? new Material() : _materialSource.First(m => m.Id == materialId);
            if(material.Direction =="入库物料" && material.MustSetDeliveryWeight == "启用")
            {
                lblDeliveryWeight.Visible = true;
                txtDeliveryWeight.Visible = true;
            }
            else
            {
                lblDeliveryWeight.Visible = false;
                txtDeliveryWeight.Visible = false;
            }
            txtDeliveryWeight.Text = string.Empty;
            if(material.Direction =="出库物料" && material.MustSetPileNo == "启用")
            {
                lblConstruction.Visible = true;
                txtConstruction.Visible = true;
                btnSelectConstruction.Visible = true;
            }
            else
            {
                lblConstruction.Visible = false;
                txtConstruction.Visible = false;
                btnSelectConstruction.Visible = false;
            }
            txtConstruction.Tag = string.Empty;
            txtConstruction.Text = string.Empty;
        }

        /// <summary>
        /// Disposes the designer container, if one was created, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds four group boxes (basic info, weights, remark, photos) and two buttons. Cancel
        /// and Save are the form's Cancel and Accept buttons, so Esc closes with Cancel and Enter
        /// runs Save. The construction box is disabled so that only its picker fills it, and the
        /// net box is read-only.
        /// </summary>
        private void InitializeComponent()
        {
            gbBase = new GroupBox();
            lblDirection = new Label();
            rdDirectionIn = new RadioButton();
            rdDirectionOut = new RadioButton();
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
            lblConstruction = new Label();
            txtConstruction = new TextBox();
            btnSelectConstruction = new Button();
            gbWeight = new GroupBox();
            lblGrossWeight = new Label();
            txtGrossWeight = new TextBox();
            lblTare = new Label();
            txtTare = new TextBox();
            lblDeductWeight = new Label();
            txtDeductWeight = new TextBox();
            lblNetWeight = new Label();
            txtNetWeight = new TextBox();
            lblGrossWeightTime = new Label();
            dateGrossWeightTime = new DateTimePicker();
            lblTareTime = new Label();
            dateTareTime = new DateTimePicker();
            gbRemark = new GroupBox();
            lblRemark = new Label();
            txtRemark = new TextBox();
            gbImage = new GroupBox();
            lblInstrumentIn = new Label();
            imageInstrumentIn = new PictureBox();
            btnAddInstrumentIn = new Button();
            btnRemoveInstrumentIn = new Button();
            lblVehicleIn = new Label();
            imageVehicleIn = new PictureBox();
            btnAddVehicleIn = new Button();
            btnRemoveVehicleIn = new Button();
            lblInstrumentOut = new Label();
            imageInstrumentOut = new PictureBox();
            btnAddInstrumentOut = new Button();
            btnRemoveInstrumentOut = new Button();
            lblVehicleOut = new Label();
            imageVehicleOut = new PictureBox();
            btnAddVehicleOut = new Button();
            btnRemoveVehicleOut = new Button();
            btnCancel = new Button();
            btnSave = new Button();
            gbBase.SuspendLayout();
            gbWeight.SuspendLayout();
            gbRemark.SuspendLayout();
            gbImage.SuspendLayout();
            ((ISupportInitialize)imageInstrumentIn).BeginInit();
            ((ISupportInitialize)imageVehicleIn).BeginInit();
            ((ISupportInitialize)imageInstrumentOut).BeginInit();
            ((ISupportInitialize)imageVehicleOut).BeginInit();
            SuspendLayout();
            // 
            // gbBase
            // 
            gbBase.Controls.Add(lblDirection);
            gbBase.Controls.Add(rdDirectionIn);
            gbBase.Controls.Add(rdDirectionOut);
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
            gbBase.Controls.Add(lblConstruction);
            gbBase.Controls.Add(txtConstruction);
            gbBase.Controls.Add(btnSelectConstruction);
            gbBase.Location = new Point(17, 21);
            gbBase.Name = "gbBase";
            gbBase.Size = new Size(425, 330);
            gbBase.TabIndex = 0;
            gbBase.TabStop = false;
            gbBase.Text = "基本信息";
            // 
            // lblDirection
            // 
            lblDirection.AutoSize = true;
            lblDirection.Location = new Point(21, 40);
            lblDirection.Name = "lblDirection";
            lblDirection.Size = new Size(74, 21);
            lblDirection.TabIndex = 0;
            lblDirection.Text = "称重类型";
            // 
            // rdDirectionIn
            // 
            rdDirectionIn.AutoSize = true;
            rdDirectionIn.Location = new Point(106, 38);
            rdDirectionIn.Name = "rdDirectionIn";
            rdDirectionIn.Size = new Size(60, 25);
            rdDirectionIn.TabIndex = 0;
            rdDirectionIn.Text = "收料";
            rdDirectionIn.UseVisualStyleBackColor = true;
            // 
            // rdDirectionOut
            // 
            rdDirectionOut.AutoSize = true;
            rdDirectionOut.Location = new Point(175, 38);
            rdDirectionOut.Name = "rdDirectionOut";
            rdDirectionOut.Size = new Size(60, 25);
            rdDirectionOut.TabIndex = 0;
            rdDirectionOut.Text = "发料";
            rdDirectionOut.UseVisualStyleBackColor = true;
            // 
            // lblPlateNumber
            // 
            lblPlateNumber.AutoSize = true;
            lblPlateNumber.Location = new Point(37, 81);
            lblPlateNumber.Name = "lblPlateNumber";
            lblPlateNumber.Size = new Size(58, 21);
            lblPlateNumber.TabIndex = 0;
            lblPlateNumber.Text = "车牌号";
            // 
            // txtPlateNumber
            // 
            txtPlateNumber.Location = new Point(106, 77);
            txtPlateNumber.MaxLength = 10;
            txtPlateNumber.Name = "txtPlateNumber";
            txtPlateNumber.Size = new Size(220, 29);
            txtPlateNumber.TabIndex = 0;
            // 
            // btnPlateNumber
            // 
            btnPlateNumber.Location = new Point(332, 76);
            btnPlateNumber.Name = "btnPlateNumber";
            btnPlateNumber.Size = new Size(75, 31);
            btnPlateNumber.TabIndex = 0;
            btnPlateNumber.Text = "车牌号";
            btnPlateNumber.UseVisualStyleBackColor = true;
            // 
            // lblMaterial
            // 
            lblMaterial.AutoSize = true;
            lblMaterial.Location = new Point(21, 119);
            lblMaterial.Name = "lblMaterial";
            lblMaterial.Size = new Size(74, 21);
            lblMaterial.TabIndex = 0;
            lblMaterial.Text = "物料名称";
            // 
            // cmbMaterial
            // 
            cmbMaterial.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbMaterial.FormattingEnabled = true;
            cmbMaterial.Location = new Point(106, 115);
            cmbMaterial.Name = "cmbMaterial";
            cmbMaterial.Size = new Size(301, 29);
            cmbMaterial.TabIndex = 0;
            // 
            // lblKind
            // 
            lblKind.AutoSize = true;
            lblKind.Location = new Point(21, 161);
            lblKind.Name = "lblKind";
            lblKind.Size = new Size(74, 21);
            lblKind.TabIndex = 0;
            lblKind.Text = "规格型号";
            // 
            // cmbKind
            // 
            cmbKind.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbKind.FormattingEnabled = true;
            cmbKind.Location = new Point(106, 157);
            cmbKind.Name = "cmbKind";
            cmbKind.Size = new Size(301, 29);
            cmbKind.TabIndex = 0;
            // 
            // lblUnit
            // 
            lblUnit.AutoSize = true;
            lblUnit.Location = new Point(21, 202);
            lblUnit.Name = "lblUnit";
            lblUnit.Size = new Size(74, 21);
            lblUnit.TabIndex = 0;
            lblUnit.Text = "单位名称";
            // 
            // cmbUnit
            // 
            cmbUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbUnit.FormattingEnabled = true;
            cmbUnit.Location = new Point(106, 198);
            cmbUnit.Name = "cmbUnit";
            cmbUnit.Size = new Size(301, 29);
            cmbUnit.TabIndex = 0;
            // 
            // lblPartner
            // 
            lblPartner.AutoSize = true;
            lblPartner.Location = new Point(21, 243);
            lblPartner.Name = "lblPartner";
            lblPartner.Size = new Size(74, 21);
            lblPartner.TabIndex = 0;
            lblPartner.Text = "领料队伍";
            lblPartner.Visible = false;
            // 
            // cmbPartner
            // 
            cmbPartner.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPartner.FormattingEnabled = true;
            cmbPartner.Location = new Point(106, 239);
            cmbPartner.Name = "cmbPartner";
            cmbPartner.Size = new Size(301, 29);
            cmbPartner.TabIndex = 0;
            cmbPartner.Visible = false;
            // 
            // lblDeliveryWeight
            // 
            lblDeliveryWeight.AutoSize = true;
            lblDeliveryWeight.Location = new Point(21, 284);
            lblDeliveryWeight.Name = "lblDeliveryWeight";
            lblDeliveryWeight.Size = new Size(74, 21);
            lblDeliveryWeight.TabIndex = 0;
            lblDeliveryWeight.Text = "发货重量";
            lblDeliveryWeight.Visible = false;
            // 
            // txtDeliveryWeight
            // 
            txtDeliveryWeight.Location = new Point(106, 280);
            txtDeliveryWeight.Name = "txtDeliveryWeight";
            txtDeliveryWeight.Size = new Size(301, 29);
            txtDeliveryWeight.TabIndex = 0;
            txtDeliveryWeight.TextAlign = HorizontalAlignment.Right;
            txtDeliveryWeight.Visible = false;
            // 
            // lblConstruction
            // 
            lblConstruction.AutoSize = true;
            lblConstruction.Location = new Point(21, 243);
            lblConstruction.Name = "lblConstruction";
            lblConstruction.Size = new Size(74, 21);
            lblConstruction.TabIndex = 0;
            lblConstruction.Text = "施工段落";
            lblConstruction.Visible = false;
            // 
            // txtConstruction
            // 
            txtConstruction.Enabled = false;
            txtConstruction.Location = new Point(106, 239);
            txtConstruction.Name = "txtConstruction";
            txtConstruction.Size = new Size(253, 29);
            txtConstruction.TabIndex = 0;
            txtConstruction.Visible = false;
            // 
            // btnSelectConstruction
            // 
            btnSelectConstruction.Location = new Point(366, 239);
            btnSelectConstruction.Name = "btnSelectConstruction";
            btnSelectConstruction.Size = new Size(41, 29);
            btnSelectConstruction.TabIndex = 0;
            btnSelectConstruction.Text = "…";
            btnSelectConstruction.UseVisualStyleBackColor = true;
            btnSelectConstruction.Visible = false;
            // 
            // gbWeight
            // 
            gbWeight.Controls.Add(lblGrossWeight);
            gbWeight.Controls.Add(txtGrossWeight);
            gbWeight.Controls.Add(lblTare);
            gbWeight.Controls.Add(txtTare);
            gbWeight.Controls.Add(lblDeductWeight);
            gbWeight.Controls.Add(txtDeductWeight);
            gbWeight.Controls.Add(lblNetWeight);
            gbWeight.Controls.Add(txtNetWeight);
            gbWeight.Controls.Add(lblGrossWeightTime);
            gbWeight.Controls.Add(dateGrossWeightTime);
            gbWeight.Controls.Add(lblTareTime);
            gbWeight.Controls.Add(dateTareTime);
            gbWeight.Location = new Point(448, 21);
            gbWeight.Name = "gbWeight";
            gbWeight.Size = new Size(307, 330);
            gbWeight.TabIndex = 0;
            gbWeight.TabStop = false;
            gbWeight.Text = "重量信息";
            // 
            // lblGrossWeight
            // 
            lblGrossWeight.AutoSize = true;
            lblGrossWeight.Location = new Point(51, 41);
            lblGrossWeight.Name = "lblGrossWeight";
            lblGrossWeight.Size = new Size(42, 21);
            lblGrossWeight.TabIndex = 0;
            lblGrossWeight.Text = "毛重";
            // 
            // txtGrossWeight
            // 
            txtGrossWeight.Location = new Point(98, 38);
            txtGrossWeight.Name = "txtGrossWeight";
            txtGrossWeight.Size = new Size(170, 29);
            txtGrossWeight.TabIndex = 0;
            txtGrossWeight.TextAlign = HorizontalAlignment.Right;
            // 
            // lblTare
            // 
            lblTare.AutoSize = true;
            lblTare.Location = new Point(51, 76);
            lblTare.Name = "lblTare";
            lblTare.Size = new Size(42, 21);
            lblTare.TabIndex = 0;
            lblTare.Text = "皮重";
            // 
            // txtTare
            // 
            txtTare.Location = new Point(98, 73);
            txtTare.Name = "txtTare";
            txtTare.Size = new Size(170, 29);
            txtTare.TabIndex = 0;
            txtTare.TextAlign = HorizontalAlignment.Right;
            // 
            // lblDeductWeight
            // 
            lblDeductWeight.AutoSize = true;
            lblDeductWeight.Location = new Point(51, 111);
            lblDeductWeight.Name = "lblDeductWeight";
            lblDeductWeight.Size = new Size(42, 21);
            lblDeductWeight.TabIndex = 0;
            lblDeductWeight.Text = "扣重";
            // 
            // txtDeductWeight
            // 
            txtDeductWeight.Location = new Point(98, 108);
            txtDeductWeight.Name = "txtDeductWeight";
            txtDeductWeight.Size = new Size(170, 29);
            txtDeductWeight.TabIndex = 0;
            txtDeductWeight.TextAlign = HorizontalAlignment.Right;
            // 
            // lblNetWeight
            // 
            lblNetWeight.AutoSize = true;
            lblNetWeight.Location = new Point(51, 146);
            lblNetWeight.Name = "lblNetWeight";
            lblNetWeight.Size = new Size(42, 21);
            lblNetWeight.TabIndex = 0;
            lblNetWeight.Text = "净重";
            // 
            // txtNetWeight
            // 
            txtNetWeight.Location = new Point(98, 143);
            txtNetWeight.Name = "txtNetWeight";
            txtNetWeight.ReadOnly = true;
            txtNetWeight.Size = new Size(170, 29);
            txtNetWeight.TabIndex = 0;
            txtNetWeight.TextAlign = HorizontalAlignment.Right;
            // 
            // lblGrossWeightTime
            // 
            lblGrossWeightTime.AutoSize = true;
            lblGrossWeightTime.Location = new Point(21, 181);
            lblGrossWeightTime.Name = "lblGrossWeightTime";
            lblGrossWeightTime.Size = new Size(74, 21);
            lblGrossWeightTime.TabIndex = 0;
            lblGrossWeightTime.Text = "毛重时间";
            // 
            // dateGrossWeightTime
            // 
            dateGrossWeightTime.CustomFormat = "yyyy-MM-dd HH:mm";
            dateGrossWeightTime.Format = DateTimePickerFormat.Custom;
            dateGrossWeightTime.Location = new Point(98, 178);
            dateGrossWeightTime.Name = "dateGrossWeightTime";
            dateGrossWeightTime.Size = new Size(170, 29);
            dateGrossWeightTime.TabIndex = 0;
            // 
            // lblTareTime
            // 
            lblTareTime.AutoSize = true;
            lblTareTime.Location = new Point(21, 216);
            lblTareTime.Name = "lblTareTime";
            lblTareTime.Size = new Size(74, 21);
            lblTareTime.TabIndex = 0;
            lblTareTime.Text = "皮重时间";
            // 
            // dateTareTime
            // 
            dateTareTime.CustomFormat = "yyyy-MM-dd HH:mm";
            dateTareTime.Format = DateTimePickerFormat.Custom;
            dateTareTime.Location = new Point(98, 213);
            dateTareTime.Name = "dateTareTime";
            dateTareTime.Size = new Size(170, 29);
            dateTareTime.TabIndex = 0;
            // 
            // gbRemark
            // 
            gbRemark.Controls.Add(lblRemark);
            gbRemark.Controls.Add(txtRemark);
            gbRemark.Location = new Point(17, 357);
            gbRemark.Name = "gbRemark";
            gbRemark.Size = new Size(738, 76);
            gbRemark.TabIndex = 0;
            gbRemark.TabStop = false;
            gbRemark.Text = "备注信息";
            // 
            // lblRemark
            // 
            lblRemark.AutoSize = true;
            lblRemark.Location = new Point(53, 32);
            lblRemark.Name = "lblRemark";
            lblRemark.Size = new Size(42, 21);
            lblRemark.TabIndex = 0;
            lblRemark.Text = "备注";
            // 
            // txtRemark
            // 
            txtRemark.Location = new Point(106, 29);
            txtRemark.Name = "txtRemark";
            txtRemark.Size = new Size(613, 29);
            txtRemark.TabIndex = 0;
            // 
            // gbImage
            // 
            gbImage.Controls.Add(lblVehicleOut);
            gbImage.Controls.Add(lblInstrumentOut);
            gbImage.Controls.Add(lblVehicleIn);
            gbImage.Controls.Add(lblInstrumentIn);
            gbImage.Controls.Add(imageInstrumentIn);
            gbImage.Controls.Add(btnAddInstrumentIn);
            gbImage.Controls.Add(btnRemoveInstrumentIn);
            gbImage.Controls.Add(imageVehicleIn);
            gbImage.Controls.Add(btnAddVehicleIn);
            gbImage.Controls.Add(btnRemoveVehicleIn);
            gbImage.Controls.Add(imageInstrumentOut);
            gbImage.Controls.Add(btnAddInstrumentOut);
            gbImage.Controls.Add(btnRemoveInstrumentOut);
            gbImage.Controls.Add(imageVehicleOut);
            gbImage.Controls.Add(btnAddVehicleOut);
            gbImage.Controls.Add(btnRemoveVehicleOut);
            gbImage.Location = new Point(17, 439);
            gbImage.Name = "gbImage";
            gbImage.Size = new Size(738, 191);
            gbImage.TabIndex = 0;
            gbImage.TabStop = false;
            gbImage.Text = "图片信息";
            // 
            // lblInstrumentIn
            // 
            lblInstrumentIn.AutoSize = true;
            lblInstrumentIn.Location = new Point(53, 25);
            lblInstrumentIn.Name = "lblInstrumentIn";
            lblInstrumentIn.Size = new Size(74, 21);
            lblInstrumentIn.TabIndex = 0;
            lblInstrumentIn.Text = "入场仪表";
            // 
            // imageInstrumentIn
            // 
            imageInstrumentIn.BackColor = SystemColors.ControlDark;
            imageInstrumentIn.Location = new Point(2, 55);
            imageInstrumentIn.Name = "imageInstrumentIn";
            imageInstrumentIn.Size = new Size(180, 90);
            imageInstrumentIn.SizeMode = PictureBoxSizeMode.StretchImage;
            imageInstrumentIn.TabIndex = 0;
            imageInstrumentIn.TabStop = false;
            // 
            // btnAddInstrumentIn
            // 
            btnAddInstrumentIn.Location = new Point(8, 152);
            btnAddInstrumentIn.Name = "btnAddInstrumentIn";
            btnAddInstrumentIn.Size = new Size(69, 28);
            btnAddInstrumentIn.TabIndex = 0;
            btnAddInstrumentIn.Text = "添加";
            btnAddInstrumentIn.UseVisualStyleBackColor = true;
            // 
            // btnRemoveInstrumentIn
            // 
            btnRemoveInstrumentIn.Location = new Point(103, 152);
            btnRemoveInstrumentIn.Name = "btnRemoveInstrumentIn";
            btnRemoveInstrumentIn.Size = new Size(69, 28);
            btnRemoveInstrumentIn.TabIndex = 0;
            btnRemoveInstrumentIn.Text = "移除";
            btnRemoveInstrumentIn.UseVisualStyleBackColor = true;
            // 
            // lblVehicleIn
            // 
            lblVehicleIn.AutoSize = true;
            lblVehicleIn.Location = new Point(237, 25);
            lblVehicleIn.Name = "lblVehicleIn";
            lblVehicleIn.Size = new Size(74, 21);
            lblVehicleIn.TabIndex = 0;
            lblVehicleIn.Text = "入场车头";
            // 
            // imageVehicleIn
            // 
            imageVehicleIn.BackColor = SystemColors.ControlDark;
            imageVehicleIn.Location = new Point(185, 55);
            imageVehicleIn.Name = "imageVehicleIn";
            imageVehicleIn.Size = new Size(180, 90);
            imageVehicleIn.SizeMode = PictureBoxSizeMode.StretchImage;
            imageVehicleIn.TabIndex = 0;
            imageVehicleIn.TabStop = false;
            // 
            // btnAddVehicleIn
            // 
            btnAddVehicleIn.Location = new Point(195, 152);
            btnAddVehicleIn.Name = "btnAddVehicleIn";
            btnAddVehicleIn.Size = new Size(69, 28);
            btnAddVehicleIn.TabIndex = 0;
            btnAddVehicleIn.Text = "添加";
            btnAddVehicleIn.UseVisualStyleBackColor = true;
            // 
            // btnRemoveVehicleIn
            // 
            btnRemoveVehicleIn.Location = new Point(286, 152);
            btnRemoveVehicleIn.Name = "btnRemoveVehicleIn";
            btnRemoveVehicleIn.Size = new Size(69, 28);
            btnRemoveVehicleIn.TabIndex = 0;
            btnRemoveVehicleIn.Text = "移除";
            btnRemoveVehicleIn.UseVisualStyleBackColor = true;
            // 
            // lblInstrumentOut
            // 
            lblInstrumentOut.AutoSize = true;
            lblInstrumentOut.Location = new Point(418, 25);
            lblInstrumentOut.Name = "lblInstrumentOut";
            lblInstrumentOut.Size = new Size(74, 21);
            lblInstrumentOut.TabIndex = 3;
            lblInstrumentOut.Text = "出场仪表";
            // 
            // imageInstrumentOut
            // 
            imageInstrumentOut.BackColor = SystemColors.ControlDark;
            imageInstrumentOut.Location = new Point(370, 55);
            imageInstrumentOut.Name = "imageInstrumentOut";
            imageInstrumentOut.Size = new Size(180, 90);
            imageInstrumentOut.SizeMode = PictureBoxSizeMode.StretchImage;
            imageInstrumentOut.TabIndex = 0;
            imageInstrumentOut.TabStop = false;
            // 
            // btnAddInstrumentOut
            // 
            btnAddInstrumentOut.Location = new Point(380, 152);
            btnAddInstrumentOut.Name = "btnAddInstrumentOut";
            btnAddInstrumentOut.Size = new Size(69, 28);
            btnAddInstrumentOut.TabIndex = 0;
            btnAddInstrumentOut.Text = "添加";
            btnAddInstrumentOut.UseVisualStyleBackColor = true;
            // 
            // btnRemoveInstrumentOut
            // 
            btnRemoveInstrumentOut.Location = new Point(471, 152);
            btnRemoveInstrumentOut.Name = "btnRemoveInstrumentOut";
            btnRemoveInstrumentOut.Size = new Size(69, 28);
            btnRemoveInstrumentOut.TabIndex = 0;
            btnRemoveInstrumentOut.Text = "移除";
            btnRemoveInstrumentOut.UseVisualStyleBackColor = true;
            // 
            // lblVehicleOut
            // 
            lblVehicleOut.AutoSize = true;
            lblVehicleOut.Location = new Point(608, 25);
            lblVehicleOut.Name = "lblVehicleOut";
            lblVehicleOut.Size = new Size(74, 21);
            lblVehicleOut.TabIndex = 0;
            lblVehicleOut.Text = "出场车头";
            // 
            // imageVehicleOut
            // 
            imageVehicleOut.BackColor = SystemColors.ControlDark;
            imageVehicleOut.Location = new Point(555, 55);
            imageVehicleOut.Name = "imageVehicleOut";
            imageVehicleOut.Size = new Size(180, 90);
            imageVehicleOut.SizeMode = PictureBoxSizeMode.StretchImage;
            imageVehicleOut.TabIndex = 0;
            imageVehicleOut.TabStop = false;
            // 
            // btnAddVehicleOut
            // 
            btnAddVehicleOut.Location = new Point(565, 152);
            btnAddVehicleOut.Name = "btnAddVehicleOut";
            btnAddVehicleOut.Size = new Size(69, 28);
            btnAddVehicleOut.TabIndex = 0;
            btnAddVehicleOut.Text = "添加";
            btnAddVehicleOut.UseVisualStyleBackColor = true;
            // 
            // btnRemoveVehicleOut
            // 
            btnRemoveVehicleOut.Location = new Point(656, 152);
            btnRemoveVehicleOut.Name = "btnRemoveVehicleOut";
            btnRemoveVehicleOut.Size = new Size(69, 28);
            btnRemoveVehicleOut.TabIndex = 0;
            btnRemoveVehicleOut.Text = "移除";
            btnRemoveVehicleOut.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(539, 636);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(100, 33);
            btnCancel.TabIndex = 0;
            btnCancel.Text = "取消";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            btnSave.Location = new Point(655, 636);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(100, 33);
            btnSave.TabIndex = 0;
            btnSave.Text = "保存";
            btnSave.UseVisualStyleBackColor = true;
            // 
            // FrmManual
            // 
            AcceptButton = btnSave;
            AutoScaleDimensions = new SizeF(10F, 21F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(771, 681);
            Controls.Add(gbBase);
            Controls.Add(gbWeight);
            Controls.Add(gbRemark);
            Controls.Add(gbImage);
            Controls.Add(btnCancel);
            Controls.Add(btnSave);
            Font = new Font("微软雅黑", 12F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = Properties.Resources.Icon;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmManual";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "手工补票";
            gbBase.ResumeLayout(false);
            gbBase.PerformLayout();
            gbWeight.ResumeLayout(false);
            gbWeight.PerformLayout();
            gbRemark.ResumeLayout(false);
            gbRemark.PerformLayout();
            gbImage.ResumeLayout(false);
            gbImage.PerformLayout();
            ((ISupportInitialize)imageInstrumentIn).EndInit();
            ((ISupportInitialize)imageVehicleIn).EndInit();
            ((ISupportInitialize)imageInstrumentOut).EndInit();
            ((ISupportInitialize)imageVehicleOut).EndInit();
            ResumeLayout(false);
        }

        private IContainer components;
        private GroupBox gbBase;
        private Label lblDirection;
        private RadioButton rdDirectionIn;
        private RadioButton rdDirectionOut;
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
        private Label lblConstruction;
        private TextBox txtConstruction;
        private Button btnSelectConstruction;
        private GroupBox gbWeight;
        private Label lblGrossWeight;
        private TextBox txtGrossWeight;
        private Label lblTare;
        private TextBox txtTare;
        private Label lblDeductWeight;
        private TextBox txtDeductWeight;
        private Label lblNetWeight;
        private TextBox txtNetWeight;
        private Label lblGrossWeightTime;
        private DateTimePicker dateGrossWeightTime;
        private Label lblTareTime;
        private DateTimePicker dateTareTime;
        private GroupBox gbRemark;
        private Label lblRemark;
        private TextBox txtRemark;
        private GroupBox gbImage;
        private Label lblInstrumentIn;
        private PictureBox imageInstrumentIn;
        private Button btnAddInstrumentIn;
        private Button btnRemoveInstrumentIn;
        private Label lblVehicleIn;
        private PictureBox imageVehicleIn;
        private Button btnAddVehicleIn;
        private Button btnRemoveVehicleIn;
        private Label lblInstrumentOut;
        private PictureBox imageInstrumentOut;
        private Button btnAddInstrumentOut;
        private Button btnRemoveInstrumentOut;
        private Label lblVehicleOut;
        private PictureBox imageVehicleOut;
        private Button btnAddVehicleOut;
        private Button btnRemoveVehicleOut;
        private Button btnCancel;
        private Button btnSave;
    }
}
