namespace DeviceInterface
{
    /// <summary>
    /// 表示硬件序列号的类型
    /// </summary>
    public enum BoardType
    {
        /// <summary>
        /// EPC板
        /// </summary>
        EPC = 2000,

        /// <summary>
        /// EPCD板
        /// </summary>
        EPCD = 3000,

        /// <summary>
        /// AD1100Eval板
        /// </summary>
        AD1100Eval = 4000,

        /// <summary>
        /// EMB
        /// </summary>
        EMB = 1000
    }
}
