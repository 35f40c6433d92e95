namespace GaltaTra.Instruments
{
    /// <summary>
    /// 仪表配置类，包含串口配置以及一些数据解析配置.默认值特指彦特的SZ21.
    /// </summary>
    public class InstrumentOptions : SerialPortOptions
    {
        /// <summary>
        /// 收到的数据是否反序
        /// </summary>
        public bool IsReverse { get; set; }

        /// <summary>
        /// 接收的数据长度
        /// </summary>
        public int DataLength { get; set; } = 11;

        /// <summary>
        /// 重量数值起始位置
        /// </summary>
        public int NumberStart { get; set; } = 3;

        /// <summary>
        /// 重量数值长度
        /// </summary>
        public int NumberLength { get; set; } = 6;
    }
}
