namespace DeviceInterface
{
    /// <summary>
    /// 硬件信息的类型
    /// </summary>
    public enum HardwareInfoType
    {
        /// <summary>
        /// 未知硬件类型
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// CPU版本信息
        /// </summary>
        CPU = 1,

        /// <summary>
        /// DSP版本信息
        /// </summary>
        DSP = 2,

        /// <summary>
        /// SDRAM版本信息
        /// </summary>
        SDRAM = 3,

        /// <summary>
        /// NandFlash版本信息
        /// </summary>
        FLASH = 4,

        /// <summary>
        /// SanDisk存储卡信息
        /// </summary>
        SanDisk = 5,

        /// <summary>
        /// LCD版本信息
        /// </summary>
        LCD = 6,

        /// <summary>
        /// 网络配置信息
        /// </summary>
        Network = 7,

        /// <summary>
        /// 音频版本信息
        /// </summary>
        Audio = 8,

        /// <summary>
        /// 电池电量信息
        /// </summary>
        Battery = 9,

        /// <summary>
        /// 通道的最大值
        /// </summary>
        Channel = 10,

        /// <summary>
        /// 采样率信息
        /// </summary>
        SamplingRate = 11,

        /// <summary>
        /// 雷达设备类型信息
        /// </summary>
        CoCoVersion = 12
    }
}
