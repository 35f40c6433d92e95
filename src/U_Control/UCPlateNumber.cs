/*
 * Lets the user enter a plate number by typing, picking from a list or using an optional
 * recognition callback. Setting Direction clears the control, maps the value to a vehicle
 * direction and fills the list from the enabled vehicles cached when Load runs, so Direction
 * should be set after Load. Text changes are debounced. After the delay, a pending weighing record
 * with that plate is raised through OnSelectWeighingTempPlateNumber. Otherwise Vehicle is rebuilt,
 * taking a preset tare from the cache when one is enabled. FillPlateNumber sets a plate without
 * starting that lookup.
 */
using GaltaTra.BaseInfo;
using GaltaTra.Core;
using GaltaTra.Services;
using Mds.Models;

namespace GaltaTra.U_Control;

public partial class UCPlateNumber : UserControl
{
    private string _direction;
    private readonly DelayAction _delayAction;
    private readonly BaseService<Vehicle> _vehicleService;
    private readonly BaseService<WeighingTemp> _weighingTempService;
    private List<Vehicle> _vehicleSource;

    public event Action<WeighingTemp> OnSelectWeighingTempPlateNumber;

    public Vehicle Vehicle { get; private set; }

    /// <summary>
    /// 入库，出库
    /// </summary>
    public string Direction
    {
        get => _direction;
        set
        {
            // Clearing the text raises TextChanged, but the lookup returns early on blank text.
            ResetUI();
            // A blank value leaves the direction empty, so BindSource adds no items; any other
            // value that is not the inbound one maps to the outbound direction.
            if (string.IsNullOrWhiteSpace(value))
                _direction = string.Empty;
            else
                _direction = value == "入库" ? "入库车辆" : "出库车辆";
            BindSource();
        }
    }

    public UCPlateNumber()
    {
        InitializeComponent();
        BindEvents();
        _delayAction = new DelayAction();
        _vehicleService = new BaseService<Vehicle>();
        _weighingTempService = new BaseService<WeighingTemp>();
        Vehicle = new Vehicle();
    }

    private void BindEvents()
    {
        Load += (sender, e) => { FetchSource(); };

        btnSelectPlateNumber.Click += (sender, e) => { SelectPlateNumber(); };

        cmbPlateNumber.TextChanged += cmbPlateNumber_TextChanged;
    }

    public void ShowRecognitionButton(Func<Task<string>> onRecognition)
    {
        if (btnRecognition.InvokeRequired)
            Invoke(new Action<bool>((enabled) => { btnRecognition.Visible = enabled; }), true);
        else
            btnRecognition.Visible = true;

        // The click resets and refills the list, awaits the callback and writes its result into
        // the box, which starts the normal debounced lookup; a blank result shows a failure
        // message.
        btnRecognition.Click += async (sender, e) =>
        {
            ResetUI();
            BindSource();
            cmbPlateNumber.Text = await onRecognition?.Invoke();
            if (string.IsNullOrWhiteSpace(cmbPlateNumber.Text))
                LorlenoUtils.ShowInfoMessage("车牌号识别失败");
        };
    }

    /// <summary>
    /// Each text change is passed to _delayAction.Debounce with 300 and the combo box, and
    /// OnPlateNumberChanged runs as its callback.
    /// </summary>
    private void cmbPlateNumber_TextChanged(object sender, EventArgs e)
    {
        //加载完毕时才允许触发值变化
        if (Enabled)
            _delayAction.Debounce(300, cmbPlateNumber, OnPlateNumberChanged);
    }

    private void SelectPlateNumber()
    {
        // FrmPlateNumber.Instance is a shared form; an OK result writes the chosen plate into the
        // box, which starts the lookup.
        var frm = FrmPlateNumber.Instance;
        if (frm.ShowDialog() == DialogResult.OK) cmbPlateNumber.Text = frm.PlateNumber;
    }

    private void FetchSource()
    {
        // Caches only enabled vehicles, ordered by plate; BindSource and OnPlateNumberChanged both
        // read this list.
        _vehicleSource = _vehicleService.GetList(new { Enabled = "启用" }, condition: "WHERE Enabled = @Enabled", orderby: "ORDER BY PlateNumber").ToList();
    }

    private void BindSource()
    {
        if (string.IsNullOrEmpty(Direction))
            return;

        var plateNumberList = _vehicleSource.Where(m => m.Direction == Direction)
            .Select(m => m.PlateNumber).ToArray();

        cmbPlateNumber.Items.AddRange(plateNumberList);
    }

    /// <summary>
    /// 车牌号修改后，回调检测
    /// </summary>
    private void OnPlateNumberChanged()
    {
        var plateNumber = cmbPlateNumber.Text.Trim();
        if (string.IsNullOrWhiteSpace(plateNumber))
            return;

        // Vehicle is replaced on every lookup, so a tare from a previous plate never carries over.
        Vehicle = new Vehicle { PlateNumber = plateNumber };

        // A pending temporary record takes priority, and the method returns before any preset tare
        // is applied.
        var temp = _weighingTempService.Get(new { PlateNumber = plateNumber }, condition: "WHERE PlateNumber = @PlateNumber");
        if (temp != null)
        {
            OnSelectWeighingTempPlateNumber?.Invoke(temp);
            return;
        }

        // The cached vehicle must match both plate and current direction, and its tare is copied
        // only when the preset flag holds the enabled value.
        var vehicle = _vehicleSource.FirstOrDefault(m => m.PlateNumber == plateNumber && m.Direction == Direction);
        if (vehicle != null && vehicle.IsPreSetTare == "启用")
            Vehicle.Tare = vehicle.Tare;
    }

    private void ResetUI()
    {
        cmbPlateNumber.Text = string.Empty;
        cmbPlateNumber.Items.Clear();
        Vehicle = new Vehicle();
    }

    /// <summary>
    /// 填充车牌号
    /// </summary>
    /// <param name="plateNumber">车牌号</param>
    public void FillPlateNumber(string plateNumber)
    {
        // The handler is detached while the text is set, so filling a plate in code starts no
        // debounce or lookup, and Vehicle gets the plate with no tare.
        cmbPlateNumber.TextChanged -= cmbPlateNumber_TextChanged;
        cmbPlateNumber.Text = plateNumber;
        Vehicle = new Vehicle { PlateNumber = plateNumber };
        cmbPlateNumber.TextChanged += cmbPlateNumber_TextChanged;
    }
}
