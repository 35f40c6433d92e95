/*
 * Drives a single weighbridge weighing from operator input to a stored record. The constructor
 * loads enabled materials, all kinds and enabled units once into in-memory lists. The direction
 * radio buttons and the material and kind combo boxes then filter those lists and show or hide the
 * delivery-weight and construction rows. The weigh button validates the form and then does one of
 * three things: it stores a first-pass WeighingTemp, it stores a finished Weighing from the scale
 * reading and the vehicle's known tare, or it completes a WeighingTemp chosen earlier through the
 * plate-number control. The _weighingTemp field carries that chosen record from SelectWeighingTemp
 * to the save, and ResetUI clears it. The scale and signal light are opened by LoadDevices and
 * released by CloseDevices.
 */
using static GaltaTra.Core.GlobalConsts;
using GaltaTra.Core;
using Devices.TrafficLights;
using Mds.Models;
using GaltaTra.Services;
using GaltaTra.Weight;
using GaltaTra.Weight.MaterialChecker;

namespace GaltaTra.U_Control
{

    public partial class UCWeighingForm : UserControl
    {
        /// <summary>
        /// One data-access service per entity, all created in the constructor before FetchSources
        /// reads from them.
        /// </summary>
        private readonly BaseService<Kind> _kindService;
        private readonly BaseService<Unit> _unitService;
        private readonly BaseService<Construction> _constructionService;
        private readonly BaseService<Advice> _adviceService;
        private readonly BaseService<WeighingTemp> _weighingTempService;
        private readonly BaseService<Weighing> _weighingService;
        private readonly BaseService<Material> _materialService;

        /// <summary>
        /// Lookup lists filled by FetchSources; the combo boxes bind to filtered copies. Lookups by
        /// a selected Id use First, so a non-blank selected Id must be present in these lists.
        /// </summary>
        private List<Material> _materialSource;
        private List<Kind> _kindSource;
        private List<Unit> _unitSource;

        //没有发车我皮离场再次称重入库和出库都是第一次称重
        //发车了皮称重

        private WeighingTemp _weighingTemp;
        /// <summary>
        /// Signal light on a serial port: set green after each stored record, and set to none on
        /// instrument reset, on load and on close.
        /// </summary>
        private readonly TrafficLight _trafficLight = new TrafficLight();
        /// <summary>
        /// Applied to every completed Weighing, in both the single-pass path and the completion
        /// path, but never to a WeighingTemp.
        /// </summary>
        private readonly IMatetialCheckHandler _materialCheckHandler = new MatetialCheckHandler();
        private readonly ILogger Logger;

        /// <summary>
        /// 异步捕获照片
        /// </summary>
        public event Func<Task<List<string>>>? CapturePicturesAsync;

        /// <summary>
        /// Raised by the refresh button after ResetUI has cleared the form.
        /// </summary>
        public event Action OnRefreshUI;

        /// <summary>
        /// Raised from the instrument's ResetData event, which is only subscribed once LoadDevices
        /// has started the instrument.
        /// </summary>
        public event Action OnResetData;

        /// <summary>
        /// 称磅完成后合并发车方式触发事件
        /// </summary>
        public event Action<WeighingTemp> SuccessWeighingTemp;

        /// <summary>
        /// 称磅完成后独立称重方式触发事件
        /// </summary>
        public event Action<Weighing> SuccessWeighing;

        public UCWeighingForm()
        {
            // Must run first, because SetRemarkLocation and BindEvents touch the controls it
            // creates.
            InitializeComponent();
            Logger = MdsLogger.Instance;
            SetRemarkLocation(RemarkLocation.Top);
            BindEvents();
            _materialService = new BaseService<Material>();
            _kindService = new BaseService<Kind>();
            _unitService = new BaseService<Unit>();
            _constructionService = new BaseService<Construction>();
            _adviceService = new BaseService<Advice>();
            _weighingTempService = new BaseService<WeighingTemp>();
            _weighingService = new BaseService<Weighing>();
            // Needs the services above, so it comes after them; BindCmbPartner inside it fills the
            // partner list once for the lifetime of the control.
            FetchSources();
        }

