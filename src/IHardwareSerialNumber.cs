namespace DeviceInterface
{
    /// <summary>
    /// 描述硬件序列号的接口
    /// </summary>
    public interface IHardwareSerialNumber
    {
        /// <summary>
        /// 序列号高位
        /// </summary>
        uint SerialHigh { get; }

        /// <summary>
        /// 序列号低位
        /// </summary>
        uint SerialLow { get; }

        /// <summary>
        /// 完整的构造序列号
        /// </summary>
        uint SerialNumber { get; }

        /// <summary>
        /// 硬件板卡类型
        /// </summary>
        BoardType BoardType { get; }

        /// <summary>
        /// 填充序列号数值
        /// </summary>
        /// <param name="serialNumber">序列号</param>
        /// <param name="boardType">板卡类型</param>
        /// <returns>填充是否成功</returns>
        bool SetSerialNumber(uint serialNumber, BoardType boardType);

        /// <summary>
        /// 填充序列号数值
        /// </summary>
        /// <param name="serialHigh">序列号高位</param>
        /// <param name="serialLow">序列号低位</param>
        /// <param name="boardType">板卡类型</param>
        /// <returns>填充是否成功</returns>
        bool SetSerialNumber(ushort serialHigh, ushort serialLow, BoardType boardType);
    }
}
