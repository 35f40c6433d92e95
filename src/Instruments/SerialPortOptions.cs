using System.IO.Ports;

namespace GaltaTra.Instruments
{
    /// <summary>
    /// 串口配置类，默认值特指彦特的SZ21.
    /// </summary>
    public class SerialPortOptions
    {
        /// <summary>
        /// 端口号
        /// </summary>
        public string PortName { get; set; }

        /// <summary>
        /// 波特率
        /// </summary>
        public int BaudRate { get; set; } = 9600;

        /// <summary>
        /// 效验位
        /// </summary>
        public Parity Parity { get; set; }

        /// <summary>
        /// 数据位
        /// </summary>
        public int DataBits { get; set; } = 8;

        /// <summary>
        /// 停止位
        /// </summary>
        public StopBits StopBits { get; set; } = StopBits.One;

        /// <summary>
        /// 读取超时时间
        /// </summary>
        public int ReadTimeout { get; set; } = 1000;

        /// <summary>
        /// 换行符
        /// </summary>
        public byte NewLineCode { get; set; } = 0x3;
    }

}
