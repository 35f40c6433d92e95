/*
 * Turns raw scale-indicator lines into weight readings and raises DataChanged only when the weight
 * or its stability differs from what was last sent. InstrumentService delivers lines through
 * HandleData; its no-data event feeds a weight of 0. Both paths set the current reading and send
 * under one lock. DataReset fires once each time a sent weight falls to RESET_NUMBER or below.
 */
using GaltaTra.Core;

namespace GaltaTra.Instruments
{
    /// <summary>
    /// 磅表管理类
    /// </summary>
    public class InstrumentManage
    {
        public event DataChangeHandler DataChanged;

        public event DataResetHandler DataReset;

        private readonly InstrumentService _instrumentService = new InstrumentService();

        private InstrumentOptions _options;

        /// <summary>
        /// Sent weights at or below 100 count as an empty scale and trigger DataReset.
        /// </summary>
        private const int RESET_NUMBER = 100;
        /// <summary>
        /// A reading counts as stable once it has differed from nothing sent for more than 1.5
        /// seconds.
        /// </summary>
        private const double WaitSeconds = 1.5;

        // 已发送到控制层的数据
        private int _sentNumber;

        private bool _sentStable;

        // 当前称取到的数据
        private DateTime _lastNumberChangeTime = DateTime.Now;

        private int _currentNumber;

        private bool _currentStable;

        private bool _isSentReset = false;

        /// <summary>
        /// Held while a reading is set and sent, since the silence timer and the serial port call
        /// in on different threads.
        /// </summary>
        private readonly object _lock = new object();

        /// <summary>
        /// 已获取到的数据是否与已发送到控制层的数据有改变
        /// </summary>
        private bool IsChanged
        {
            get
            {
                return IsNumberChanged || IsStatusChanged;
            }
        }

        private bool IsNumberChanged { get => _sentNumber != _currentNumber; }
        private bool IsStatusChanged { get => _sentStable != _currentStable; }

        /// <summary>
        /// 启动设备
        /// </summary>
        public bool Start()
        {
            _options = GlobalConsts.AppConfig.Instrument;
            _instrumentService.Init();
            var result = _instrumentService.Open(HandleData);
            if (result)
            {
                // When the indicator goes silent, a weight of 0 is pushed through the same path,
                // so listeners see an empty, unstable scale.
                _instrumentService.ReceiveNoData += data =>
                {
                    lock (_lock)
                    {
                        SetCurrent(data);
                        SendData();
                    }
                };
            }
            return result;
        }

        /// <summary>
        /// 停止设备
        /// </summary>
        public void Stop()
        {
            // Clearing the handlers before closing stops late serial callbacks from reaching old
            // listeners.
            DataChanged = null;
            DataReset = null;
            _instrumentService.Close();
        }

        /// <summary>
        /// 处理仪表数据
        /// </summary>
        /// <param name="data"></param>
        private void HandleData(string data)
        {
            // 解析磅表数据，并将磅表数据发送到控制层
            if (_options.IsReverse)
            {
                char[] charArray = data.ToCharArray();
                Array.Reverse(charArray);
                data = new string(charArray);
            }

            // NumberStart is 1-based: with defaults 3 and 6, an 11-character line yields the
            // characters at indexes 2 through 7.
            string number = data.Substring(_options.NumberStart - 1, _options.NumberLength);
            lock (_lock)
            {
                HandleNumber(number);

                SendData();
            }
        }

        /// <summary>
        /// 处理重量
        /// </summary>
        /// <param name="number"></param>
        private void HandleNumber(string number)
        {
            // Unparseable text leaves the current reading unchanged, though SendData still runs
            // afterward.
            if (!int.TryParse(number, out int weight))
            {
                return;
            }

            SetCurrent(weight);
        }

        /// <summary>
        /// 设置当前数值
        /// </summary>
        private void SetCurrent(int number)
        {
            _currentNumber = number;
            if (IsNumberChanged)
            {
                // The comparison is against the last sent value, not the last received one. A new
                // weight is sent as unstable, and repeats then age until they pass 1.5 seconds.
                // For example, 12340 arriving at 0 s, 1.0 s and 1.6 s is sent at 0 s as unstable
                // and once more at 1.6 s as stable.
                _lastNumberChangeTime = DateTime.Now;
            }
            _currentStable = (DateTime.Now - _lastNumberChangeTime).TotalSeconds > WaitSeconds;
        }

        /// <summary>
        /// 向上发送数据
        /// </summary>
        private void SendData()
        {
            if (IsChanged)
            {
                // The raw value is scaled by 0.001 and formatted to two decimals, so 12340 becomes
                // "12.34".
                double tons = _currentNumber * 0.001;
                DataChanged?.Invoke(_currentNumber, tons.ToString("0.00"), _currentStable);

                _sentNumber = _currentNumber;
                _sentStable = _currentStable;

                // A value above 100 re-arms the reset flag, so the next drop to 100 or below
                // raises DataReset exactly once.
                if (_currentNumber > RESET_NUMBER)
                {
                    _isSentReset = false;
                    return; 
                }
                if (!_isSentReset)
                {
                    _isSentReset = true;
                    DataReset?.Invoke();
                }
            }
        }
    }
}
