/*
 * Owns the serial port for the weighing indicator, built from the loaded configuration. Init must
 * run before Open. Each complete line is passed to the handler given to Open. A one-second timer
 * raises ReceiveNoData(0) after more than 5 seconds without data. The timer starts on the first
 * received data and is restarted by the next data after it stops.
 */
using GaltaTra.Core;
using System.IO.Ports;
using System.Timers;

namespace GaltaTra.Instruments
{
    public class InstrumentService
    {
        private InstrumentOptions _options;
        private SerialPort _serialPort;
        private Action<string> _dataChangeHandle;

        /// <summary>
        /// The timer checks every second; it is started from the data callback, not by Open.
        /// </summary>
        private readonly System.Timers.Timer _timer = new(1000);
        public event Action<int>? ReceiveNoData;

        private DateTime _lastReceiveTime;
        private readonly ILogger _logger;

        public InstrumentService()
        {
            _logger = MdsLogger.Instance;
        }

        public void Init()
        {
            _options = GlobalConsts.AppConfig.Instrument;
            _serialPort = new SerialPort
            {
                PortName = _options.PortName,
                BaudRate = _options.BaudRate,
                Parity = _options.Parity,
                DataBits = _options.DataBits,
                StopBits = _options.StopBits,
                ReadTimeout = _options.ReadTimeout,
                NewLine = ((char)_options.NewLineCode).ToString()
            };

            // Close removes this handler, so the Init and Close calls must be paired.
            _timer.Elapsed += Timer_Elapsed;
        }


        private void Timer_Elapsed(object? sender, ElapsedEventArgs e)
        {
            // After raising the event once, the timer stops itself, so the error is logged once
            // per silent period.
            if ((DateTime.Now - _lastReceiveTime).TotalSeconds > 5)
            {
                _timer.Stop();
                _logger.LogError("仪表长时间未取到数");
                ReceiveNoData?.Invoke(0);
            }
        }

        public bool Open(Action<string> dataChangeHandle)
        {
            // If the port is already open, true is returned and the earlier handler is kept.
            if (_serialPort.IsOpen)
            {
                return true;
            }

            _dataChangeHandle = dataChangeHandle;
            try
            {
                _serialPort.Open();
                _serialPort.DataReceived += SerialPort_DataReceived;
                // Starts the silence window from the moment the port opens.
                _lastReceiveTime = DateTime.Now;
                return true;
            }
            catch
            {
                return false;
            }
        }

        public void Close()
        {
            if (_serialPort?.IsOpen ?? false)
            {
                _serialPort.DataReceived -= SerialPort_DataReceived;
                _serialPort.Close();
            }
            _timer.Stop();
            _timer.Elapsed -= Timer_Elapsed;
        }

        private void SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                _lastReceiveTime = DateTime.Now;
                if (!_timer.Enabled)
                {
                    _timer.Start();
                }

                // Blocks until the NewLineCode character arrives or ReadTimeout elapses. A timeout
                // throws and is swallowed below, dropping the partial read.
                var data = _serialPort.ReadLine();
                // Lines shorter than DataLength (default 11) are ignored as incomplete.
                if (data.Length >= _options.DataLength)
                {
                    // 硬件反馈数据会有延迟，如果此刻没有接收完数据那么截取反馈出来的数据可能会出现重量反馈难以达到数据允许范围内的出错
                    // 如果已成功接收完重量，那么将不再接收数据。
                    _serialPort.DiscardInBuffer();

                    _dataChangeHandle?.Invoke(data);
                }
            }
            catch (TimeoutException)
            {
            }
            catch
            {
            }
        }
    }
}
