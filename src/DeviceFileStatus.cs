namespace DeviceInterface
{
    /// <summary>
    /// 雷达设备的文件状态
    /// </summary>
    public enum DeviceFileStatus
    {
        /// <summary>
        /// 未知文件状态
        /// </summary>
        Unknown = 0,
    }
}