        private void BindEvents()
        {
            // Radio buttons in the same container uncheck each other, so switching from one
            // direction to the other raises CheckedChanged on both and ChangeDirection runs twice.
            rdDirectionIn.CheckedChanged += (sender, e) => ChangeDirection();
            rdDirectionOut.CheckedChanged += (sender, e) => ChangeDirection();
            btnRefresh.Click += (sender, e) =>
            {
                // The form is reset before listeners are told, so they see the cleared state.
                ResetUI();
                OnRefreshUI?.Invoke();
            };
            cmbMaterial.SelectedValueChanged += (sender, e) =>
            {
                // Kinds are rebound before SetExtendUI so that KindChanged's default deduction is
                // applied for the new material.
                BindCmbKind();
                SetExtendUI();
            };
            cmbKind.SelectedValueChanged += (sender, e) => KindChanged();
            // SaveAsync catches its own exceptions, which is what this async event handler relies
            // on.
            btnWeighing.Click += async (sender, e) => await SaveAsync();
            // Choosing a pending record in the plate control switches the form into completion
            // mode via SelectWeighingTemp.
            ucPlateNumber.OnSelectWeighingTempPlateNumber += SelectWeighingTemp;
            btnSelectConstruction.Click += (sender, e) => SelectConstruction();
        }

        /// <summary>
        /// 绑定车牌号识别
        /// <para>UCPlateNumber委托给UCWeighingForm，UCWeighingForm组装提供AGServer服务的抓拍牌照功能或者硬件抓拍识别牌照</para>
        /// </summary>
        /// <param name="onRecognition"></param>
        public void BindPlateNumberRecognition(Func<Task<string>> onRecognition)
        {
            this.ucPlateNumber.ShowRecognitionButton(onRecognition);
        }

        private void ChangeDirection()
        {
            // Material and unit lists are filtered by direction, so they are rebound on every
            // change, including when neither button is checked.
            BindCmbMaterial();
            BindCmbUnit();
            string direction = rdDirectionIn.Checked ? "入库"
                : rdDirectionOut.Checked ? "出库" : string.Empty;
            ucPlateNumber.Direction = direction;
            lblPartner.Visible = rdDirectionIn.Checked;
            // Index 0 is the blank Unit that BindCmbPartner always inserts, so this clears the
            // partner without going out of range.
            cmbPartner.SelectedIndex = 0;
            cmbPartner.Visible = rdDirectionIn.Checked;
            txtRemark.Text = string.Empty;
            // The partner row occupies the Top slot for inbound, so the remark drops to Middle;
            // SetExtendUI may move it again once a material is chosen.
            SetRemarkLocation(rdDirectionIn.Checked ? RemarkLocation.Middle : RemarkLocation.Top);
        }

        /// <summary>
        /// 切换扣吨方式
        /// </summary>
        private void KindChanged()
        {
            string kindId = cmbKind.SelectedValue?.ToString();
            // With no kind selected, for example when a material has no kinds, a fallback kind in
            // the "普通扣重" mode with a zero default deduction is used.
            Kind kind = _kindSource.FirstOrDefault(m => m.Id == kindId) ?? new Kind() { DeductionMode = "普通扣重" };
            // A zero default deduction is shown as an empty box, which GetDeductWeight reads back
            // as 0.
            txtDeductWeight.Text = kind.DefaultDeductWeight == 0 ? string.Empty : kind.DefaultDeductWeight.ToString();
            // This label text later decides whether the deduct box holds a weight or a percentage.
            lblDeductionMode.Text = kind.DeductionMode;
        }

