/*
 * Shows live scale readings from an InstrumentManage in a label and keeps the latest value for
 * weighing checks. Start subscribes to the device events only when the device starts, and Close
 * stops it and unsubscribes, so the two calls should be paired. Each reading updates CurrentNumber
 * and the stability flag, recolours the label and raises DataChanged. Validate then checks the
 * last stored reading.
 */
using GaltaTra.Instruments;
using Mds.Models;

namespace GaltaTra.U_Control;

public partial class UCInstrument : UserControl
{
    /// <summary>
    /// Stability of the latest reading; false until the first reading arrives.
    /// </summary>
    private bool CurrentStatus;

    public event Action<double> DataChanged;

    public event Action ResetData;

    public InstrumentManage InstrumentManage = new InstrumentManage();

    public UCInstrument()
    {
        InitializeComponent();
    }

    public double CurrentNumber { get; private set; }

    public bool Start()
    {
        var state = InstrumentManage.Start();

        if (!state)
            return false;

        InstrumentManage.DataChanged += InstrumentManage_DataChanged;
        InstrumentManage.DataReset += InstrumentManage_DataReset;

        return true;
    }

    public void Close()
    {
        InstrumentManage.Stop();
        InstrumentManage.DataChanged -= InstrumentManage_DataChanged;
        InstrumentManage.DataReset -= InstrumentManage_DataReset;
    }

    private void InstrumentManage_DataReset()
    {
        ResetData?.Invoke();
    }

    private void InstrumentManage_DataChanged(int number, string display, bool isStabled)
    {
        // The raw integer is scaled by 0.001 and rounded to two decimals, so 25678 gives 25.678
        // and then 25.68.
        CurrentNumber = Math.Round(number * 0.001, 2);
        CurrentStatus = isStabled;

        var color = isStabled ? Color.Lime : Color.Red;

        // The device event can arrive off the UI thread, so both label updates are marshalled with
        // Invoke before DataChanged is raised.
        if (lblWeight.InvokeRequired)
        {
            lblWeight.Invoke(new Action<String>((numberString) => { lblWeight.Text = numberString; }), display);
            lblWeight.Invoke(new Action<Color>((txtColor) => { lblWeight.ForeColor = txtColor; }), color);
        }
        else
        {
            lblWeight.Text = display;
            lblWeight.ForeColor = color;
        }

        DataChanged?.Invoke(CurrentNumber);
    }

    /// <summary>
    /// 验证本次称重值是否满足称重条件
    /// </summary>
    /// <param name="error">输出错误信息</param>
    /// <returns>返回验证结果</returns>
    public bool Validate(out string error)
    {
        // Compares the rounded value exactly, so a raw reading of 4 (0.004, rounded to 0.00) also
        // fails this check before stability is tested.
        if (CurrentNumber == 0)
        {
            error = "重量不正确，暂时不能称重。";
            return false;
        }

        if (!CurrentStatus)
        {
            error = "重量不稳定，暂时不能称重。";
            return false;
        }

        error = string.Empty;
        return true;
    }
}
