namespace DeviceInterface
{
    /// <summary>
    /// 信号输入连接器类型枚举
    /// </summary>
    public enum ConnectorType
    {
        /// <summary>
        /// 隔离BNC连接器
        /// </summary>
        IsolatedBNC = 0
    }
}