        /// <summary>
        /// 打开施工段落选择窗口
        /// </summary>
        private void SelectConstruction()
        {
            if (FrmSetPart.Instance.ShowDialog() == DialogResult.OK)
            {
                // Tag keeps the selected part id, which is saved as PileNo; Text is only for
                // display. Cancelling clears both.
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
        /// Routes a save to one of three paths: with no selected pending record and a vehicle tare
        /// of 0 it stores a first weighing; with a nonzero tare it finishes in one pass using that
        /// tare; with a selected pending record it completes it. An exception is logged and shown to
        /// the operator as a failed weighing.
        /// </summary>
        private async Task SaveAsync()
        {
            // Nothing is captured or stored unless every check in ValidateInput passes.
            if (!ValidateInput()) return;

            try
            {
                // A vehicle tare of 0 means no known tare, so the reading becomes a first
                // weighing; a nonzero tare lets one reading finish the record.
                if (_weighingTemp == null)
                {
                    //车磅记录在称磅前，需要判断车牌号的皮重是否等于0,不等于0则认为是入库第二次称重，发车前的称重
                    //也有可能是发车后他皮，相当于第二次称重
                    if (ucPlateNumber.Vehicle.Tare == 0)
                        await SaveInAsync();
                    else
                        await SaveOnceAsync();
                }
                else
                    await SaveOutAsync();
            }
            catch (Exception ex)
            {
                // Only the exception message is logged; the operator sees the generic failure
                // text.
                Logger.LogError($"称重失败！ {ex.Message}");
                LorlenoUtils.ShowErrorMessage("称重失败!");
            }

        }

        /// <summary>
        /// 校验
        /// </summary>
        /// <returns></returns>
        private bool ValidateInput()
        {
            // The instrument's own check runs first, and its message is shown as is.
            if (!this.ucInstrument.Validate(out string message))
            {
                LorlenoUtils.ShowWarnMessage(message);
                return false;
            }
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
            if (string.IsNullOrWhiteSpace(ucPlateNumber.Vehicle.PlateNumber))
            {
                LorlenoUtils.ShowWarnMessage("请输入车牌号！");
                ucPlateNumber.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(cmbUnit.Text))
            {
                LorlenoUtils.ShowWarnMessage("请选择单位!");
                cmbUnit.Focus();
                return false;
            }
            // An empty deduct box is allowed and counts as 0; a value that does not parse, or one
            // below 0, is refused, while 0 is accepted.
            if (!string.IsNullOrWhiteSpace(txtDeductWeight.Text.Trim()))
            {
                if (!double.TryParse(txtDeductWeight.Text.Trim(), out double result) || result < 0)
                {
                    LorlenoUtils.ShowWarnMessage("请输入正确的扣重");
                    txtDeductWeight.Focus();
                    return false;
                }
            }

            string materialId = cmbMaterial.SelectedValue?.ToString();
            // The blank first entry has no Id, so it yields an empty Material whose Direction
            // matches neither branch below.
            Material material = string.IsNullOrWhiteSpace(materialId) ? new Material() : _materialSource.First(m => m.Id == materialId);
            if (material.Direction == "入库物料" && material.MustSetDeliveryWeight == "启用")
            {
                // When the material demands a delivery weight it must parse and be greater than 0;
                // for example "0" is refused.
                if (!double.TryParse(txtDeliveryWeight.Text.Trim(), out double result) || result <= 0)
                {
                    LorlenoUtils.ShowWarnMessage("请输入正确的发货重量!");
                    txtDeliveryWeight.Focus();
                    return false;
                }
            }
            if (material.Direction == "出库物料" && material.MustSetPileNo == "启用" && string.IsNullOrWhiteSpace(txtConstruction.Text))
            {
                LorlenoUtils.ShowWarnMessage("请选择段落！");
                return false;
            }

            return true;
        }

        private async Task SaveInAsync()
        {
            // For an inbound first weighing the reading is the gross, so an ordinary deduction
            // must stay below it; with a reading of 30 and a deduction of 30 the save is refused.
            // Percentage mode is not checked here.
            if (rdDirectionIn.Checked && lblDeductionMode.Text == "普通扣重" && GetDeductWeight() >= ucInstrument.CurrentNumber)
            {
                LorlenoUtils.ShowWarnMessage("扣重过大!");
                return;
            }

            // The capture handler must return at least two paths, because the first two entries
            // are stored.
            var images = await CapturePicturesAsync?.Invoke();
            string kindId = cmbKind.SelectedValue?.ToString();
            Kind kind = string.IsNullOrWhiteSpace(kindId) ? new Kind() : _kindSource.First(m => m.Id == kindId);
            // Weight holds the first reading, which becomes the gross for inbound and the tare for
            // outbound when SaveOutAsync completes the record. DeductWeight is the raw box value,
            // stored together with its DeductionMode.
            WeighingTemp weighingTemp = new WeighingTemp
            {
                Id = Guid.NewGuid().ToString(),
                Direction = rdDirectionIn.Checked ? "入库物料" : "出库物料",
                PlateNumber = ucPlateNumber.Vehicle.PlateNumber,
                Weight = ucInstrument.CurrentNumber,
                Material = cmbMaterial.Text,
                Kind = cmbKind.Text,
                Unit = cmbUnit.Text,
                Partner = cmbPartner.Text,
                DeductionMode = lblDeductionMode.Text,
                DeductWeight = GetDeductWeight(),
                Formula = kind.Formula,
                PileNo = txtConstruction.Tag?.ToString(),
                DeliveryWeight = GetDeliveryWeight(),
                Image1 = images[0],
                Image2 = images[1],
                WeightOper = GlobalConsts.CurrentUser.RealName,
                WeightTime = DateTime.Now,
                Remark = txtRemark.Text.Trim()
            };

            string materialId = cmbMaterial.SelectedValue?.ToString();
            Material material = string.IsNullOrWhiteSpace(materialId) ? new Material() : _materialSource.First(m => m.Id == materialId);
            if (material.Direction == "入库物料" && material.MustSetDeliveryWeight == "启用")
            {
                // The dialog receives the same object that is inserted next, so it runs before the
                // insert.
                FrmScanDelivery.CreateInstance().SetModel(weighingTemp).ShowDialog();
            }
            // On a failed insert the form keeps its contents and the light is not changed.
            if (!_weighingTempService.Insert(weighingTemp))
            {
                LorlenoUtils.ShowErrorMessage("称重失败!");
                return;
            }
            // The order matters: light first, then ResetUI clears the form, then listeners get the
            // stored temp object.
            _trafficLight.Handle(LightColor.Green);
            ResetUI();
            SuccessWeighingTemp?.Invoke(weighingTemp);
        }

        /// <summary>
        /// 单次称重
        /// </summary>
        /// <returns></returns>
        private async Task SaveOnceAsync()
        {
            double grossWeight = ucInstrument.CurrentNumber;
            // The tare comes from the vehicle record whatever the direction, and the current
            // reading is always treated as the gross.
            double tareWeight = ucPlateNumber.Vehicle.Tare;
            double deductWeightOrRatio = GetDeductWeight();
            // In percentage mode the box value is a percent of gross minus tare. For example,
            // gross 40, tare 15 and ratio 2 give round(25 × 2 × 0.01, 2) = 0.5 and a net of 24.5;
            // an ordinary deduction of 3 gives a net of 22.
            double deductWeight = lblDeductionMode.Text == "普通扣重" ? deductWeightOrRatio : Math.Round((grossWeight - tareWeight) * deductWeightOrRatio * 0.01, 2);
            double netWeight = Math.Round(grossWeight - tareWeight - deductWeight, 2);
            // A zero or negative net stops the save before any photos are taken.
            if (netWeight <= 0)
            {
                LorlenoUtils.ShowWarnMessage("净重不正确");
                return;
            }
            var images = await CapturePicturesAsync?.Invoke();
            Weighing weighing = new Weighing
            {
                Id = Guid.NewGuid().ToString(),
                No = PoundNumberGenerator.Generate(DateTime.Today),
                GrossWeight = grossWeight,
                TareWeight = tareWeight,
                DeductWeight = deductWeight,
                NetWeight = netWeight,
                PlateNumber = ucPlateNumber.Vehicle.PlateNumber,
                Material = cmbMaterial.Text,
                Kind = cmbKind.Text,
                Unit = cmbUnit.Text,
                PileNo = txtConstruction.Tag?.ToString(),
                Direction = rdDirectionIn.Checked ? "入库物料" : "出库物料",
                Volume = GetVolume(netWeight),
                Partner = cmbPartner.Text,
                DeliveryWeight = GetDeliveryWeight(),
                GrossWeightTime = DateTime.Now,
                TareWeightTime = DateTime.Now,
                GrossWeightOper = GlobalConsts.CurrentUser.RealName,
                TareWeightOper = GlobalConsts.CurrentUser.RealName,
                GrossWeightImage1 = images[0],
                TareWeightImage1 = images[0],
                GrossWeightImage2 = images[1],
                TareWeightImage2 = images[1],
                Remark = txtRemark.Text.Trim()
            };
            if (!_weighingService.Insert(weighing))
            {
                LorlenoUtils.ShowErrorMessage("称重失败!");
                return;
            }
            // ResetUI clears the controls after the record is built, so printing and
            // SuccessWeighing use the weighing object rather than the form.
            _materialCheckHandler.Handle(weighing);
            _trafficLight.Handle(LightColor.Green);
            ResetUI();
            // 打印小票
            LorlenoPrinter.Instance.Print(weighing);
            SuccessWeighing?.Invoke(weighing);
        }

        private async Task SaveOutAsync()
        {
            // An inbound temp stored the gross and the current reading is the tare; an outbound
            // temp is the reverse. For example, inbound 40 then 15 gives a gross of 40 and a tare
            // of 15.
            double grossWeight = _weighingTemp.Direction == "入库物料" ? _weighingTemp.Weight : ucInstrument.CurrentNumber;
            double tareWeight = _weighingTemp.Direction == "入库物料" ? ucInstrument.CurrentNumber : _weighingTemp.Weight;
            // The deduction is read from the box as it is now, because SelectWeighingTemp leaves
            // it editable; the mode label was restored from the temp.
            double deductWeightOrRatio = GetDeductWeight();
            double deductWeight = lblDeductionMode.Text == "普通扣重" ? deductWeightOrRatio : Math.Round((grossWeight - tareWeight) * deductWeightOrRatio * 0.01, 2);
            double netWeight = Math.Round(grossWeight - tareWeight - deductWeight, 2);
            if (netWeight <= 0)
            {
                LorlenoUtils.ShowWarnMessage("净重不正确");
                return;
            }

            var images = await CapturePicturesAsync?.Invoke();
            // Plate, material, kind, unit, partner and delivery weight come from the temp, while
            // PileNo and Remark come from the current form.
            Weighing weighing = new Weighing
            {
                Id = Guid.NewGuid().ToString(),
                No = PoundNumberGenerator.Generate(DateTime.Today),
                GrossWeight = grossWeight,
                TareWeight = tareWeight,
                DeductWeight = deductWeight,
                NetWeight = netWeight,
                PlateNumber = _weighingTemp.PlateNumber,
                Material = _weighingTemp.Material,
                Kind = _weighingTemp.Kind,
                Unit = _weighingTemp.Unit,
                PileNo = txtConstruction.Tag?.ToString(),
                Direction = _weighingTemp.Direction,
                Volume = GetVolume(netWeight),
                Partner = _weighingTemp.Partner,
                DeliveryWeight = _weighingTemp.DeliveryWeight,
                Remark = txtRemark.Text.Trim()
            };
            // The temp's time, operator and images go to whichever side it weighed, and the
            // current capture fills the other side. Only the inbound branch copies Image3.
            if (_weighingTemp.Direction == "入库物料")
            {
                weighing.TareWeightTime = DateTime.Now;
                weighing.TareWeightOper = GlobalConsts.CurrentUser.RealName;
                weighing.TareWeightImage1 = images[0];
                weighing.TareWeightImage2 = images[1];
                weighing.GrossWeightTime = _weighingTemp.WeightTime;
                weighing.GrossWeightOper = _weighingTemp.WeightOper;
                weighing.GrossWeightImage1 = _weighingTemp.Image1;
                weighing.GrossWeightImage2 = _weighingTemp.Image2;
                weighing.GrossWeightImage3 = _weighingTemp.Image3;
            }
            else
            {
                weighing.GrossWeightTime = DateTime.Now;
                weighing.GrossWeightOper = GlobalConsts.CurrentUser.RealName;
                weighing.GrossWeightImage1 = images[0];
                weighing.GrossWeightImage2 = images[1];
                weighing.TareWeightTime = _weighingTemp.WeightTime;
                weighing.TareWeightOper = _weighingTemp.WeightOper;
                weighing.TareWeightImage1 = _weighingTemp.Image1;
                weighing.TareWeightImage2 = _weighingTemp.Image2;
            }
            if (!_weighingService.Insert(weighing))
            {
                LorlenoUtils.ShowErrorMessage("称重失败!");
                return;
            }
            _materialCheckHandler.Handle(weighing);
            // The temp is deleted only after the Weighing insert has succeeded, so a failed insert
            // leaves it pending.
            _weighingTempService.DeleteById(_weighingTemp.Id);
            _weighingTemp = null;
            _trafficLight.Handle(LightColor.Green);
            ResetUI();
            // 打印小票
            LorlenoPrinter.Instance.Print(weighing);
            SuccessWeighing?.Invoke(weighing);
        }

        private double GetVolume(double netWeight)
        {
            // Uses the kind currently selected in the form; in completion mode SelectWeighingTemp
            // selects it by the temp's kind name.
            string kindId = cmbKind.SelectedValue?.ToString();
            Kind kind = string.IsNullOrWhiteSpace(kindId) ? new Kind() : _kindSource.First(m => m.Id == kindId);
            if (!string.IsNullOrEmpty(kind.Formula))
            {
                // Every letter T in the formula is replaced by the net weight text. For example,
                // "T/1.5" with a net of 24.5 is evaluated as "24.5/1.5", so T must appear only as
                // that placeholder.
                return LorlenoUtils.Calculator(kind.Formula.Replace("T", netWeight.ToString()));
            }
            // No selected kind, or a kind without a formula, gives a volume of 0.
            return 0;
        }

        /// <summary>
        /// 获取扣重
        /// </summary>
        /// <returns></returns>
        private double GetDeductWeight()
        {
            // An empty or unparsable box gives 0; otherwise the value is rounded to two decimals,
            // so 1.234 becomes 1.23.
            if (!double.TryParse(txtDeductWeight.Text.Trim(), out double deductWeight))
            {
                return 0;
            }
            return Math.Round(deductWeight, 2);
        }

        /// <summary>
        /// 获取发货重量
        /// </summary>
        /// <returns></returns>
        private double GetDeliveryWeight()
        {
            // Outbound weighings always get 0, whatever the hidden box holds.
            if (!rdDirectionIn.Checked || !double.TryParse(txtDeliveryWeight.Text.Trim(), out double deliveryWeight))
            {
                return 0;
            }
            return Math.Round(deliveryWeight, 2);
        }

        /// <summary>
        /// 获取源数据
        /// </summary>
        private void FetchSources()
        {
            FetchMaterials();
            FetchKinds();
            FetchUnits();
            BindCmbPartner();
        }

        /// <summary>
        /// 查询物料
        /// </summary>
        private void FetchMaterials()
        {
            // Only enabled materials, ordered by name; kinds below are loaded without any filter.
            _materialSource = _materialService.GetList(new { Enabled = "启用" }, "WHERE Enabled = @Enabled", "ORDER BY Name").ToList();
        }

        /// <summary>
        /// 查询规格
        /// </summary>
        private void FetchKinds()
        {
            _kindSource = _kindService.GetList(null, "", "").ToList();
        }

        /// <summary>
        /// 查询单位
        /// </summary>
        private void FetchUnits()
        {
            _unitSource = _unitService.GetList(new { Enabled = "启用" }, "WHERE Enabled = @Enabled", "ORDER BY Name").ToList();
        }

        /// <summary>
        /// 绑定物料
        /// </summary>
        private void BindCmbMaterial()
        {
            // With no direction chosen the filter is the empty string, so only materials with an
            // empty direction remain.
            string direction = rdDirectionIn.Checked ? "入库物料" : rdDirectionOut.Checked ? "出库物料" : string.Empty;
            List<Material> list = _materialSource.Where(m => m.Direction == direction).ToList();
            // A blank Material at index 0 starts the list with nothing chosen; its null Name gives
            // empty Text, which ValidateInput rejects.
            list.Insert(0, new Material());
            cmbMaterial.ValueMember = "Id";
            cmbMaterial.DisplayMember = "Name";
            cmbMaterial.DataSource = list;
            cmbMaterial.SelectedIndex = 0;
            // Called explicitly so the kind list always follows the freshly bound material list.
            BindCmbKind();
        }

        /// <summary>
        /// 绑定规格
        /// </summary>
        private void BindCmbKind()
        {
            string materialId = cmbMaterial.SelectedValue?.ToString();
            cmbKind.ValueMember = "Id";
            cmbKind.DisplayMember = "Name";
            // Unlike the other lists, the kind list gets no blank entry; KindChanged then applies
            // the selected kind's default deduction and mode.
            cmbKind.DataSource = _kindSource.Where(m => m.MaterialId == materialId).ToList();
            KindChanged();
        }

        /// <summary>
        /// 绑定单位
        /// </summary>
        private void BindCmbUnit()
        {
            // Unit direction values differ from material direction values, so both mappings must
            // be kept in step.
            string direction = rdDirectionIn.Checked ? "入库单位" : rdDirectionOut.Checked ? "出库单位" : string.Empty;
            var list = _unitSource.Where(m => m.Direction == direction).ToList();
            list.Insert(0, new Unit());
            cmbUnit.ValueMember = "Id";
            cmbUnit.DisplayMember = "Name";
            cmbUnit.DataSource = list;
            cmbUnit.SelectedIndex = 0;
        }

        /// <summary>
        /// 绑定领料队伍
        /// </summary>
        private void BindCmbPartner()
        {
            // The partner list is always drawn from outbound units, even though it is shown only
            // for inbound weighings.
            var list = _unitSource.Where(m => m.Direction == "出库单位").ToList();
            list.Insert(0, new Unit());
            cmbPartner.ValueMember = "Id";
            cmbPartner.DisplayMember = "Name";
            cmbPartner.DataSource = list;
            cmbPartner.SelectedIndex = 0;
        }

        /// <summary>
        /// 设置扩展UI
        /// </summary>
        private void SetExtendUI()
        {
            string materialId = cmbMaterial.SelectedValue?.ToString();
            Material material = string.IsNullOrWhiteSpace(materialId) ? new Material() : _materialSource.First(m => m.Id == materialId);
            // The delivery row is shown only for inbound materials that require it, and the
            // construction row only for outbound materials that require a pile number.
            lblDeliveryWeight.Visible = material.Direction == "入库物料" && material.MustSetDeliveryWeight == "启用";
            txtDeliveryWeight.Visible = material.Direction == "入库物料" && material.MustSetDeliveryWeight == "启用";
            // Changing material always clears the delivery weight and the chosen part, so earlier
            // input never carries over.
            txtDeliveryWeight.Text = string.Empty;
            lblConstruction.Visible = material.Direction == "出库物料" && material.MustSetPileNo == "启用";
            txtConstruction.Visible = material.Direction == "出库物料" && material.MustSetPileNo == "启用";
            btnSelectConstruction.Visible = material.Direction == "出库物料" && material.MustSetPileNo == "启用";
            txtConstruction.Tag = string.Empty;
            txtConstruction.Text = string.Empty;
            // Inbound with delivery weight puts the remark at Bottom and inbound without at
            // Middle, below the partner row. Outbound with a pile number puts it at Middle, below
            // the construction row, and outbound without at Top. A blank material leaves the
            // position as it was.
            if (material.Direction == "入库物料")
                SetRemarkLocation(material.MustSetDeliveryWeight == "启用" ? RemarkLocation.Bottom : RemarkLocation.Middle);
            else if (material.Direction == "出库物料")
                SetRemarkLocation(material.MustSetPileNo == "启用" ? RemarkLocation.Middle : RemarkLocation.Top);
        }

        /// <summary>
        /// 加载设备信息
        /// </summary>
        public void LoadDevices()
        {
            // If the instrument fails to start, neither the light nor the ResetData subscription
            // is set up.
            if (!this.ucInstrument.Start())
            {
                LorlenoUtils.ShowWarnMessage("仪表连接失败！请检查");
                return;
            }

            LoadTrafficLight();
            //加载完称重设备后
            ucInstrument.ResetData += () =>
            {
                OnResetData?.Invoke();
                _trafficLight.Handle(LightColor.None);
            };
        }

        /// <summary>
        /// 称重设备归还
        /// </summary>
        public void CloseDevices()
        {
            this.ucInstrument.Close();
            // The light is switched off before its port is closed.
            _trafficLight.Handle(LightColor.None);
            _trafficLight.CloseSerialPort();
        }

        /// <summary>
        /// 连接信号灯
        /// </summary>
        private void LoadTrafficLight()
        {
            string portName = AppConfig.TrafficLight?.PortName;
            // Without a configured port name the light is not opened.
            if (string.IsNullOrEmpty(portName)) return;
            if (!_trafficLight.OpenSerialPort(portName.Trim()))
            {
                Logger.LogError("初始化信号灯设备错误");
                return;
            }
            _trafficLight.Handle(LightColor.None);
        }

        /// <summary>
        /// UI重置
        /// </summary>
        public void ResetUI()
        {
            // With both directions unchecked, the ChangeDirection call below binds lists filtered
            // by an empty direction and moves the remark to Top.
            rdDirectionIn.Checked = false;
            rdDirectionOut.Checked = false;
            rdDirectionIn.Enabled = true;
            rdDirectionOut.Enabled = true;
            cmbMaterial.Enabled = true;
            cmbKind.Enabled = true;
            ucPlateNumber.Enabled = true;
            cmbUnit.Enabled = true;
            txtDeductWeight.Enabled = true;
            cmbPartner.Enabled = true;
            txtDeliveryWeight.Enabled = true;
            btnSelectConstruction.Enabled = true;
            txtRemark.Text = string.Empty;
            // Clearing this sends the next save back through the first-weighing or single-pass
            // branch.
            _weighingTemp = null;
            ChangeDirection();
        }

        /// <summary>
        /// 选择弹窗临时记录
        /// </summary>
        /// <param name="weighingTemp"></param>
        public void SelectWeighingTemp(WeighingTemp weighingTemp)
        {
            _weighingTemp = weighingTemp;
            // Everything copied from the temp is locked; only the deduction and the remark stay
            // editable for the completing weighing.
            rdDirectionIn.Enabled = false;
            rdDirectionOut.Enabled = false;
            cmbMaterial.Enabled = false;
            cmbKind.Enabled = false;
            cmbUnit.Enabled = false;
            cmbPartner.Enabled = false;
            ucPlateNumber.Enabled = false;
            txtDeductWeight.Enabled = true;
            txtDeliveryWeight.Enabled = false;
            btnSelectConstruction.Enabled = false;
            rdDirectionIn.Checked = _weighingTemp.Direction == "入库物料";
            rdDirectionOut.Checked = _weighingTemp.Direction == "出库物料";
            // The lists must be rebound for the temp's direction before their Text is set, or the
            // names would not be found.
            ChangeDirection();
            // Setting Text selects by display name and raises SelectedValueChanged, which rebinds
            // kinds and runs SetExtendUI; that clears the deduction and construction fields, so
            // they are restored after this.
            cmbMaterial.Text = _weighingTemp.Material;
            // Selecting the kind runs KindChanged, which overwrites the deduct box, so the temp's
            // deduction is written next.
            cmbKind.Text = _weighingTemp.Kind;
            cmbUnit.Text = _weighingTemp.Unit;
            cmbPartner.Text = _weighingTemp.Partner;
            ucPlateNumber.FillPlateNumber(_weighingTemp.PlateNumber);
            txtDeductWeight.Text = _weighingTemp.DeductWeight == 0 ? string.Empty : _weighingTemp.DeductWeight.ToString();
            lblDeductionMode.Text = _weighingTemp.DeductionMode;
            // Unlike the deduction, a delivery weight of 0 is shown as "0".
            txtDeliveryWeight.Text = _weighingTemp.DeliveryWeight.ToString();
            txtRemark.Text = _weighingTemp.Remark;
            // Bound last, because the material change above clears the construction fields.
            if (!string.IsNullOrWhiteSpace(_weighingTemp.PileNo))
            {
                BindPileNo(_weighingTemp.PileNo);
            }
        }

        /// <summary>
        /// 绑定施工段落
        /// </summary>
        /// <param name="id">出磅记录的施工段落ID</param>
        private void BindPileNo(string id)
        {
            // The id is looked up first as a Construction, then as an Advice; if neither is found
            // the fields stay cleared.
            Construction construction = _constructionService.GetById(id);
            if (construction != null)
            {
                txtConstruction.Tag = id;
                txtConstruction.Text = construction.SubSection + " " + construction.SubItem;
                return;
            }
            Advice advice = _adviceService.GetById(id);
            if (advice != null)
            {
                txtConstruction.Tag = id;
                txtConstruction.Text = advice.ProjectName + " " + advice.Description;
                return;
            }
        }

        /// <summary>
        /// 更改备注输入框位置
        /// </summary>
        /// <param name="remarkLocation"></param>
        private void SetRemarkLocation(RemarkLocation remarkLocation)
        {
            // The three slots line up with the rows the remark can follow: Top takes the partner
            // or construction row, Middle the delivery-weight row, and Bottom the lowest position.
            switch (remarkLocation)
            {
                case RemarkLocation.Top:
                    lblRemark.Location = new Point(59, 316);
                    txtRemark.Location = new Point(110, 312);
                    break;
                case RemarkLocation.Middle:
                    lblRemark.Location = new Point(59, 351);
                    txtRemark.Location = new Point(110, 347);
                    break;
                case RemarkLocation.Bottom:
                    lblRemark.Location = new Point(59, 385);
                    txtRemark.Location = new Point(110, 382);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 备注框所在位置
        /// </summary>
        private enum RemarkLocation
        {
            /// <summary>
            /// Numbering starts at 1, so the default value 0 matches no slot and falls to the
            /// default case.
            /// </summary>
            Top = 1,
            Middle,
            Bottom
        }
    }
}
