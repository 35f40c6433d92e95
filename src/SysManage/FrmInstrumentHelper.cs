/*
 * Dialog that works out how a weighing instrument frames its serial output. The user picks port
 * settings and types the number the instrument currently shows. Load fills the port list and
 * default values. Analysis checks the input, builds Options, waits for at least 100 buffered
 * bytes, and passes that text to the UI thread. It then finds a delimiter-framed segment
 * containing a digit run and locates the typed number in it, reading forward or reversed. On
 * success the form fills NewLineCode, DataLength, NumberStart and possibly IsReverse, and closes
 * with OK; when parsing fails it closes with Cancel.
 */
using GaltaTra.Core;
using GaltaTra.Instruments;
using System;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace GaltaTra.SysManage
{
    /// <summary>
    /// 仪表配置助手
    /// </summary>
    public partial class FrmInstrumentHelper : Form
    {
        /// <summary>
        /// 仪表参数
        /// </summary>
        public InstrumentOptions Options { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmInstrumentHelper()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because the handlers use btnAnalysis, which that
            // method creates.
            BindEvents();
        }

        /// <summary>
        /// 绑定事件
        /// </summary>
        private void BindEvents()
        {
            //初始化
            Load += (sender, e) => LoadDefaults();
            //分析
            btnAnalysis.Click += (s, e) => Analysis();
        }

        /// <summary>
        /// 初始化默认信息
        /// </summary>
        private void LoadDefaults()
        {
            //1.获取本机串口
            var portNames = SerialPort.GetPortNames();
            // If the machine has no ports the list stays empty, and ValidateInput then blocks
            // analysis.
            cmbPortName.Items.AddRange(portNames);
            //2.下拉项默认值
            cmbBaudRate.SelectedItem = "9600";
            // These strings must match the designer items exactly. Analysis maps parity and stop
            // bits by selected index: None..Space lines up with Parity values 0–4, and One, Two,
            // OnePointFive plus one lines up with StopBits 1–3.
            cmbParity.SelectedItem = "None";
            cmbDataBits.SelectedItem = "8";
            cmbStopBits.SelectedItem = "One";
        }

        /// <summary>
        /// 分析
        /// </summary>
        private void Analysis()
        {
            //1.验证输入
            if (!ValidateInput())
                return;
            //2.封装仪表配置助手参数
            Options = new InstrumentOptions
            {
                PortName = cmbPortName.Text,
                BaudRate = int.Parse(cmbBaudRate.Text),
                Parity = (Parity)cmbParity.SelectedIndex,
                DataBits = int.Parse(cmbDataBits.Text),
                StopBits = (StopBits)(cmbStopBits.SelectedIndex + 1)
            };
            //3.读取串口数据
            ReadSerialPortData(received =>
            {
                //4.分析数据
                var matchNewLine = AnalysisNewLine(received);
                // Null means no delimiter framed a run of six or more digits or spaces.
                if (matchNewLine == null)
                {
                    LorlenoUtils.ShowErrorMessage("解析失败！");
                    // Setting DialogResult on the modal form closes it, which also fires the
                    // FormClosed handler that releases the port.
                    DialogResult = DialogResult.Cancel;
                    return;
                }
                // Group 1 holds the delimiter character; its single ASCII byte is stored.
                Options.NewLineCode = Encoding.ASCII.GetBytes(matchNewLine.Groups[1].Value)[0]; //换行字符
                if (!GetOptions(matchNewLine.Groups))
                {
                    LorlenoUtils.ShowErrorMessage("解析失败！");
                    DialogResult = DialogResult.Cancel;
                    return;
                }
                DialogResult = DialogResult.OK;
            });
        }

        /// <summary>
        /// 读取串口数据
        /// </summary>
        /// <param name="callback"></param>
        private void ReadSerialPortData(Action<string> callback)
        {
            // Options must already be set, because the port settings are read from it here.
            var serialPort = new SerialPort
            {
                PortName = Options.PortName,
                BaudRate = Options.BaudRate,
                Parity = Options.Parity,
                DataBits = Options.DataBits,
                StopBits = Options.StopBits,
            };
            // The callback fires only once 100 bytes are waiting; a device that sends less leaves
            // the port open until the form closes.
            int _requiredLength = 100;   //停止接收数据的长度
            SerialDataReceivedEventHandler dataReceived = null;
            dataReceived = (sender, e) =>
            {
                try
                {
                    // SerialPort raises DataReceived on a secondary thread, not the UI thread.
                    if (serialPort.BytesToRead >= _requiredLength)  //需要的长度
                    {
                        // 接收到足够长度的数据
                        string received = serialPort.ReadExisting(); //读取数据
                        // Unsubscribing before Close stops any queued event from reading the port
                        // a second time.
                        serialPort.DataReceived -= dataReceived; // 移除事件处理程序，停止接收数据
                        serialPort.Close(); //关闭串口
                        // The callback touches form controls and DialogResult, so it is marshalled
                        // onto the UI thread.
                        if (InvokeRequired)
                            Invoke((Action<string>)(data => { callback(data); }), received);
                        else
                            callback(received);
                    }
                }
                catch
                {
                    // An error here shows a message but leaves the dialog open.
                    LorlenoUtils.ShowErrorMessage("解析失败！");
                }
            };
            try
            {
                // If opening fails, for example because the port is busy, no handler is attached
                // and the dialog stays open.
                serialPort.Open(); //打开串口
                // 添加数据接收事件处理程序
                serialPort.DataReceived += dataReceived;
                // Closing the dialog before enough data arrived releases the port as well.
                FormClosed += (s, e) => { serialPort.DataReceived -= dataReceived; serialPort.Close(); };
            }
            catch { LorlenoUtils.ShowErrorMessage("串口打开错误！"); }
        }

        /// <summary>
        /// 解析数据换行符
        /// </summary>
        /// <param name="received"></param>
        /// <returns></returns>
        private Match AnalysisNewLine(string received)
        {

            //依次尝试各分隔字符
            var chars = new[] { '\x03', '\n', '\x02', '=', ' ', '\r' };
            // The order matters: the first delimiter that produces a match wins.
            foreach (var @char in chars)
            {
                //\d\u0020:  使用数字和空格匹配数字部分
                var pattern = new Regex($@"({@char})([^{@char}]*?([\d\u0020]{{6,}}).*?){@char}");
                // Group 1 is the delimiter, group 2 the text up to the next matching delimiter,
                // and group 3 a run of six or more digits or spaces inside it. On "=ab012345cd=",
                // group 2 is "ab012345cd" and group 3 is "012345".
                var matchNewLine = pattern.Match(received);
                if (matchNewLine.Success)
                {
                    return matchNewLine;
                }
            }
            return null;
        }

        /// <summary>
        /// 获取仪表配置参数
        /// </summary>
        /// <param name="groups"></param>
        /// <returns></returns>
        private bool GetOptions(GroupCollection groups)
        {
            int _dataDigits = 6;    //数字长度

            //测试的数字
            var _number = int.Parse(txtNumber.Text.Trim());
            // Windows are six characters long, the same as the minimum run in the delimiter
            // pattern, and must end in a digit. int.TryParse accepts leading spaces, so a window
            // like "  1234" still parses.
            var pattern = new Regex(@"\d$");
            //获取数据长度
            var _dataLength = groups[2].Value.Length;
            //数据部分字符串
            var dataString = groups[3].Value;
            //计算数字部分相对起始位置
            var _numberStartRelativeIndex = groups[3].Index - groups[2].Index + 1;

            //尝试正向解析---------------
            for (int i = 0; i <= dataString.Length - _dataDigits; i++)
            {
                //提取 i 位置开始的 _dataDigits 个字符
                string window = dataString.Substring(i, _dataDigits);
                //如果是以数字结尾的，并且转换成数字等于测试数的，认定为正向数据配置
                if (pattern.IsMatch(window) && int.TryParse(window, out int parsedValue) && parsedValue == _number)
                {
                    Options.DataLength = _dataLength;
                    // NumberStart is counted from the delimiter. With "=ab012345cd=" the relative
                    // index is 3 − 1 + 1 = 3; the window at i = 0 gives 12345, so NumberStart is
                    // 3, the position of '0' after the '=' at 0.
                    Options.NumberStart = i + _numberStartRelativeIndex;
                    return true;
                }
            }
            //尝试反向解析---------------
            //将dataString反转过来
            var dataStringReverse = new string(dataString.Reverse().ToArray());
            //计算从数字部分结尾到数据末尾的字符数量
            int remainingCharsFromEnd = groups[2].Index + groups[2].Length - (groups[3].Index + groups[3].Length) + 1;
            // remainingCharsFromEnd counts back from the closing delimiter. With the same frame it
            // is 11 − 9 + 1 = 3; the reversed digits "543210" match 543210 at i = 0, which gives
            // NumberStart 3, the distance from the '=' at 11 back to '5' at 8.
            for (int i = 0; i <= dataStringReverse.Length - _dataDigits; i++)
            {
                //提取 i 位置开始的 _dataDigits 个字符
                string window = dataStringReverse.Substring(i, _dataDigits);
                //如果是以数字结尾的，并且转换成数字等于测试数的，认定为反向数据配置
                if (pattern.IsMatch(window) && int.TryParse(window, out int parsedValue) && parsedValue == _number)
                {
                    Options.DataLength = _dataLength;
                    Options.NumberStart = i + remainingCharsFromEnd;
                    Options.IsReverse = true;
                    return true;
                }
            }
            // No forward or reversed window equalled the typed number.
            return false;
        }

        /// <summary>
        /// 验证输入
        /// </summary>
        /// <returns></returns>
        private bool ValidateInput()
        {
            //1.验证串口
            if (string.IsNullOrWhiteSpace(cmbPortName.Text))
            {
                LorlenoUtils.ShowWarnMessage("请选择仪表串口");
                cmbPortName.Focus();
                return false;
            }
            //2.验证数字
            if (!int.TryParse(txtNumber.Text.Trim(), out int i) || i < 0)
            {
                // This rejects non-integers and negatives, so the later int.Parse in GetOptions
                // can rely on valid text.
                LorlenoUtils.ShowWarnMessage("请填写正确的仪表数字");
                txtNumber.Focus();
                return false;
            }
            return true;
        }
    }
}
